/// <summary>
/// A shared int value; HEALTH is one of them.
/// </summary>
public class DataModelInt
{
    public int value;
}
