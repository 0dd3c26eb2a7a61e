// Stand-in for the Unity engine (UnityEngine): the frame loop that the engine itself runs. Stand-in
// only: Engine.RunFrame() runs one frame for the host; PressKey/ReleaseKey queue keyboard and
// joystick input for the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> _scene = new List<GameObject>();

        private static readonly List<(KeyCode key, bool down)> _keys = new List<(KeyCode, bool)>();
        private static readonly Dictionary<(Type, string), MethodInfo> _messages = new Dictionary<(Type, string), MethodInfo>();

        public static void PressKey(KeyCode key) => _keys.Add((key, true));

        public static void ReleaseKey(KeyCode key) => _keys.Add((key, false));

        /// <summary>
        /// Start where due, FixedUpdate, Update, one OnGUI per queued keyboard event, then Time moves on
        /// by 0.02 s (scaled). Modifier keys and joystick buttons reach only Input.GetKeyDown/GetKeyUp.
        /// A component's exception is logged, and the other components still get the message.
        /// </summary>
        public static void RunFrame()
        {
            var gui = new List<Event>();
            foreach (var (key, down) in _keys)
            {
                if (key >= KeyCode.RightShift && key <= KeyCode.AltGr || key >= KeyCode.JoystickButton0)
                {
                    (down ? Input._down : Input._up).Add(key);
                }
                else
                {
                    gui.Add(new Event { keyCode = key, type = down ? EventType.KeyDown : EventType.KeyUp });
                }
            }
            _keys.Clear();

            _Send(null);
            _Send("FixedUpdate");
            _Send("Update");
            foreach (var e in gui)
            {
                Event.current = e;
                _Send("OnGUI");
            }
            Event.current = null;
            Input._down.Clear();
            Input._up.Clear();
            Time.time += Time.deltaTime;
        }

        internal static void _Awake(Component c)
        {
            if (!c._awoken && !c._destroyed)
            {
                c._awoken = true;
                _Call(c, "Awake");
            }
        }

        /// <summary>Calls the most derived parameterless instance method of that name, if any.</summary>
        internal static void _Call(Component c, string message)
        {
            Type type = c.GetType();
            if (!_messages.TryGetValue((type, message), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                {
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                _messages[(type, message)] = m;
            }
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static bool _Live(Component c) => !c._destroyed && c._awoken && c._go._activeInHierarchy;

        private static void _Send(string message)
        {
            foreach (var c in _scene.SelectMany(g => g._comps).ToArray())
            {
                if (!_Live(c))
                {
                    continue;
                }
                try
                {
                    if (!c._started)
                    {
                        c._started = true;
                        _Call(c, "Start");
                    }
                    if (message != null && _Live(c))
                    {
                        _Call(c, message);
                    }
                }
                catch (Exception e)
                {
                    // As the engine does: the exception is logged and the frame goes on.
                    Debug.Log(e);
                }
            }
        }
    }
}
