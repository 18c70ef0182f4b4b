// A stand-in for the Unity engine: an object's place on the screen and its children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;

        /// <summary>
        /// Walks a copy of the children, so that a child can be destroyed inside the loop.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }

        public Transform Find(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }

        public void SetParent(Transform new_parent)
        {
            parent?.children.Remove(this);
            parent = new_parent;
            parent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float y;
    }
}
