/// <summary>
/// Trigger names; the only one defined is the spell pickup trigger.
/// </summary>
public class TriggerName
{
    public const string PICKUP_SPELL = "PICKUP_SPELL";
}
