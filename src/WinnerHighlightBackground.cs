/// <summary>
/// Adds nothing to AbstractBackground apart from passing the camera to it.
/// </summary>
public class WinnerHighlightBackground : AbstractBackground
{
    public WinnerHighlightBackground(ZoomableCamera c) : base(c) {}
}
