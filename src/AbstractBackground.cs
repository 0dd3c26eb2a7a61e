/// <summary>
/// Base of the backgrounds: keeps the camera and a float model for the camera offset.
/// </summary>
public abstract class AbstractBackground
{
    public DataModelFloat cameraOffsetModel = new DataModelFloat();

    protected ZoomableCamera _zoomableCamera;

    protected AbstractBackground(ZoomableCamera zoomableCamera)
    {
        _zoomableCamera = zoomableCamera;
    }
}
