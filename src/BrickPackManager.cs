/*
 * A singleton registry of brick pack names and the behaviour registered for each name. Names are
 * kept in a plain list, so duplicates are allowed there. Behaviours are keyed by name in a
 * dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class BrickPackManager:Singleton<BrickPackManager>
{
	public List<string> availableBrickPacks;

    private Dictionary<string, BrickPackBehaviour> _brickPackBehaviours;

    // INIT: ------------------------------------------------------------------

    public BrickPackManager()
	{
		availableBrickPacks = new List<string>();
        _brickPackBehaviours = new Dictionary<string, BrickPackBehaviour>();
    }

	public void AddBrickPack(string brickPack)
	{
		availableBrickPacks.Add(brickPack);
	}

    public void RegisterBrickPackBehaviour(string brickPack, BrickPackBehaviour behaviour)
    {
        // Registering the same name twice throws, because Dictionary.Add rejects duplicate keys.
        _brickPackBehaviours.Add(brickPack, behaviour);
    }

	public BrickPackBehaviour GetBrickPackBehaviour(string brickPack)
	{
        // An unknown name returns null instead of throwing, so callers must check the result.
        if (_brickPackBehaviours.ContainsKey(brickPack))
        {
			return _brickPackBehaviours[brickPack];
        }

		return null;
	}
}
