/*
 * Removes its GameObject on wake unless demo mode is enabled.
 */
using UnityEngine;

public class OnlyShowInDemoMode : MonoBehaviour
{


	#region LIFECYCLE

	void Awake()
	{
		if (!Settings.game.demoMode) {
			Destroy (gameObject);
		}
	}

	#endregion
}
