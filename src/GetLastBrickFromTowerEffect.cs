/*
 * An effect that stores the modifier types passed to it as params and declares nothing else.
 */
using System;

public class GetLastBrickFromTowerEffect : AbstractEffect
{
    private Type[] _excludedModifierTypes;

    public GetLastBrickFromTowerEffect(params Type[] excludedModifierTypes)
    {
        _excludedModifierTypes = excludedModifierTypes;
    }
}
