// Stand-in for DOTween (DG.Tweening), the tween library: float tweens and sequences with delays,
// eases and callbacks, moved each frame by Time.deltaTime from a hidden persistent updater object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, InOutQuad, OutElastic, InBack, OutExpo, OutQuad }

    public enum RotateMode { Fast, LocalAxisAdd }

    public abstract class Tween
    {
        internal float _delay, _position;
        internal Ease _ease = Ease.OutQuad;
        internal TweenCallback _onComplete, _onUpdate;
        private bool _done;

        internal abstract float _duration { get; }
        internal float _fullDuration => _delay + _duration;

        /// <summary>Stops the tween without completing it.</summary>
        public void Kill()
        {
            _done = true;
            DOTween._active.Remove(this);
        }

        internal void _Goto(float position)
        {
            if (_done)
            {
                return;
            }
            _position = Math.Min(position, _fullDuration);
            if (_position >= _delay)
            {
                _Apply(_position - _delay);
                _onUpdate?.Invoke();
            }
            if (_position >= _fullDuration)
            {
                Kill();
                _onComplete?.Invoke();
            }
        }

        internal abstract void _Apply(float t);
    }

    public sealed class Tweener : Tween
    {
        private readonly Func<float> _getter;
        private readonly Action<float> _setter;
        private readonly float _end, _length;
        private float _start;
        private bool _started;

        internal Tweener(Func<float> getter, Action<float> setter, float end, float duration)
        {
            _getter = getter;
            _setter = setter;
            _end = end;
            _length = duration;
        }

        internal override float _duration => _length;

        internal override void _Apply(float t)
        {
            if (!_started)
            {
                _started = true;
                _start = _getter();
            }
            _setter(_start + (_end - _start) * DOTween._Ease(_ease, _length > 0f ? Math.Min(1f, t / _length) : 1f));
        }
    }

    /// <summary>A timeline of tweens (linear time; its own ease is not applied).</summary>
    public sealed class Sequence : Tween
    {
        private readonly List<(float at, Tween tween)> _items = new List<(float, Tween)>();
        private float _length;

        internal override float _duration => _length;

        public Sequence Append(Tween t) => Insert(_length, t);

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween._active.Remove(t);
            _items.Add((atPosition, t));
            _length = Math.Max(_length, atPosition + t._fullDuration);
            return this;
        }

        public Sequence PrependInterval(float interval)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                _items[i] = (_items[i].at + interval, _items[i].tween);
            }
            _length += interval;
            return this;
        }

        internal override void _Apply(float t)
        {
            foreach (var (at, tween) in _items.ToArray())
            {
                if (t >= at)
                {
                    // At the sequence's end every tween ends too, whatever the float rounding.
                    tween._Goto(t >= _length ? float.MaxValue : t - at);
                }
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> _active = new List<Tween>();
        private static GameObject _updater;

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration) => _Add(new Tweener(getter, setter, endValue, duration));

        public static Sequence Sequence() => _Add(new Sequence());

        private static T _Add<T>(T t) where T : Tween
        {
            if (_updater == null)
            {
                _updater = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(_updater);
                _updater.AddComponent<TweenUpdater>();
            }
            _active.Add(t);
            return t;
        }

        internal static void _Step(float dt)
        {
            foreach (Tween t in _active.ToArray())
            {
                t._Goto(t._position + dt);
            }
        }

        internal static float _Ease(Ease ease, float p)
        {
            switch (ease)
            {
                case Ease.Linear: return p;
                case Ease.OutQuad: return p * (2f - p);
                case Ease.InOutQuad: return p < 0.5f ? 2f * p * p : 1f - (2f - 2f * p) * (2f - 2f * p) / 2f;
                case Ease.InBack: return 2.70158f * p * p * p - 1.70158f * p * p;
                case Ease.OutExpo: return p >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * p);
                default: return p <= 0f || p >= 1f ? p : (float)(Math.Pow(2, -10 * p) * Math.Sin((p * 10 - 0.75) * 2 * Math.PI / 3) + 1);
            }
        }
    }

    internal class TweenUpdater : MonoBehaviour
    {
        private void Update() => DOTween._Step(Time.deltaTime);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t._delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t._ease = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t._onComplete = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t._onUpdate = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScaleX(this Transform t, float endValue, float duration) =>
            DOTween.To(() => t.localScale.x, x => t.localScale = new Vector3(x, t.localScale.y, t.localScale.z), endValue, duration);

        public static Tweener DOScaleY(this Transform t, float endValue, float duration) =>
            DOTween.To(() => t.localScale.y, y => t.localScale = new Vector3(t.localScale.x, y, t.localScale.z), endValue, duration);

        /// <summary>LocalAxisAdd adds endValue to the euler angles at the start; Fast turns to endValue.</summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 from = default;
            Vector3 by = default;
            return DOTween.To(() =>
            {
                // In Fast mode the turn is the plain difference of the euler angles, so going from
                // 350 to 10 degrees turns back 340 degrees. DOTween's Fast mode takes the shortest
                // way instead.
                from = t.localRotation.eulerAngles;
                by = mode == RotateMode.LocalAxisAdd ? endValue : endValue - from;
                return 0f;
            }, p =>
            {
                Vector3 e = from + by * p;
                // Writes localRotation, whereas DOTween's DORotate tweens the world rotation and
                // DOLocalRotate is its local form.
                t.localRotation = Quaternion.Euler(e.x, e.y, e.z);
            }, 1f, duration);
        }
    }
}
