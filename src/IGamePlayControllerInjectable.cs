/// <summary>
/// An injectable that is handed the AbstractGamePlayController it works with.
/// </summary>
public interface IGamePlayControllerInjectable : IInjectable
{
    void SetGamePlayController(AbstractGamePlayController gamePlayController);
}
