// Stand-in for the Unity engine: UnityEngine.UI's Text and Button, and the click event.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public class Button : Component
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction ();

    /// <summary>
    /// Unlike Unity's UnityEvent, this one has no RemoveListener.
    /// </summary>
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener (UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke ()
        {
            foreach (UnityAction call in listeners)
            {
                call();
            }
        }
    }
}
