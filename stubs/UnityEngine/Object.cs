// Stands in for the Unity engine: the base of everything in a scene, and the objects that hold components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A missing object counts as false, as Physics2D.OverlapCircle's answer does in PlayerController.
        public static implicit operator bool(Object thing)
        {
            return thing != null;
        }

        // Copies a GameObject and its components into the scene, named as the original plus "(Clone)".
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.layer = source.layer;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                copy.Attach((Component)component.MemberwiseClone());
            }
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            return copy as T;
        }

        public static void Destroy(Object thing)
        {
            Engine.objects.Remove(thing as GameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        // A new object goes into the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            // A RectTransform takes the place of the plain Transform, as in a UI object.
            if (component is Transform place)
            {
                components.Remove(transform);
                transform = place;
            }
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, on each component that has it; false when none has.
        internal bool Send(string methodName, object value)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                received |= Engine.Call(component, methodName, value);
            }
            return received;
        }
    }
}
