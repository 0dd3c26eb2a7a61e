/// <summary>
/// A playing sound; audio is not part of this code, so it is only built.
/// </summary>
public class AudioController
{
}
