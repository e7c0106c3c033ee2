// Stands in for Unity's Input: the phone's keys, which the host presses for one frame.
using System.Collections.Generic;

namespace UnityEngine {
    public static class Input {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) {
            return keysDown.Contains(key);
        }

        public static void PressKey(KeyCode key) {
            keysDown.Add(key);
        }
    }

    public enum KeyCode {
        Escape
    }
}
