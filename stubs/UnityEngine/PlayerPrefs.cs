// Stands in for Unity's PlayerPrefs: the saved settings, held in memory.
using System.Collections.Generic;

namespace UnityEngine {
    public static class PlayerPrefs {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) {
            return values.ContainsKey(key);
        }

        public static string GetString(string key) {
            object value;
            return values.TryGetValue(key, out value) ? value as string ?? "" : "";
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue) {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            values[key] = value;
        }

        public static void DeleteKey(string key) {
            values.Remove(key);
        }
    }
}
