// Stands in for Unity's GameObject: a node of the scene with its components, children and active state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    /// <summary>
    /// Holds a node's components with its Transform first, derives activeInHierarchy from the
    /// parents, and registers every non-asset object with Engine for look-ups and frames.
    /// </summary>
    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        private readonly bool asset;

        public GameObject(string name) : this(name, false) {
        }

        internal GameObject(string name, bool asset) {
            this.name = name;
            this.asset = asset;
            AddComponent<Transform>();
            if (!asset) {
                Engine.objects.Add(this);
            }
        }

        public Transform transform {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject {
            get { return this; }
        }

        /// <summary>
        /// Starts null here; in Unity an untagged object's tag is "Untagged".
        /// </summary>
        public string tag { get; set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy {
            get { return activeSelf && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) {
            activeSelf = value;
            Refresh();
        }

        internal void Refresh() {
            foreach (Behaviour behaviour in GetComponentsInChildren<Behaviour>(true)) {
                behaviour.Refresh();
            }
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type) {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            (component as Behaviour)?.Refresh();
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
            return transform.Tree().Where(t => includeInactive || t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components).OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value) {
            foreach (Behaviour behaviour in components.OfType<Behaviour>().ToArray()) {
                behaviour.Call(methodName, value);
            }
        }

        public static GameObject Find(string name) {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        /// <summary>
        /// Any string is compared here; Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        internal GameObject Copy(Transform parent) {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.components.AddRange(components.Skip(1).Select(c => c.CopyTo(copy)));
            copy.transform.position = transform.position;
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children) {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }
}
