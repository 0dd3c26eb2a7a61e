/*
 * Gives a brick a Christmas look. Apply randomises the main material's _TimeOffset and may attach
 * an edge decoration modifier that places snow pieces. It then follows the brick's graphic changes
 * so the snow is shown only while the graphic name contains _CHRISTMAS_PACK. Cleanup removes that
 * subscription before the base cleanup runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChristmasBrickModifier : AbstractBrickModifier, INetworkBrickModifier
{
    // MEMBERS: ---------------------------------------------------------------

    private const float _SNOW_CHANCE     = 0.25f;
    private const float _SNOW_MIN_DELAY  = 0;
    private const float _SNOW_MAX_DELAY  = 0.3f;

    private EdgeDecorationModifier _edgeModifier;

    // INIT: ------------------------------------------------------------------

    public ChristmasBrickModifier() : base(null)
    {
    }

    // overrides 'AbstractBrickModifier' behaviour: ---------------------------

    public override void Cleanup()
    {
        if (_brick != null)
        {
            _brick.updateGraphic -= _HandleBrickGraphicUpdated;
        }

        base.Cleanup();
    }

    public override void Apply()
    {
        var material = _brick.GetMainGraphicMaterial();
        // Each brick gets its own random _TimeOffset between 0 and 3.
        material.SetFloat("_TimeOffset", UnityEngine.Random.Range(0f, 3f));

        _AddSnow();

        _brick.updateGraphic += _HandleBrickGraphicUpdated;

        // Completion is reported right away; the snow modifier is applied to the brick separately
        // and is not waited for.
        _OnComplete();
    }

    public override AbstractBrickModifier Clone()
    {
        return new ChristmasBrickModifier();
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _AddSnow()
    {
        // Snow is skipped on bricks that carry an UndoBrickModifier and on bricks whose resource
        // has no edge decoration container.
        bool hasUndoModifier = _brick.HasModifier<UndoBrickModifier>();

        bool snowResourceExist = (ResourceManager.instance.ResourceExists(_brick.resourceId + "_EDGE_DECORATION_CONTAINER"));

        if (!hasUndoModifier && snowResourceExist)
        {
            List<string> snowList = new List<string>();

            int numSnowDecorations = 3;

            // Builds the names SNOW_0, SNOW_1 and SNOW_2.
            for (int i = 0; i < numSnowDecorations; i++)
            {
                snowList.Add("SNOW_" + i);
            }

            // The snow chance and delay-range constants are passed in, along with the same
            // container suffix checked above.
            _edgeModifier = new EdgeDecorationModifier(snowList, null, _SNOW_MIN_DELAY, _SNOW_MAX_DELAY, 0, _SNOW_CHANCE, null, "_EDGE_DECORATION_CONTAINER", true);
            _edgeModifier.usedForBrickPack = true;

            _brick.ApplyModifier(_edgeModifier);
        }
    }

    /// <summary>
    /// Does nothing when _AddSnow skipped the snow, as _edgeModifier is then null.
    /// </summary>
    private void _HandleBrickGraphicUpdated(Brick brick, string graphicResourceName)
    {
        if (_edgeModifier == null)
        {
            return;
        }

        // The snow is shown whenever the graphic name contains _CHRISTMAS_PACK anywhere in it; any
        // other graphic hides it again.
        bool christmasGraphicInUse = (graphicResourceName.IndexOf("_CHRISTMAS_PACK") != -1);

        if(christmasGraphicInUse)
        {
            _edgeModifier.Show();
        }
        else
        {
            _edgeModifier.Hide();
        }
    }
}
