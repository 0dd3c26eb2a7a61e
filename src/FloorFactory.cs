/*
 * Holds a floor's resource name and height and creates plain Floor objects. Subclasses override
 * CreateFloor to build generated floors.
 */
using UnityEngine;

public class FloorFactory {
	public string resourceName { get; private set; }
    public float height { get; private set; }

    public FloorFactory(string resourceNameIn, float heightIn)
    {
        resourceName = resourceNameIn;
        height = heightIn;
    }

	/// <summary>
	/// The base version passes only the container; resourceName and height are not used here.
	/// </summary>
	public virtual Floor CreateFloor(GameObject gameWorldContainer)
	{
		return new Floor(gameWorldContainer);
	}
}
