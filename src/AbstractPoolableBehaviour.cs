/*
 * Base for pooled behaviours: Awake runs the overridable _Init hook, ReStart is an empty reset
 * hook, and Cleanup removes the object from the resource pool before base cleanup.
 */
using UnityEngine;

public abstract class AbstractPoolableBehaviour : WBMonoBehaviour {
	public bool removeFromParent;

	private void Awake(){
		_Init();
	}

	protected virtual void _Init(){
	}

	public override void Cleanup(){
		if(Singleton<ResourceManager>.exists){
			Singleton<ResourceManager>.instance.RemoveFromPool(gameObject);
		}

		base.Cleanup();
	}

	public virtual void ReStart(){
	}
}
