/// <summary>
/// The direction in which a value must be moving for a condition to hold. FREE, the only one
/// used, sets no constraint, so the conditions do not keep it.
/// </summary>
public enum ValueDirection
{
    FREE
}
