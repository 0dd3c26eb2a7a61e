/// <summary>
/// A background that adds nothing to AbstractBackground.
/// </summary>
public class DesertBackgroundEndlessSun : AbstractBackground
{
    public DesertBackgroundEndlessSun(ZoomableCamera c) : base(c) {}
}
