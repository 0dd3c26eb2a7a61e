/// <summary>
/// Animation names for wizard actions, written in PascalCase unlike the upper-case speech and state
/// names. Only Dying has no speech or state counterpart.
/// </summary>
public class WizardAnimationName
{
    public const string CHEER = "Cheer";
    public const string ACTION = "Action";
    public const string STARTLE = "Startle";
    public const string DYING = "Dying";
    public const string CAST_SELF = "CastSelf";
    public const string LAUGH = "Laugh";
    public const string LAUGH_HARD = "LaughHard";
    public const string LAUGH_EVIL = "LaughEvil";
}
