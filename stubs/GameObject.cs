// Stand-in for the Unity engine (UnityEngine): GameObject, a named, activatable holder of components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> _comps = new List<Component>();
        internal bool _inScene, _keep, _dying;

        public int layer;
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>A template (inScene false) gets no messages.</summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { _go = this };
            _comps.Add(transform);
            _inScene = inScene;
            if (inScene)
            {
                Engine._scene.Add(this);
            }
        }

        internal bool _activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject._activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (_inScene)
            {
                _AwakeTree();
            }
        }

        public T AddComponent<T>() where T : Component => (T)_Add(typeof(T));

        public T GetComponent<T>()
        {
            foreach (var c in _comps)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }

        /// <summary>
        /// Matches the name exactly. Unlike Unity, a name containing '/' is not read as a path
        /// through the hierarchy, so "Parent/Child" finds nothing unless an object has that literal
        /// name.
        /// </summary>
        public static GameObject Find(string name) => Engine._scene.FirstOrDefault(g => g.name == name && g._activeInHierarchy);

        internal Component _Add(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c._go = this;
            _comps.Add(c);
            if (_inScene && _activeInHierarchy)
            {
                Engine._Awake(c);
            }
            return c;
        }

        internal void _AwakeTree()
        {
            if (!_activeInHierarchy)
            {
                return;
            }
            foreach (var c in _comps.ToArray())
            {
                Engine._Awake(c);
            }
            foreach (Transform child in transform)
            {
                child.gameObject._AwakeTree();
            }
        }

        internal List<GameObject> _Subtree()
        {
            var list = new List<GameObject> { this };
            foreach (Transform child in transform)
            {
                list.AddRange(child.gameObject._Subtree());
            }
            return list;
        }

        internal void _Collect<T>(List<T> list)
        {
            if (_activeInHierarchy)
            {
                list.AddRange(_comps.OfType<T>());
                foreach (Transform child in transform)
                {
                    child.gameObject._Collect(list);
                }
            }
        }
    }
}
