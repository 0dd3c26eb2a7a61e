/// <summary>
/// A background that only hands its ZoomableCamera to AbstractBackground.
/// </summary>
public class DesertEndlessBackground : AbstractBackground
{
    public DesertEndlessBackground(ZoomableCamera c) : base(c) {}
}
