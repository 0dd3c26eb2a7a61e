/// <summary>
/// Keeps a ZoomableCamera's vertical bounds on the tower.
/// </summary>
public abstract class AbstractTowerCamera
{
    // MEMBERS: ---------------------------------------------------------------

    public float minBottom;
    /// <summary>
    /// top and bottom hold the last bounds passed to the camera by _UpdateCamera.
    /// </summary>
    public float top;
    public float bottom;

    protected ZoomableCamera _zoomableCamera;

    // INIT: ------------------------------------------------------------------

    public void Init(ZoomableCamera zoomableCamera)
    {
        // Must run before Update or _UpdateCamera, since both use the camera.
        _zoomableCamera = zoomableCamera;
        _Init();
    }

    protected abstract void _Init();

    // PUBLIC: ----------------------------------------------------------------

    public abstract void Update();

    public abstract void SetGameModel(GameModel gameModel);

    // PROTECTED: -------------------------------------------------------------

    protected abstract void _UpdateTopAndBottom();

    protected void _UpdateCamera(float top, float bottom)
    {
        // The values are stored first, then pushed to the camera, so the fields always match the
        // camera's bounds.
        this.top = top;
        this.bottom = bottom;
        _zoomableCamera.SetVerticalBounds(top, bottom);
    }
}
