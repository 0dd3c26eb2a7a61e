/*
 * Gives a brick an Easter look. Unless the brick has an UndoBrickModifier or its resource lacks an
 * edge decoration container, Apply attaches one edge decoration modifier for grass and one front
 * decoration modifier for other decorations. When the front modifier reports that its own
 * decoration animations are done, every front decoration starts an endless idle loop: a random
 * wait, then a squash for eggs or a spin for the rest. Graphic changes show or hide both
 * decoration sets, depending on whether the graphic name contains _SPRING_PACK. Cleanup removes
 * both subscriptions and kills the idle tweens.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class EasterBrickModifier : AbstractBrickModifier, INetworkBrickModifier
{
    // MEMBERS: ---------------------------------------------------------------

    private const float _GRASS_CHANCE = 0.25f;
    private const float _GRASS_MIN_DELAY = 0;
    private const float _GRASS_MAX_DELAY = 0.3f;

    private const float _DECORATION_CHANCE = 0.4f;
    private const float _DECORATION_MIN_DELAY = 0;
    private const float _DECORATION_MAX_DELAY = 0.3f;

    private const float _DECORATION_TWEEN_MIN_DELAY = 5f;
    private const float _DECORATION_TWEEN_MAX_DELAY = 15f;
    private const float _DECORATION_TWEEN_SCALE = 0.8f;

    /// <summary>
    /// Only the grass modifier gets this layer; the front decorations are given null.
    /// </summary>
    private const string _GRASS_LAYER = "GameWorldDecorations";

    private EdgeDecorationModifier _edgeModifier;
    private EdgeDecorationModifier _frontModifier;

    // INIT: ------------------------------------------------------------------

    public EasterBrickModifier() : base(null)
    {
    }

    // overrides 'AbstractBrickModifier' behaviour: ---------------------------

    public override void Cleanup()
    {
        if (_brick != null)
        {
            _brick.updateGraphic -= _HandleBrickGraphicUpdated;
        }

        if (_frontModifier != null)
        {
            // The front completion handler is also removed here, in case Cleanup runs before it
            // has fired and removed itself.
            _frontModifier.decorationAnimationsCompleted -= _HandleDecorationAnimationsCompleted;
        }

        DoTweenUtil.CleanupTweens(this);

        base.Cleanup();
    }

    public override void Apply()
    {
        _AddGrass();

        _brick.updateGraphic += _HandleBrickGraphicUpdated;

        // Completion is reported without waiting for the decoration modifiers attached to the
        // brick.
        _OnComplete();
    }

    public override AbstractBrickModifier Clone()
    {
        return new EasterBrickModifier();
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _AddGrass()
    {
        bool hasUndoModifier = _brick.HasModifier<UndoBrickModifier>();

        // Both modifiers are created together or not at all, so _HandleBrickGraphicUpdated only
        // needs to check _edgeModifier.
        if (!hasUndoModifier && ResourceManager.instance.ResourceExists(_brick.resourceId + "_EDGE_DECORATION_CONTAINER"))
        {
            List<string> grassList = new List<string>();

            int grassResources = 3;

            // Builds the names EASTER_GRASS_0 to EASTER_GRASS_2.
            for (int i = 0; i < grassResources; i++)
            {
                grassList.Add("EASTER_GRASS_" + i);
            }

            _edgeModifier = new EdgeDecorationModifier(grassList, _GRASS_LAYER, _GRASS_MIN_DELAY, _GRASS_MAX_DELAY, 0, _GRASS_CHANCE, null, "_EDGE_DECORATION_CONTAINER", true);

            _edgeModifier.usedForBrickPack = true;

            _brick.ApplyModifier(_edgeModifier);

            int decorationsResources = 16;

            List<string> decorationsList = new List<string>();

            // Builds the names EASTER_DECORATION_0 to EASTER_DECORATION_15.
            for (int i = 0; i < decorationsResources; i++)
            {
                decorationsList.Add("EASTER_DECORATION_" + i);
            }

            // Front decorations use their own container suffix, separate from the grass.
            _frontModifier = new EdgeDecorationModifier(decorationsList, null, _DECORATION_MIN_DELAY, _DECORATION_MAX_DELAY, 0, _DECORATION_CHANCE, null, "_FRONT_DECORATION_CONTAINER", true);

            _frontModifier.usedForBrickPack = true;

            // The handler is subscribed before ApplyModifier, so it is in place whenever the front
            // modifier first reports completion.
            _frontModifier.decorationAnimationsCompleted += _HandleDecorationAnimationsCompleted;

            _brick.ApplyModifier(_frontModifier);
        }
    }

    private void _AnimateDecoration(GameObject decoration)
    {
        // When the sequence completes it starts a new one for the same decoration, so each
        // decoration keeps looping until Cleanup kills its tweens.
        Sequence sequence = DOTween.Sequence().OnComplete(() => _HandleDecorationAnimationCompleted(decoration));

        float randomDelay = UnityEngine.Random.Range(_DECORATION_TWEEN_MIN_DELAY, _DECORATION_TWEEN_MAX_DELAY);

        // Every loop begins with a random wait of 5 to 15 seconds.
        sequence.PrependInterval(randomDelay);

        // Decorations whose object name contains Egg get a squash; all others get a spin.
        if (decoration.name.Contains("Egg"))
        {
            // The scale is read at the start of each loop; since every squash springs back to it,
            // it stays the base scale.
            float scaleX = decoration.transform.localScale.x;
            float scaleY = decoration.transform.localScale.y;

            Sequence randomSequenceX = DOTween.Sequence();

            // Each axis dips to 80% of its scale in 0.1 s, then springs back over 1 s with an
            // elastic ease.
            randomSequenceX.Append(decoration.transform.DOScaleX(scaleX * _DECORATION_TWEEN_SCALE, 0.1f).SetEase(Ease.Linear));
            randomSequenceX.Append(decoration.transform.DOScaleX(scaleX, 1f).SetEase(Ease.OutElastic));

            Sequence randomSequenceY = DOTween.Sequence();

            randomSequenceY.Append(decoration.transform.DOScaleY(_DECORATION_TWEEN_SCALE * scaleY, 0.1f).SetEase(Ease.Linear));
            randomSequenceY.Append(decoration.transform.DOScaleY(scaleY, 1f).SetEase(Ease.OutElastic));

            // One axis is picked at random to go first. The other is inserted at randomDelay +
            // 0.1, just as the first finishes its dip; with a 7 s wait, the second axis starts at
            // 7.1 s.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                sequence.Append(randomSequenceX);
                sequence.Insert(randomDelay + 0.1f, randomSequenceY);
            }
            else
            {
                sequence.Append(randomSequenceY);
                sequence.Insert(randomDelay + 0.1f, randomSequenceX);
            }
        }
        else
        {
            // The spin direction is -1 or 1 with equal odds.
            int direction = (UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1);

            // The decoration winds back 90 degrees, then turns 450 degrees the other way. That is
            // a net -360 times direction, so it ends at its starting angle.
            sequence.Append(decoration.transform.DORotate(new Vector3(0, 0, direction * 90), 0.5f, RotateMode.LocalAxisAdd).SetEase(Ease.InBack));
            sequence.Append(decoration.transform.DORotate(new Vector3(0, 0, direction * -450), 1.5f, RotateMode.LocalAxisAdd).SetEase(Ease.OutExpo));
        }

        DoTweenUtil.AddTween(this, sequence);
    }

    /// <summary>
    /// Does nothing when _AddGrass skipped, as both modifiers are then null.
    /// </summary>
    private void _HandleBrickGraphicUpdated(Brick brick, string graphicResourceName)
    {
        if (_edgeModifier == null)
        {
            return;
        }

        bool springGraphicInUse = (graphicResourceName.IndexOf("_SPRING_PACK") != -1);

        if (springGraphicInUse)
        {
            _edgeModifier.Show();
            _frontModifier.Show();
        }
        else
        {
            _edgeModifier.Hide();
            _frontModifier.Hide();
        }
    }

    private void _HandleDecorationAnimationsCompleted()
    {
        // The handler removes itself at once, so the idle loops are started only once.
        _frontModifier.decorationAnimationsCompleted -= _HandleDecorationAnimationsCompleted;

        foreach(GameObject decoration in _frontModifier.decorations)
        {
            _AnimateDecoration(decoration);
        }
    }

    private void _HandleDecorationAnimationCompleted(GameObject decoration)
    {
        _AnimateDecoration(decoration);
    }
}
