/*
 * Makes a brick glitch like a hologram. A glitch amount is tweened up to 1 and back to 0, each
 * over the same random time of 0.1 to 0.5 s, and written each frame to the _DistortionAmount float
 * of the brick's main material. After each glitch it waits 6 to 15 seconds before the next one.
 * Apply resets the amount, starts the first glitch without delay and fetches the material again on
 * graphic changes. Cleanup unsubscribes and kills the tweens.
 */
using UnityEngine;
using DG.Tweening;

public class HologramBrickModifier : AbstractBrickModifier, INetworkBrickModifier
{
	// MEMBERS: ---------------------------------------------------------------

	private const string _AMOUNT    = "_DistortionAmount";

	private Material _material;

	private float _glitchAmount;
    private float _time;

    // INIT: ------------------------------------------------------------------

    public HologramBrickModifier() : base(null)
    {
    }

    // overrides 'AbstractBrickModifier' behaviour: ---------------------------

    public override void Cleanup()
    {
        if (_brick != null)
        {
            _brick.updateGraphic -= _HandleGraphicChanged;
        }

        DoTweenUtil.CleanupTweens(this);

        base.Cleanup();
    }

    public override void Apply()
    {
        _UpdateMaterial();

        _glitchAmount = 0;

        _DoGlitch(true);

        _brick.updateGraphic += _HandleGraphicChanged;
    }

    public override AbstractBrickModifier Clone()
    {
        return new HologramBrickModifier();
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _DoGlitch(bool instant = false)
    {
        // The time is kept in a field so the fall in _HandleGlitchIn uses the same duration as
        // this rise, for example 0.3 s up and then 0.3 s down.
        _time = UnityEngine.Random.Range(0.1f, 0.5f);

        float delay = 0;

        if (!instant)
        {
            delay = UnityEngine.Random.Range(6f, 15f);
        }

        // The tween is registered under this instance so that Cleanup can kill it.
        DoTweenUtil.AddTween(this, DOTween.To(
            () => _glitchAmount,
            x => _glitchAmount = x,
            1,
            _time
        ).OnComplete(_HandleGlitchIn).SetDelay(delay).OnUpdate(_HandleTweenUpdate));
    }

    private void _UpdateMaterial()
    {
        _material = _brick.GetMainGraphicMaterial();
    }

    // EVENT HANDLERS: ---------------------------------------------------------

    private void _HandleTweenUpdate()
    {
        if (_material != null)
        {
            _material.SetFloat(_AMOUNT, _glitchAmount);
        }
    }

    private void _HandleGraphicChanged(Brick brick, string resourceId)
    {
        _UpdateMaterial();
    }

    private void _HandleGlitchIn()
    {
        DoTweenUtil.AddTween(this, DOTween.To(
            () => _glitchAmount,
            x => _glitchAmount = x,
            0,
            _time
        ).OnComplete(_HandleGlitchOut).OnUpdate(_HandleTweenUpdate));
    }

    private void _HandleGlitchOut()
    {
        // This closes the loop: rise, fall, then a new delayed rise.
        _DoGlitch();
    }
}
