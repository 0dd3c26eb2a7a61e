using UnityEngine;

public class InitLanguageCommand : AbstractCommand
{
    public InitLanguageCommand() : base(null, null) {}

    /// <summary>
    /// Loads the saved language, else the default one; Arabic is loaded reversed (right to left).
    /// </summary>
    public override void Execute()
    {
        LanguageManager languageManager = Singleton<LanguageManager>.instance;
        string language = PlayerPrefs.GetString(LanguageManager.SELECTED_LANGUAGE_VAR_NAME, languageManager.defaultLanguage);
        languageManager.LoadLanguage(language, language == Language.AR);
        _CommandDone(CommandState.SUCCESS);
    }
}
