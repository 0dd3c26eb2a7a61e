/// <summary>
/// A change put on one brick: Brick.ApplyModifier sets the brick, then calls Apply; the brick's
/// Cleanup calls Cleanup.
/// </summary>
public abstract class AbstractBrickModifier
{
    // MEMBERS: ---------------------------------------------------------------

    protected Brick _brick;
    protected object _data;

    // INIT: ------------------------------------------------------------------

    protected AbstractBrickModifier(object data)
    {
        _data = data;
    }

    // PUBLIC: ----------------------------------------------------------------

    public void SetBrick(Brick brick)
    {
        _brick = brick;
    }

    public virtual void Apply()
    {
    }

    public virtual void Cleanup()
    {
        _brick = null;
    }

    public abstract AbstractBrickModifier Clone();

    // PROTECTED: -------------------------------------------------------------

    /// <summary>
    /// Marks the end of Apply; nothing in this code waits on it.
    /// </summary>
    protected void _OnComplete()
    {
    }
}
