// A plain stand-in for the Unity engine: the interface's texts and buttons.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Button : Component
    {
        /// <summary>
        /// The handler that a press calls; the player presses only buttons whose object is active.
        /// </summary>
        internal Action onClick;
    }
}
