// Stands in for Unity's engine: the uGUI text and button. Nothing is drawn; the player prints the
// texts that show and presses the button.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners)
                {
                    call();
                }
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The game names this namespace and uses nothing in it.</summary>
    internal class Unused
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The game names this namespace and uses nothing in it.</summary>
    internal class Unused
    {
    }
}
