using System.Collections.Generic;
using System.Linq;

// Stand-in for Unity's GameObject: its components, its place in the hierarchy and its activation,
// which sends Awake, OnEnable and OnDisable to its behaviours and to those of its children.
namespace UnityEngine {
    public class GameObject {
        public string name;

        readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// On an inactive object the new behaviour gets Awake and OnEnable once the object is activated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour) {
                behaviour.SetOn(true);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) {
                Notify(!was);
            }
        }

        void Notify(bool on) {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) {
                behaviour.SetOn(on);
            }
            foreach (var child in transform.children.ToList()) {
                if (child.gameObject.activeSelf) {
                    child.gameObject.Notify(on);
                }
            }
        }
    }
}
