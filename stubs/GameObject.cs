// A stand-in for the Unity engine: an object on the screen, holding its components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Copies this object, its components and its children, recording each clone under its
        /// original. Fields are repointed by Instantiate once everything is copied.
        /// </summary>
        internal GameObject Copy(Dictionary<Object, Object> clones)
        {
            GameObject copy = (GameObject)Shallow_Copy();
            clones[this] = copy;
            copy.components = new List<Component>();
            foreach (Component component in components)
            {
                Component component_copy = (Component)component.Shallow_Copy();
                clones[component] = component_copy;
                copy.components.Add(component_copy);
            }
            Transform transform_copy = (Transform)clones[transform];
            transform_copy.children = new List<Transform>();
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(clones);
                transform_copy.children.Add((Transform)clones[child]);
            }
            return copy;
        }
    }
}
