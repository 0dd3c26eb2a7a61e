/*
 * Pooled object that records its transform in _Init and restores that transform in ReStart.
 */
using UnityEngine;

public class PoolableGameObjectBehaviour : AbstractPoolableBehaviour {
	private Vector3 	_initialPosition;
	private Vector3 	_initialScale;
	private Quaternion 	_initialRotation;

	protected override void _Init(){
		// Position is stored in world space while scale and rotation are local, and ReStart sets
		// each one back in the same space.
		_initialPosition 	= transform.position;
		_initialScale 		= transform.localScale;
		_initialRotation 	= transform.localRotation;
	}

	public override void ReStart(){
		transform.position = _initialPosition;
		transform.localScale = _initialScale;
		transform.localRotation = _initialRotation;
	}
}
