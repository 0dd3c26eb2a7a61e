using System;
using UnityEngine;

public class WidthTowerCamera : AbstractTowerCamera
{
	// MEMBERS: ---------------------------------------------------------------------

	private const float _MIN_WIDTH  = 10f;								// The minimum width that we want the camera to see.
	private const float _MIN_HEIGHT = 40f;								// The absolute minimum height we want the camera to see.
	private const float _HORIZONTAL_MARGIN = 2f;						// Extra visible bricks at each side.

	private DataModelFloat _widestTowerModel;


	// INIT: ------------------------------------------------------------------------

	public WidthTowerCamera() {}

	protected override void _Init()
	{
		_UpdateTopAndBottom();
	}

	// PUBLIC: ----------------------------------------------------------------------

	public override void Update()
	{
		float bottom = minBottom;
		float top = _CalculateTopFromWidth(
			Mathf.Max(_MIN_WIDTH, _widestTowerModel.value + _HORIZONTAL_MARGIN),
			minBottom
		);

        _UpdateCamera(top, bottom);
    }

	/// <summary>
	/// Throws unless the model has WIDEST_TOWER, then frames it at once so the first frame already
	/// fits the tower.
	/// </summary>
	public override void SetGameModel(GameModel gameModel)
	{
		if (gameModel.ContainsDataModel("WIDEST_TOWER"))
		{
			_widestTowerModel = gameModel.GetDataModel<DataModelFloat>("WIDEST_TOWER");
		}
		else
		{
			throw new Exception("GameModel does not contain data model with id WIDEST_TOWER");
		}

		Update();
	}

	// PROTECTED: -------------------------------------------------------------------

	protected override void _UpdateTopAndBottom()
	{
		bottom = minBottom;
		top = _CalculateTopFromWidth(_MIN_WIDTH, bottom);

		_zoomableCamera.SetVerticalBounds(top, bottom);
	}

	// PRIVATE: ---------------------------------------------------------------------

	private float _CalculateTopFromWidth(float widthIn, float bottomIn)
	{
		// NOTE: We need to take the absolute number, since the camera can have a negative aspect ratio even though its 
		// width is visible (due to the "off center" property of the camera).
		return bottomIn + Mathf.Max(Mathf.Abs(widthIn / _zoomableCamera.camera.aspect), _MIN_HEIGHT);
	}
}
