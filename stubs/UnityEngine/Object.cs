// A stand-in for the Unity engine: objects, components and the scene they live in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;
        public HideFlags hideFlags;
        internal bool dead;

        // A destroyed object counts as null, as the engine's own objects do.
        public static implicit operator bool(Object o) => o is not null && !o.dead;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a ? a : null, b ? b : null);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Destruction takes effect at once here, whereas Unity waits until the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(Object o) {
            o.dead = true;
            if (o is GameObject g) {
                Engine.objects.Remove(g);
                g.components.ForEach(c => c.dead = true);
            }
        }

        /// <summary>
        /// Only a GameObject works here; Unity also accepts a component and then keeps its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;

        public static GameObject Instantiate(GameObject original) {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = original.transform.position;
            foreach (var c in original.components) {
                // References are copied as they stand, whereas Unity points references inside the
                // copied object at the clone's own parts.
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                copy.started = false;
                clone.components.Add(copy);
            }
            clone.components.ForEach(c => Engine.Send(c, "Awake"));
            return clone;
        }
    }

    public class GameObject : Object {
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name) {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type) {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Send(c, "Awake");
            return c;
        }
    }

    public class Transform {
        public Vector3 position;
    }

    public class Component : Object {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class RequireComponent : Attribute {
        public Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    public class ExecuteInEditMode : Attribute { }

    public class SerializeField : Attribute { }
}
