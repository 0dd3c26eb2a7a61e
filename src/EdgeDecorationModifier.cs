/*
 * Apply instantiates a container named from the brick's resourceId plus a suffix and parents it to
 * the brick. It then schedules _AddDecorations after a random delay, with the timer registered in
 * DoTweenUtil under this modifier as owner. _AddDecorations rolls each name on its own, parents
 * the hits into the container and starts one scale tween per hit, counting them in _introsRunning.
 * decorationAnimationsCompleted fires once that count returns to zero. Cleanup kills every tween
 * registered for this instance before it destroys the container. Show and Hide need the container
 * that Apply creates.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Puts the brick's decoration container under the brick and, after a random delay, each named
/// decoration that passes its chance, scaling in from 0.
/// </summary>
public class EdgeDecorationModifier : AbstractBrickModifier
{
    // MEMBERS: ---------------------------------------------------------------

    private const float _INTRO_DURATION = 0.3f;

    public event Action decorationAnimationsCompleted;

    public List<GameObject> decorations = new List<GameObject>();
    public bool usedForBrickPack;

    private List<string> _names;
    private string _sortingLayer;
    private float _minDelay;
    private float _maxDelay;
    private int _number;
    private float _chance;
    private object _value;
    private string _containerSuffix;
    private bool _flag;

    private GameObject _container;
    /// <summary>
    /// The number of intro tweens still running; _AddDecorations counts it up and
    /// _HandleIntroComplete counts it down.
    /// </summary>
    private int _introsRunning;

    // INIT: ------------------------------------------------------------------

    public EdgeDecorationModifier(List<string> names, string sortingLayer, float minDelay, float maxDelay, int number, float chance, object value, string containerSuffix, bool flag) : base(null)
    {
        _names = names;
        _sortingLayer = sortingLayer;
        _minDelay = minDelay;
        _maxDelay = maxDelay;
        _number = number;
        _chance = chance;
        _value = value;
        _containerSuffix = containerSuffix;
        _flag = flag;
    }

    // overrides 'AbstractBrickModifier' behaviour: ---------------------------

    public override void Apply()
    {
        // This needs _brick to be set before Apply. With the suffix _EDGE_DECORATION_CONTAINER and
        // a brick whose resourceId is X, the name is X_EDGE_DECORATION_CONTAINER, matching the
        // names that InitBricksCommand registers.
        _container = ResourceManager.instance.InstantiateByName(_brick.resourceId + _containerSuffix);
        // Passing false keeps the container's local position, rotation and scale, so it is placed
        // relative to the brick rather than keeping its world placement.
        _container.transform.SetParent(_brick.gameObject.transform, false);

        // The float overload of Random.Range includes both ends, so equal min and max give a fixed
        // delay.
        float delay = UnityEngine.Random.Range(_minDelay, _maxDelay);
        // An empty sequence with only a prepended interval acts as a timer; registering it under
        // this owner lets Cleanup kill it before it fires.
        DoTweenUtil.AddTween(this, DOTween.Sequence().PrependInterval(delay).OnComplete(_AddDecorations));
    }

    public override void Cleanup()
    {
        // Killing the tweens first stops a pending _AddDecorations or intro step from running
        // against the container destroyed below.
        DoTweenUtil.CleanupTweens(this);

        // Takes the decorations with it; pooled ones leave their pool in their own Cleanup.
        GameObject.Destroy(_container);
        decorations.Clear();
        base.Cleanup();
    }

    public override AbstractBrickModifier Clone()
    {
        // The copy gets only the configuration; its container, decorations and intro count start
        // empty, so each brick runs its own Apply.
        return new EdgeDecorationModifier(_names, _sortingLayer, _minDelay, _maxDelay, _number, _chance, _value, _containerSuffix, _flag);
    }

    // PUBLIC: ----------------------------------------------------------------

    public void Show()
    {
        // Calling this before Apply throws, because _container is still null.
        _container.SetActive(true);
    }

    public void Hide()
    {
        _container.SetActive(false);
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _AddDecorations()
    {
        foreach (string name in _names)
        {
            // Each name gets an independent roll. With _chance 0.25 and four names, one decoration
            // appears on average, and anywhere from zero to four can appear; a _chance of 0 adds
            // none.
            if (UnityEngine.Random.Range(0f, 1f) < _chance)
            {
                GameObject decoration = ResourceManager.instance.InstantiateByName(name);
                decoration.transform.SetParent(_container.transform, false);

                // A null _sortingLayer keeps the prefab's own layer; otherwise the decoration
                // needs a Renderer on its root object.
                if (_sortingLayer != null)
                {
                    decoration.GetComponent<Renderer>().sortingLayerName = _sortingLayer;
                }

                decorations.Add(decoration);

                Transform decorationTransform = decoration.transform;
                // The prefab's scale is captured before it is zeroed so the tween can grow back to
                // it; for example, a scale of (2,2,1) is at (1,1,0.5) when x = 0.5.
                Vector3 scale = decorationTransform.localScale;
                decorationTransform.localScale = Vector3.zero;

                _introsRunning++;
                // The getter always returns 0, so the tween drives x from 0 to 1 over
                // _INTRO_DURATION and rebuilds the scale from the captured value on each step.
                DoTweenUtil.AddTween(this, DOTween.To(() => 0f, x => decorationTransform.localScale = scale * x, 1f, _INTRO_DURATION).OnComplete(_HandleIntroComplete));
            }
        }

        // This covers a roll in which no name passed: no intro would ever complete, so without
        // this check the event would never fire.
        if (_introsRunning == 0 && decorationAnimationsCompleted != null)
        {
            decorationAnimationsCompleted();
        }
    }

    private void _HandleIntroComplete()
    {
        _introsRunning--;

        if (_introsRunning == 0 && decorationAnimationsCompleted != null)
        {
            decorationAnimationsCompleted();
        }
    }
}
