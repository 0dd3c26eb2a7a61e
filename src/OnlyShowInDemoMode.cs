using UnityEngine;

public class OnlyShowInDemoMode : MonoBehaviour
{


	#region LIFECYCLE

	void Awake()
	{
		Destroy (gameObject);
	}

	#endregion
}
