/*
 * Makes a brick shine like a diamond. A looping DOTween flash drives the _Gloss and _Angle floats
 * of the brick's main material. Apply fetches the material, starts the first flash with no delay,
 * and fetches the material again whenever the brick's graphic changes. Each finished flash resets
 * both values and schedules the next one after a random pause of 6 to 15 seconds. Cleanup
 * unsubscribes and kills the tweens registered for this instance.
 */
using UnityEngine;
using DG.Tweening;

public class DiamondBrickModifier : AbstractBrickModifier, INetworkBrickModifier
{
    // MEMBERS: ---------------------------------------------------------------

    private const string _GLOSS     = "_Gloss";
    private const string _ANGLE     = "_Angle";

    private float _FLASH_DURATION       = 0.6f;
    private float _FLASH_AMOUNT         = 0.7f;
    private float _FLASH_IN_DURATION    = 0.15f;
    private float _FLASH_DELAY_MIN      = 6f;
    private float _FLASH_DELAY_MAX      = 15f;

    private Material _material;

    private float _shineAmount;
    private float _shineAngle;

    // INIT: ------------------------------------------------------------------

    public DiamondBrickModifier() : base(null)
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
        // The material is fetched before the first flash starts, so the first update has something
        // to write to.
        _UpdateMaterial();

        _Shine(true);

        _brick.updateGraphic += _HandleGraphicChanged;
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _Shine(bool instant = false)
    {
        float delay = 0;

        if (!instant)
        {
            delay = UnityEngine.Random.Range(_FLASH_DELAY_MIN, _FLASH_DELAY_MAX);
        }

        Sequence sequence = DOTween.Sequence();

        // Gloss rises to 0.7 over 0.15 s, after the same delay the angle tween uses.
        sequence.Append(
            DOTween.To(
                () => _shineAmount,
                x => _shineAmount = x,
                _FLASH_AMOUNT,
                _FLASH_IN_DURATION
            ).SetDelay(delay)
        );

        // Gloss then holds for 0.6 - 0.15 * 2 = 0.3 s and falls back to 0 over 0.15 s, so it ends
        // 0.6 s after the delay, together with the angle tween.
        sequence.Append(
            DOTween.To(
                () => _shineAmount,
                x => _shineAmount = x,
                0,
                _FLASH_IN_DURATION
            ).SetDelay(_FLASH_DURATION - _FLASH_IN_DURATION * 2f)
        );

        // The angle sweeps a full turn of 2π radians, and about half the time the value is negated
        // so it sweeps the other way.
        float angle = Mathf.PI * 2f;

        if (UnityEngine.Random.Range(0f, 1f) > 0.5)
        {
            angle *= -1f;
        }

        // Only this tween has update and complete callbacks, so it writes both gloss and angle to
        // the material each frame and starts the next flash when it ends.
        DoTweenUtil.AddTween(this, DOTween.To(
                () => _shineAngle,
                x => _shineAngle = x,
                angle,
                _FLASH_DURATION
            ).SetEase(Ease.InOutQuad).SetDelay(delay).OnComplete(_HandleAnimationComplete).OnUpdate(_HandleAnimationUpdate)
        );
    }

    private void _UpdateMaterial()
    {
        _material = _brick.GetMainGraphicMaterial();
    }

    private void _HandleGraphicChanged(Brick brick, string resourceId)
    {
        _UpdateMaterial();
    }

    // EVENT HANDLERS: --------------------------------------------------------

    private void _HandleAnimationUpdate()
    {
        // Values are written only while a material is held.
        if (_material != null)
        {
            _material.SetFloat(_GLOSS, _shineAmount);
            _material.SetFloat(_ANGLE, _shineAngle);
        }
    }

    private void _HandleAnimationComplete()
    {
        // Both values are reset so the next flash starts from zero gloss and angle.
        _shineAmount = 0;
        _shineAngle = 0;

        _Shine();
    }

    public override AbstractBrickModifier Clone()
    {
        return new DiamondBrickModifier();
    }
}
