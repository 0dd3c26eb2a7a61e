/*
 * Keeps child particle systems moving while game time is nearly stopped by simulating them with
 * real elapsed time.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnscaledTimeParticle : WBMonoBehaviour
{

	#region CONSTANTS

	const float _MIN_TIMESCALE = 0.01f;	//1%

	#endregion

	#region INSPECTOR ATTRIBUTES
	#endregion

	#region FIELDS

	List<ParticleSystem> _particleSystems;

	#endregion

	#region LIFECYCLE 

	void Awake()
	{
		_particleSystems = WBTools.GetComponentsRecursively<ParticleSystem>(gameObject);
	}

	void Update()
	{
		// Below a 1% time scale, such as a pause at 0, each system advances by the unscaled delta
		// without restarting.
		if (Time.timeScale < _MIN_TIMESCALE)
		{
			foreach (ParticleSystem ps in _particleSystems)
			{
				ps.Simulate(Time.unscaledDeltaTime, true, false);
			}
		}
	}

	#endregion
}
