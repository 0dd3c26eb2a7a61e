/// <summary>
/// Exposes an integer seed that can be both read and written.
/// </summary>
public interface ISeedable
{
    int seed { get; set; }
}
