/// <summary>
/// Marks a modifier that is shared with other players.
/// </summary>
public interface INetworkBrickModifier
{
}
