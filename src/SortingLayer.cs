/// <summary>
/// Names of rendering sorting layers, covering background gradient, clouds, landscape and mist
/// layers, default, magic, world UI, wind, foreground rain, stars and pacer. Unity finds sorting
/// layers by name, so each string must match a layer defined in the project.
/// </summary>
public class SortingLayer
{
    public const string BACKGROUND_GRADIENT = "BackgroundGradient";
    public const string BACKGROUND_CLOUDS = "BackgroundClouds";
    public const string CLOUDS1 = "Clouds1";
    public const string CLOUDS2 = "Clouds2";
    public const string BACKGROUND_LANDSCAPE = "BackgroundLandscape";
    public const string BACKGROUND_LANDSCAPE_FRONT = "BackgroundLandscapeFront";
    public const string BACKGROUND_MIST_FRONT = "BackgroundMistFront";
    public const string BACKGROUND_MIST_MID = "BackgroundMistMid";
    public const string DEFAULT = "Default";
    public const string MAGIC = "Magic";
    public const string WORLD_UI = "WorldUI";
    public const string WIND = "Wind";
    public const string RAIN_FOREGROUND = "RainForeground";
    public const string STARS = "Stars";
    public const string PACER = "Pacer";
}
