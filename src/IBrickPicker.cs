public interface IBrickPicker
{
    /// <summary>
    /// The next brick's resource name, or null when none is left.
    /// </summary>
    string GetNextBrickName();
}
