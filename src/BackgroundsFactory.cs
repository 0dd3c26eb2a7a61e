/*
 * Creates one AbstractBackground per configured type, in array order, passing the zoomable camera
 * to each constructor. It can also give all of them the same camera offset model.
 */
using UnityEngine;
using System;

public class BackgroundsFactory
{
	private Type[] _backgroundTypes;

	public BackgroundsFactory(Type[] backgroundTypes)
	{
		_backgroundTypes = backgroundTypes;
	}

	public AbstractBackground[] CreateBackgrounds(ZoomableCamera zoomableCamera, DataModelFloat cameraOffsetModel = null)
    {
		AbstractBackground[] backgrounds = new AbstractBackground[_backgroundTypes.Length];
		for(int i = 0; i < _backgroundTypes.Length; i++)
		{
			Type type = _backgroundTypes[i];
			backgrounds[i] = (AbstractBackground) Activator.CreateInstance(type, zoomableCamera);

			// Without an offset model, each background keeps whatever cameraOffsetModel its
			// constructor left.
			if (cameraOffsetModel != null) {
				backgrounds[i].cameraOffsetModel = cameraOffsetModel;
			}
		}

		return backgrounds;
    }
}
