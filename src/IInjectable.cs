/// <summary>
/// Marks what a game controller can hand its parts to, through InjectionUtil.
/// </summary>
public interface IInjectable
{
}
