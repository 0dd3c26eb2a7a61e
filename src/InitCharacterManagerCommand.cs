/// <summary>
/// Adds one character to CharacterManager for each id in WizardID.ALL, then reports success.
/// </summary>
public class InitCharacterManagerCommand : AbstractCommand
{
    public InitCharacterManagerCommand() : base(null, null)
    {
    }

    public override void Execute()
    {
        foreach (int wizardId in WizardID.ALL)
        {
            CharacterManager.instance.AddCharacter(wizardId);
        }
        _CommandDone(CommandState.SUCCESS);
    }
}
