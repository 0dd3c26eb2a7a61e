/// <summary>
/// Declares one parameterless Reset method for implementers to define.
/// </summary>
public interface IResettable
{
    void Reset();
}
