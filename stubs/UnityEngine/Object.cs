// Stand-in for the Unity engine: Object, GameObject, Component, MonoBehaviour and Transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object (or none) counts as false.
        public static implicit operator bool (Object obj)
        {
            return (object)obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Copies a GameObject with its components' field values and its children, named
        /// "name(Clone)" and placed in the scene at the given position.
        /// </summary>
        public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied here and the rotation argument is ignored; Unity
            // also clones components and applies the rotation.
            GameObject copy = ((GameObject)(Object)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return (T)(Object)copy;
        }

        /// <summary>
        /// Marks the object; it leaves the scene at the end of the frame.
        /// </summary>
        public static void Destroy (Object obj)
        {
            // Unlike Unity, which can destroy a component, anything but a GameObject fails this
            // cast.
            Engine.destroyQueue.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool isStatic;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject (string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive (bool value)
        {
            // Only the flag changes; Unity also calls OnEnable or OnDisable.
            active = value;
        }

        public T AddComponent<T> () where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T> ()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Itself first, then the children depth first, inactive ones included.
        /// </summary>
        public T GetComponentInChildren<T> ()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
            {
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        public T GetComponentInParent<T> ()
        {
            T found = GetComponent<T>();
            if (found == null && transform.parent != null)
            {
                found = transform.parent.gameObject.GetComponentInParent<T>();
            }
            return found;
        }

        public static GameObject Find (string name)
        {
            // Matches the name only; Unity's Find also accepts a path with slashes.
            return Engine.SceneObjects().FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag (string tag)
        {
            return Engine.SceneObjects().FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        internal GameObject Copy (Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.isStatic = isStatic;
            copy.active = active;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (Component component in components.Where(c => c != transform))
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T> ()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T> ()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T GetComponentInParent<T> ()
        {
            return gameObject.GetComponentInParent<T>();
        }

        internal virtual Component CopyTo (GameObject owner)
        {
            // A shallow field copy: references still point at the original's objects, whereas
            // Unity redirects references into the cloned hierarchy.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>
    /// The engine calls a behaviour's private Start once before its first Update, and Update every
    /// frame while its object is active in the hierarchy.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component CopyTo (GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        /// <summary>
        /// Setting the parent keeps the world position; a child then moves with its parent.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(gameObject);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else
                {
                    Engine.roots.Add(gameObject);
                }
                position = world;
            }
        }

        public Vector3 position
        {
            // Adds the parent's position only; Unity also applies the parent's rotation and scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild (int index)
        {
            return children[index];
        }

        /// <summary>
        /// A direct child by name, inactive ones too; null when there is none.
        /// </summary>
        public Transform FindChild (string name)
        {
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }

        /// <summary>
        /// Rotates a direction by the Euler angles: around z, then x, then y, in degrees.
        /// </summary>
        public Vector3 TransformDirection (Vector3 direction)
        {
            // Uses this transform's own angles only; Unity uses the world rotation, parents
            // included.
            float rad = (float)System.Math.PI / 180f;
            float sz = (float)System.Math.Sin(eulerAngles.z * rad), cz = (float)System.Math.Cos(eulerAngles.z * rad);
            float sx = (float)System.Math.Sin(eulerAngles.x * rad), cx = (float)System.Math.Cos(eulerAngles.x * rad);
            float sy = (float)System.Math.Sin(eulerAngles.y * rad), cy = (float)System.Math.Cos(eulerAngles.y * rad);
            Vector3 v = new Vector3(direction.x * cz - direction.y * sz, direction.x * sz + direction.y * cz, direction.z);
            v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
            return new Vector3(v.x * cy + v.z * sy, v.y, -v.x * sy + v.z * cy);
        }
    }
}
