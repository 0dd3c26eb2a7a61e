/// <summary>
/// A background that only hands its ZoomableCamera to AbstractBackground.
/// </summary>
public class LoserHighlightBackground : AbstractBackground
{
    public LoserHighlightBackground(ZoomableCamera c) : base(c) {}
}
