/*
 * Pooled sprite that registers its renderer's material with MaterialUtil in _Init and releases it
 * in Cleanup, before the object is removed from the pool.
 */
using UnityEngine;

public class PoolableSpriteRendererBehaviour : PoolableGameObjectBehaviour {
	private SpriteRenderer _spriteRenderer;

	public Material material { get; private set; }

	protected override void _Init(){
		base._Init();
		_spriteRenderer = GetComponentInChildren<SpriteRenderer>();
		// This line throws if neither the object nor its children have a SpriteRenderer.
		material = _spriteRenderer.material;
		MaterialUtil.AddMaterial(this, material);
	}

	public override void Cleanup(){
		MaterialUtil.CleanupMaterials(this);
		base.Cleanup();
	}
}
