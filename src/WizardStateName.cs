/// <summary>
/// Wizard state names; they match the SpeechType strings except CAST_OTHER, which has no state
/// here.
/// </summary>
public class WizardStateName
{
    public const string CAST_SELF = "CAST_SELF";
    public const string ACTION = "ACTION";
    public const string STARTLE = "STARTLE";
    public const string LAUGH = "LAUGH";
    public const string LAUGH_EVIL = "LAUGH_EVIL";
    public const string LAUGH_HARD = "LAUGH_HARD";
    public const string CHEER = "CHEER";
}
