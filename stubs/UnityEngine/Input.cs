// Stands in for the Unity engine: keys, the frame's length and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        A, D, S, W, F, G, H, J, K, L, Return, UpArrow, DownArrow, LeftArrow, RightArrow
    }

    // The host sets the keys for each frame.
    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // True only in the frame in which the key went down.
        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return 1f / 60; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        // Nothing is drawn here.
        public static void DrawRay(Vector3 start, Vector3 direction, Color color, float duration)
        {
        }
    }
}
