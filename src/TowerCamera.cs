/*
 * Fits the camera's vertical bounds to the tower's height. Update reads the TOWER_HEIGHT model set
 * through SetGameModel. It frames from -minBottom up to 6 units above the larger of the tower
 * height and the minimum target, plus the brick spawn offset, and limits the view to 30 units
 * tall. SetGameModel must run before Update, or _towerHeightModel is null.
 */
using System;
using UnityEngine;

public class TowerCamera : AbstractTowerCamera
{
	// MEMBERS: --------------------------------------------------------------------

	protected const float _MAX_CAMERA_HEIGHT = 30f;

	private TowerHeightModel _towerHeightModel;
	private float _minTargetY;
	private float _brickSpawnOffset;

	// INIT: ------------------------------------------------------------------------

	public TowerCamera(float minTargetYIn = 9f)
	{
		_minTargetY = minTargetYIn;
		_brickSpawnOffset = Settings.game.brickSpawnOffset;
	}

	protected override void _Init()
	{
		_UpdateTopAndBottom();
	}

	// PUBLIC: ----------------------------------------------------------------------

	public override void Update()
	{
		float bottom = -minBottom;
		// For a tower height of 20 and a spawn offset of 3, top = 20 + 3 + 6 = 29.
		float top = Mathf.Max(_towerHeightModel.value, _minTargetY) + _brickSpawnOffset + 6f;
		float height = top - bottom;

		// Clamp the camera height:
		if (height > _MAX_CAMERA_HEIGHT)
		{
			// With minBottom 2 and top 40, the height is 42, which exceeds 30, so bottom is raised
			// to 10 and the lowest part of the tower leaves the view.
			bottom = top - _MAX_CAMERA_HEIGHT;
		}

        _UpdateCamera(top, bottom);
	}

	public override void SetGameModel(GameModel gameModel)
	{
		if (gameModel.ContainsDataModel("TOWER_HEIGHT"))
		{
			_towerHeightModel = gameModel.GetDataModel<TowerHeightModel>("TOWER_HEIGHT");
		}
		else
		{
			// A game model without TOWER_HEIGHT is rejected at once rather than failing later in
			// Update.
			throw new Exception("GameModel does not contain data model with id TOWER_HEIGHT");
		}
	}

	// PROTECTED: ------------------------------------------------------------------

	protected override void _UpdateTopAndBottom()
	{
		bottom = -minBottom;
		// Before the tower exists, the view starts at the minimum target; with the default of 9,
		// top is 15.
		top = _minTargetY + 6f;

		_zoomableCamera.SetVerticalBounds(top, bottom);
    }
}
