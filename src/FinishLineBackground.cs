/// <summary>
/// A background that only hands its ZoomableCamera to AbstractBackground.
/// </summary>
public class FinishLineBackground : AbstractBackground
{
    public FinishLineBackground(ZoomableCamera c) : base(c) {}
}
