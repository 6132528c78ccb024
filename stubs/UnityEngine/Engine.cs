// Stand-in for the Unity engine: the scene and the frame loop that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// The scene's top-level objects. An object left out of it, with its children, is a
        /// prefab: outside the scene until instantiated.
        /// </summary>
        public static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();

        /// <summary>
        /// Empties the scene, as loading another scene does.
        /// </summary>
        public static void Clear ()
        {
            roots.Clear();
            destroyQueue.Clear();
        }

        /// <summary>
        /// Every object in the scene, parents before their children.
        /// </summary>
        public static IEnumerable<GameObject> SceneObjects ()
        {
            return roots.ToList().SelectMany(Tree);
        }

        static IEnumerable<GameObject> Tree (GameObject root)
        {
            return new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));
        }

        /// <summary>
        /// Runs one frame: Start for behaviours that haven't started, then Update for every
        /// behaviour whose object is active in the hierarchy, then the destroys of the frame.
        /// </summary>
        public static void Frame (float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = SceneObjects().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.gameObject && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (GameObject gone in destroyQueue.ToList())
            {
                if (gone.transform.parent != null)
                {
                    gone.transform.parent.children.Remove(gone.transform);
                }
                roots.Remove(gone);
                foreach (GameObject part in Tree(gone))
                {
                    part.destroyed = true;
                }
            }
            destroyQueue.Clear();
        }

        // As in Unity, an exception thrown by a script is printed and the frame goes on.
        static void Call (MonoBehaviour behaviour, string message)
        {
            MethodInfo method = null;
            for (Type type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            }
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(behaviour.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }
    }
}
