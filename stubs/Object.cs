// A stand-in for the Unity engine: the base of every engine object, with Destroy and Instantiate.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Takes the object out of its parent at once.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject game_object)
            {
                game_object.transform.SetParent(null);
            }
        }

        /// <summary>
        /// Clones the object with its children and their components, points every field of a clone
        /// that referred to an object inside the original at that object's clone, and parents the
        /// clone under the given Transform.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
            GameObject copy = original.Copy(clones);
            foreach (Object clone in clones.Values)
            {
                for (System.Type type = clone.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(clone) is Object referred && clones.TryGetValue(referred, out Object referred_clone))
                        {
                            field.SetValue(clone, referred_clone);
                        }
                    }
                }
            }
            copy.transform.SetParent(parent);
            return copy;
        }

        internal Object Shallow_Copy()
        {
            return (Object)MemberwiseClone();
        }
    }
}
