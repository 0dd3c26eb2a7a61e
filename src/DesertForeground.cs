/// <summary>
/// A foreground layer that only hands its ZoomableCamera to AbstractBackground.
/// </summary>
public class DesertForeground : AbstractBackground
{
    public DesertForeground(ZoomableCamera c) : base(c) {}
}
