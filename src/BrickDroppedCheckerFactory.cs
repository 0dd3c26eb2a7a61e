/*
 * Creates BrickDroppedChecker instances that all share the unforgiving flag fixed at construction,
 * true by default.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrickDroppedCheckerFactory 
{
	private bool _unforgiving;
	
	public BrickDroppedCheckerFactory(bool unforgiving = true)
	{
		_unforgiving = unforgiving;
	}

	public BrickDroppedChecker CreateBrickDroppedChecker() 
	{
		return new BrickDroppedChecker(_unforgiving);
	}
}
