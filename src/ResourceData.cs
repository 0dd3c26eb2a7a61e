/*
 * Immutable pairing of a resource path with a flag that says whether the resource is pooled.
 */
using UnityEngine;

public class ResourceData
{
	public string resourcePath { get { return _resourcePath; } }
	public bool pool { get; private set; }

	private string _resourcePath;

	public ResourceData(string resourcePathIn, bool poolIn = false){
		_resourcePath = resourcePathIn;
		pool = poolIn;
	}
}
