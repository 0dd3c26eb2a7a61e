// Stand-in for the Unity engine (UnityEngine): Camera (orthographic), Material (keeps the values set
// on it), Renderer, SpriteRenderer and ParticleSystem (no drawing; a system plays for 1 s).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 p = transform.position;
            // Ignores the camera's rotation and uses the aspect field instead of the screen's,
            // unlike Unity.
            return new Vector3(p.x + (v.x - 0.5f) * 2f * orthographicSize * aspect, p.y + (v.y - 0.5f) * 2f * orthographicSize, p.z + v.z);
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();
        private readonly Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();

        public void SetFloat(string name, float value) => _floats[name] = value;
        public float GetFloat(string name) => _floats.GetValueOrDefault(name);
        public void SetTextureOffset(string name, Vector2 value) => _offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => _offsets.GetValueOrDefault(name);
    }

    public class Renderer : Component
    {
        private Material _material;

        public int sortingOrder;
        public string sortingLayerName = "Default";

        /// <summary>The renderer's own material, made on first read (and again after it is destroyed).</summary>
        public Material material => _material == null ? _material = new Material() : _material;

        /// <summary>
        /// A copy starts with a new empty material, so values set on the original's material are
        /// not carried over as they are in Unity.
        /// </summary>
        internal override void _OnClone() => _material = null;
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        private const float _DURATION = 1f;

        public float time;
        public bool isPlaying { get; private set; }

        public void Play(bool withChildren = true)
        {
            foreach (var p in _Systems(withChildren))
            {
                if (!p.isPlaying)
                {
                    p.time = 0f;
                    p.isPlaying = true;
                }
            }
        }

        public void Stop(bool withChildren = true)
        {
            foreach (var p in _Systems(withChildren))
            {
                p.isPlaying = false;
            }
        }

        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (var p in _Systems(withChildren))
            {
                p._Run(restart ? t - p.time : t);
            }
        }

        // Plays on awake, like the engine's default.
        private void Awake() => Play(false);

        private void Update()
        {
            if (isPlaying)
            {
                _Run(Time.deltaTime);
            }
        }

        private void _Run(float t)
        {
            time += t;
            if (time >= _DURATION)
            {
                isPlaying = false;
            }
        }

        private ParticleSystem[] _Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
    }
}
