/*
 * Singleton that survives scene loads and runs the application's startup sequence once. Init
 * queues the initialisation commands, adds a debug command only when debug is enabled, and starts
 * the queue in synchronous mode. When the queue reports its result, _HandleResult removes the
 * preloader, switches to the START state and sets the static STARTED flag. A second Init call
 * returns at once because _initialized is already set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main : MonoBehaviourSingleton<Main>
{
    /// <summary>
    /// Public and static; this class sets it true only in _HandleResult, after the startup state
    /// change.
    /// </summary>
    public static bool STARTED = false;

    private bool _initialized = false;
    private CommandQueue _commandQueue;

    private void Awake()
    {
        // Keeps this object, and so its command queue, alive when scenes change.
        DontDestroyOnLoad(transform.gameObject);
    }

    public void Init()
    {
        // Stops the startup commands from being queued and run a second time.
        if (_initialized)
        {
            return;
        }

        // _HandleResult is the callback the queue calls with its result.
        _commandQueue = new CommandQueue(false, _HandleResult, synchronous: true);

        // The notes beside some lines show that position in this list matters, so reorder with
        // care.
        _commandQueue.AddCommand(new InitFPSCapCommand());
        _commandQueue.AddCommand(new InitFontsCommand());
        _commandQueue.AddCommand(new InitSaveDataManagerCommand());
        _commandQueue.AddCommand(new InitLanguageCommand());
        _commandQueue.AddCommand(new InitResourcesCommand());
        _commandQueue.AddCommand(new InitBricksCommand());
        _commandQueue.AddCommand(new InitAudioResourcesCommand()); // after resources to generate the audio pools
        _commandQueue.AddCommand(new InitSpeechAudioCommand());
        _commandQueue.AddCommand(new InitSteamManagerCommand());
        _commandQueue.AddCommand(new InitQualitySettingsCommand()); // After steam manager
        _commandQueue.AddCommand(new InitInputViewProfilesCommand());
        _commandQueue.AddCommand(new InitCharacterManagerCommand());
        _commandQueue.AddCommand(new InitBrickPackManagerCommand());
        _commandQueue.AddCommand(new InitDLCCommand());
        _commandQueue.AddCommand(new InitStatesCommand());
        // The exceptions thrown in AbstractGameModeFactory name this command as the place where
        // the spell picker and curse spawner factories get set.
        _commandQueue.AddCommand(new InitGameTypesAndModesCommand());
        _commandQueue.AddCommand(new InitPlayerStatsCommand());
        _commandQueue.AddCommand(new InitRemoteSettingsCommand());
        _commandQueue.AddCommand(new InitSpellsCommand());
        _commandQueue.AddCommand(new InitEffectTriggersCommand());
        _commandQueue.AddCommand(new InitExplanationsCommand());
        _commandQueue.AddCommand(new InitTrophiesCommand());
        _commandQueue.AddCommand(new InitLeaderboardsCommand());
        _commandQueue.AddCommand(new InitUserManagerCommand());
        _commandQueue.AddCommand(new InitUserGameStatsCommand());
        _commandQueue.AddCommand(new InitSteamDLCMappingCommand());
        _commandQueue.AddCommand(new InitNetCommand());
        _commandQueue.AddCommand(new InitCurrentUserSaveData());
        _commandQueue.AddCommand(new InitInputCommand());
        _commandQueue.AddCommand(new InitAnalyticsCommand());
        _commandQueue.AddCommand(new InitPlayerGUIDCommand());
        _commandQueue.AddCommand(new CheckDLCCommand()); // at the end so we can lock/unlock stuff
        _commandQueue.AddCommand(new InitPrewarmLeaderboardCommand()); // prewarm at the end
        _commandQueue.AddCommand(new InitAspectRatioOverlay());
        _commandQueue.AddCommand(new InitSteamInviteManagerCommand());
        // The debug command is appended last, and only when Settings.debug.enabled is true.
        if (Settings.debug.enabled)
        {
            _commandQueue.AddCommand(new InitDebugCommand());
        }
        _commandQueue.Start();

        // The flag is set after Start returns.
        _initialized = true;
    }

    private void _HandleResult(object data)
    {
        // GameObject.Find returns null when no Preloader is in the scene, hence the check.
        GameObject preloader = GameObject.Find("Preloader");
        if(preloader != null)
        {
            Destroy(preloader);
        }

        // Run the startup menu, main is done
        Singleton<StateManager>.instance.ChangeState(StateName.START);

        // Becomes true only after the change to the START state has been requested.
        STARTED = true;
    }
}
