/// <summary>
/// The base for brick pack behaviours, with empty Start and Stop hooks that subclasses override as
/// needed.
/// </summary>
public abstract class BrickPackBehaviour : IInjectable
{
    protected BrickPackBehaviour() { }

    // PUBLIC: ----------------------------------------------------------------

    public virtual void Start() { }

    public virtual void Stop() { }
}
