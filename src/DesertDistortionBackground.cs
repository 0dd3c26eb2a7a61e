/// <summary>
/// A background that only hands its ZoomableCamera to AbstractBackground.
/// </summary>
public class DesertDistortionBackground : AbstractBackground
{
    public DesertDistortionBackground(ZoomableCamera c) : base(c) {}
}
