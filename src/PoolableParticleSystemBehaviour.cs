/*
 * Pooled particle effect that restarts its particle systems in ReStart and returns itself to the
 * pool once none of them is playing.
 */
using UnityEngine;

public class PoolableParticleSystemBehaviour : AbstractPoolableBehaviour {
	private ParticleSystem[] _particleSystems;

	protected override void _Init(){
		_particleSystems = GetComponents<ParticleSystem>();
		// Falls back to particle systems in the children when the object itself has none.
		if (_particleSystems == null || _particleSystems.Length == 0) {
			_particleSystems = GetComponentsInChildren<ParticleSystem>();
		}
	}

	public override void ReStart(){
		foreach (ParticleSystem particleSystem in _particleSystems) {
			if (particleSystem != null) {
				particleSystem.Stop(true);
				particleSystem.Play(true);
			}
		}
	}

	/// <summary>
	/// Runs every frame, so the object goes back to the pool on the first frame that no system is
	/// playing, and also when the array is empty.
	/// </summary>
	private void Update(){
		if (_particleSystems != null) {
			foreach (ParticleSystem particleSystem in _particleSystems) {
				if (particleSystem != null && particleSystem.isPlaying) {
					return;
				}
			}
			Singleton<ResourceManager>.instance.ReturnToPool(gameObject);
		}
	}
}
