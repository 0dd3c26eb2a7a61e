/*
 * Builds one background per configured type, in array order, each constructed with the zoomable
 * camera. First it destroys the scene object named BackgroundController.
 */
using UnityEngine;
using System;

public class BackgroundFactory
{
	private Type[] _backgroundTypes;

	public BackgroundFactory(Type[] backgroundTypes)
	{
		_backgroundTypes = backgroundTypes;
	}

	public AbstractBackground[] CreateBackground(ZoomableCamera zoomableCamera)
    {
		GameObject.Destroy(GameObject.Find("BackgroundController"));
		
		AbstractBackground[] backgrounds = new AbstractBackground[_backgroundTypes.Length];
		for(int i = 0; i < _backgroundTypes.Length; i++)
		{
			Type type = _backgroundTypes[i];
			// Each type needs a public constructor taking the camera, or Activator throws.
			backgrounds[i] = (AbstractBackground) Activator.CreateInstance(type, zoomableCamera);
		}

		return backgrounds;
    }
}
