// Stand-in for the Unity engine (UnityEngine): Transform. Position, scale and euler rotation with a
// parent; world position = parent's world position + local position scaled by the parent's scale
// (rotation is not applied). Re-parenting keeps the world position only, not scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Transform : Component, IEnumerable
    {
        private readonly List<Transform> _children = new List<Transform>();
        private Transform _parent;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent { get => _parent; set => SetParent(value); }

        public Vector3 position
        {
            get => _parent is null ? localPosition : _parent.TransformPoint(localPosition);
            set
            {
                if (_parent is null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 d = value - _parent.position, s = _parent._LossyScale();
                localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
            }
        }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 world = position;
            _parent?._children.Remove(this);
            _parent = p;
            p?._children.Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = _LossyScale();
            return position + new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
        }

        /// <summary>Enumerates a snapshot of the children.</summary>
        public IEnumerator GetEnumerator() => _children.ToArray().GetEnumerator();

        private Vector3 _LossyScale()
        {
            Vector3 s = localScale, p = _parent is null ? Vector3.one : _parent._LossyScale();
            return new Vector3(s.x * p.x, s.y * p.y, s.z * p.z);
        }
    }
}
