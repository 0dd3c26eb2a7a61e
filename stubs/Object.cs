// Stand-in for the Unity engine (UnityEngine): Object, Component and MonoBehaviour, with
// destroyed-means-null comparison, Destroy, DontDestroyOnLoad, FindObjectOfType and Instantiate.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool _destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a._destroyed, bn = b is null || b._destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object o) => (o == null || o is Object) && this == (Object)o;

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Immediate: OnDestroy of each awoken component, children too; the object leaves the scene.</summary>
        public static void Destroy(Object o)
        {
            if (o is null || o._destroyed)
            {
                return;
            }
            if (o is GameObject g)
            {
                if (g._dying)
                {
                    return;
                }
                var all = g._Subtree();
                all.ForEach(x => x._dying = true);
                foreach (var c in all.SelectMany(x => x._comps.ToArray()).Where(c => c._awoken))
                {
                    Engine._Call(c, "OnDestroy");
                }
                g.transform.SetParent(null);
                foreach (var x in all)
                {
                    x._destroyed = true;
                    x._comps.ForEach(c => c._destroyed = true);
                    Engine._scene.Remove(x);
                }
            }
            else if (o is Component c)
            {
                // Unity also refuses to destroy a Transform but logs an error; this stub returns
                // silently.
                if (c is Transform)
                {
                    return;
                }
                if (c._awoken)
                {
                    Engine._Call(c, "OnDestroy");
                }
                c._destroyed = true;
                c._go._comps.Remove(c);
            }
            else
            {
                o._destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object o)
        {
            // Marks the whole root as kept even when given a child, whereas Unity warns that only
            // root objects are accepted.
            var t = (o as GameObject ?? ((Component)o).gameObject).transform;
            while (t.parent is not null)
            {
                t = t.parent;
            }
            t.gameObject._keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var g in Engine._scene)
            {
                if (g._activeInHierarchy)
                {
                    foreach (var c in g._comps)
                    {
                        if (c is T t)
                        {
                            return t;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>Deep copy of a GameObject's hierarchy into the scene, then Awake on the copy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only GameObjects are accepted: a component or other Object fails this cast. Unity
            // instead copies a component's whole object and returns the copied component.
            var g = _Clone((GameObject)(Object)original, null);
            foreach (var x in g._Subtree())
            {
                x._inScene = true;
                Engine._scene.Add(x);
            }
            g._AwakeTree();
            return (T)(Object)g;
        }

        private static GameObject _Clone(GameObject o, Transform parent)
        {
            // The copy keeps the original's name, whereas Unity appends "(Clone)".
            var g = new GameObject(o.name, false) { layer = o.layer, activeSelf = o.activeSelf };
            var t = g.transform;
            t.SetParent(parent);
            t.localPosition = o.transform.localPosition;
            t.localScale = o.transform.localScale;
            t.localRotation = o.transform.localRotation;
            foreach (var c in o._comps.Where(c => c is not Transform))
            {
                // A shallow copy, so list fields stay shared with the original, whereas Unity
                // copies them.
                var n = (Component)((Object)c).MemberwiseClone();
                n._go = g;
                n._awoken = n._started = false;
                n._OnClone();
                g._comps.Add(n);
            }
            foreach (Transform child in o.transform)
            {
                _Clone(child.gameObject, t);
            }
            return g;
        }
    }

    public class Component : Object
    {
        internal GameObject _go;
        internal bool _awoken, _started;

        public GameObject gameObject => _go;
        public Transform transform => _go.transform;
        public override string name { get => _go.name; set => _go.name = value; }

        public T GetComponent<T>() => _go.GetComponent<T>();
        public T[] GetComponents<T>() => _go._comps.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>Self and descendants on active objects, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            _go._Collect(list);
            return list.ToArray();
        }

        internal virtual void _OnClone()
        {
        }
    }

    public class MonoBehaviour : Component
    {
    }
}
