/// <summary>
/// A shared float value, plus a flag set at construction.
/// </summary>
public class DataModelFloat
{
    public float value;
    public bool flag;

    public DataModelFloat(bool flagIn = false)
    {
        flag = flagIn;
    }
}
