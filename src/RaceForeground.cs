/// <summary>
/// An AbstractBackground that adds nothing, passing the camera to its base.
/// </summary>
public class RaceForeground : AbstractBackground
{
    public RaceForeground(ZoomableCamera c) : base(c) {}
}
