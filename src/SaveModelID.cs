/// <summary>
/// Short string codes naming each saved data model: player and user game stats, remote settings,
/// the autobuild world, three multiplayer worlds, five single-player worlds, and the leaderboard
/// entries. Only LEADERBOARD_DATA_ ends in an underscore.
/// </summary>
public class SaveModelID
{
    public const string PLAYER_STATS = "PS";
    public const string USER_GAME_STATS = "UGS";
    public const string LEADERBOARD_DATA_ = "LBD_";
    public const string REMOTE_SETTINGS = "RS";
    public const string AUTOBUILD_WORLD = "ABW";
    public const string MULTIPLAYER_PUZZLE_WORLD = "MPW";
    public const string MULTIPLAYER_RACE_WORLD = "MRW";
    public const string MULTIPLAYER_SURVIVAL_WORLD = "MSW";
    public const string SINGLEPLAYER_WORLD_1 = "SW1";
    public const string SINGLEPLAYER_WORLD_2 = "SW2";
    public const string SINGLEPLAYER_WORLD_3 = "SW3";
    public const string SINGLEPLAYER_WORLD_4 = "SW4";
    public const string SINGLEPLAYER_WORLD_5 = "SW5";
    public const string LEADERBOARD_WORLD = "LBW";
    public const string LEADERBOARD_PUZZLE = "LBP";
    public const string LEADERBOARD_RACE_WORLD = "LBRW";
}
