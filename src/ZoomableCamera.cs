using UnityEngine;

/// <summary>
/// Wraps an orthographic camera and frames it by world-space vertical bounds instead of size and
/// position.
/// </summary>
public class ZoomableCamera
{
    // PROPERTIES: -----------------------------------------------------------------

    public Camera   camera          { get; private set; }  // The camera itself.
	public float    top             { get; private set; }  // The top at which we want the camera to be.
	public float    bottom          { get; private set; }  // The bottom at which we want the camera to be.

    public float    bottomEdge      { get { return _GetCameraEdges().x; } } // The bottom edge of the camera in world space.
    public float    leftEdge        { get { return _GetCameraEdges().y; } } // The left-most edge of the camera in world space.
    public float    rightEdge       { get { return _GetCameraEdges().z; } } // The right-most edge of the camera in world space.

    // MEMBERS: --------------------------------------------------------------------

    private static Vector3 _BOTTOM_RIGHT = new Vector3(1f, 0f);	// Viewport bottom right corner.

	/// <summary>
	/// Starts below any Time.time so the first edge query always computes.
	/// </summary>
	private float _prevCacheTime = -1f;		        // Previous time we cached the edges.
	private Vector3 _cachedCameraEdge = Vector3.zero;         // The cached world space positions of the camera's bottom, left, and right edges.


	// INIT: -----------------------------------------------------------------------

	public ZoomableCamera(Camera cameraIn)
	{
		top = 0f;
		bottom = 1f;
		camera = cameraIn;

		SetVerticalBounds(top, bottom);
    }

	// PUBLIC: ---------------------------------------------------------------------

	public void SetVerticalBounds(float topIn, float bottomIn)
	{
		top = topIn;
		bottom = bottomIn;
		float height = top - bottom;

        // Set the orthographic size so the world view matches the bounds:
        camera.orthographicSize = height / 2f;

		// Update the camera position so we're looking at the correct area in the world:
		Vector3 cameraPosition = camera.transform.localPosition;
		cameraPosition.y = top - height / 2f;
		camera.transform.localPosition = cameraPosition;
	}

	// PRIVATE: --------------------------------------------------------------------

	private Vector3 _GetCameraEdges()
	{
		// Within one frame Time.time is constant, so later queries reuse the cache; if bounds
		// change mid-frame the edges stay stale until the next frame.
		if (_prevCacheTime < Time.time)        // Make sure we only cache the results once each frame - in case a lot of bricks queries their position.
		{
			_prevCacheTime = Time.time;

			Vector3 bottomLeft = camera.ViewportToWorldPoint(Vector3.zero);

			_cachedCameraEdge.x = bottomLeft.y;
			_cachedCameraEdge.y = bottomLeft.x;
			_cachedCameraEdge.z = camera.ViewportToWorldPoint(_BOTTOM_RIGHT).x;
		}

		return _cachedCameraEdge;
	}
}
