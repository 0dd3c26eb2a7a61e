/// <summary>
/// Adds nothing to AbstractBackground; the camera goes straight to its base.
/// </summary>
public class RaceBackground : AbstractBackground
{
    public RaceBackground(ZoomableCamera c) : base(c) {}
}
