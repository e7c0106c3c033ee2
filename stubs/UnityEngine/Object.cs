// Stands in for Unity's UnityEngine.Object: the engine's objects, their copies and look-ups.
using System.Linq;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original) {
            GameObject copy = original.Copy(null);
            copy.name = original.name + "(Clone)";
            copy.Refresh();
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Component {
            return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }
}
