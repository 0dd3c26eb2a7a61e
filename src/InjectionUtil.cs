/// <summary>
/// Forwards an injectable to the game controller's own Inject method.
/// </summary>
public static class InjectionUtil
{
    public static void Inject(AbstractGameController gameController, IInjectable injectable)
    {
        gameController.Inject(injectable);
    }
}
