/// <summary>
/// String names of application states given to the state manager, such as START, which Main
/// switches to once startup completes. The others cover menus, player selection, the online lobby
/// and invites, level reloads, level select and settings.
/// </summary>
public class StateName
{
    public const string GAME = "GAME";
    public const string MAIN_MENU = "MAIN_MENU";
    public const string GAME_MODE_SELECT = "GAME_MODE_SELECT";
    public const string LEADERBOARD = "LEADERBOARD";
    public const string PLAYER_SELECT = "PLAYER_SELECT";
    public const string ONLINE_PLAYER_SELECT = "ONLINE_PLAYER_SELECT";
    public const string LOCAL_SINGLE_PLAYER_SELECT = "LOCAL_SINGLE_PLAYER_SELECT";
    public const string ONLINE_LOBBY = "ONLINE_LOBBY";
    public const string ACCEPT_ONLINE_INVITE = "ACCEPT_ONLINE_INVITE";
    public const string START = "START";
    public const string RELOAD_LEVEL = "RELOAD_LEVEL";
    public const string RELOAD_ONLINE_LEVEL = "RELOAD_ONLINE_LEVEL";
    public const string SINGLE_PLAYER_LEVEL_SELECT = "SINGLE_PLAYER_LEVEL_SELECT";
    public const string SETTINGS = "SETTINGS";
}
