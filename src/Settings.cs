/// <summary>
/// Game-wide values, set here.
/// </summary>
public class Settings
{
    /// <summary>
    /// Shared, mutable instances: any code can change a value here, and every later reader sees the
    /// change.
    /// </summary>
    public static GameSettings game = new GameSettings();
    public static DebugSettings debug = new DebugSettings();

    public class GameSettings
    {
        public float brickDropSpeedDefault = 2f;
        public int maxHealth = 3;
        public string saveSecret = "tower-puzzle-save-key-0123456789"; // 32 ASCII characters: an AES-256 key
        public string saveCRCSecret = "tower-puzzle-crc";
        public float brickSpawnOffset = 4f;
        public bool demoMode = false;
    }

    public class DebugSettings
    {
        /// <summary>
        /// Off by default, as demoMode is in GameSettings.
        /// </summary>
        public bool enabled = false;
    }
}
