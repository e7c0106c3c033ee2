// Stands in for Unity's Resources: loads a prefab kept as text under Resources beside the build,
// a line "child/path: Type Type" for each of its objects (the root's path is empty).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class Resources {
        private static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        public static Object Load(string path, Type type) {
            GameObject prefab;
            if (loaded.TryGetValue(path, out prefab)) {
                return prefab;
            }
            prefab = new GameObject(Path.GetFileName(path), true);
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"))) {
                string[] parts = line.Split(':');
                GameObject target = prefab;
                if (parts[0] != "") {
                    int slash = parts[0].LastIndexOf('/');
                    target = new GameObject(parts[0].Substring(slash + 1), true);
                    target.transform.SetParent(slash < 0 ? prefab.transform : prefab.transform.Find(parts[0].Substring(0, slash)));
                }
                foreach (string typeName in parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
                    target.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).First(t => t != null));
                }
            }
            return loaded[path] = prefab;
        }
    }
}
