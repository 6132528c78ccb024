// Stand-in for the Unity engine: box colliders and the raycast, rigidbodies, renderers and audio.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A box of the given size, centred on its object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest box collider of an active object that the ray enters within maxDistance. A
        /// box that holds the origin is not hit, as in Unity.
        /// </summary>
        public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            Vector3 d = direction * (1f / length);
            float nearest = maxDistance;
            foreach (GameObject obj in Engine.SceneObjects())
            {
                Collider collider = obj.GetComponent<Collider>();
                if (collider == null || !obj.activeInHierarchy)
                {
                    continue;
                }
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
                float[] c = { obj.transform.position.x, obj.transform.position.y, obj.transform.position.z };
                float[] half = { collider.size.x / 2, collider.size.y / 2, collider.size.z / 2 };
                for (int axis = 0; axis < 3; axis++)
                {
                    float t1 = (c[axis] - half[axis] - o[axis]) / dir[axis], t2 = (c[axis] + half[axis] - o[axis]) / dir[axis];
                    if (dir[axis] == 0)
                    {
                        // Parallel to this pair of faces: the ray is always between them or never.
                        t1 = Math.Abs(o[axis] - c[axis]) <= half[axis] ? float.NegativeInfinity : float.PositiveInfinity;
                        t2 = float.PositiveInfinity;
                    }
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter <= exit && enter >= 0 && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo.point = origin + d * enter;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play ()
        {
            isPlaying = true;
        }
    }
}
