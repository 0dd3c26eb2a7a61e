using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Remembers tweens per owner so that the owner's Cleanup can kill them all.
/// </summary>
public static class DoTweenUtil
{
    private static Dictionary<object, List<Tween>> _tweens = new Dictionary<object, List<Tween>>();

    public static T AddTween<T>(object owner, T tween) where T : Tween
    {
        if (!_tweens.ContainsKey(owner))
        {
            _tweens[owner] = new List<Tween>();
        }
        _tweens[owner].Add(tween);
        return tween;
    }

    public static void CleanupTweens(object owner)
    {
        if (_tweens.ContainsKey(owner))
        {
            foreach (Tween tween in _tweens[owner])
            {
                tween.Kill();
            }
            _tweens.Remove(owner);
        }
    }
}
