// Stands in for Unity's Transform: where an object is and faces, and its parent and children.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Transform : Component {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position { get; set; }

        public Vector3 forward { get; set; } = new Vector3(0, 0, 1);

        public void SetParent(Transform newParent) {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }

        public Transform Find(string path) {
            Transform found = this;
            foreach (string part in path.Split('/')) {
                found = found?.children.FirstOrDefault(c => c.name == part);
            }
            return found;
        }

        public Transform FindChild(string path) {
            return Find(path);
        }

        internal IEnumerable<Transform> Tree() {
            return new[] { this }.Concat(children.ToArray().SelectMany(c => c.Tree()));
        }
    }
}
