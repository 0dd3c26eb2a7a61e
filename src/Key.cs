/*
 * Holds per-key state: oldValue is the last dispatched value, and it is compared against new
 * values when dispatchOnlyOnChange is set.
 */
using UnityEngine;

public class Key {
	public KeyCode	keyCode;

	public bool		dispatchOnlyOnChange;
	public float	oldValue;
}
