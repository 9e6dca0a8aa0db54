// Stand-in for Unity's UI, SceneManagement and EventSystems namespaces (part of the engine, a host
// program not rebuilt here): the members that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() => listeners.ForEach(call => call());
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) => Engine.PendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public GameObject currentSelectedGameObject { get; private set; }

        /// <summary>
        /// A touch on the object's Button: none while its object is inactive, the Button disabled or
        /// not interactable; else the object is selected and the listeners are called in order.
        /// </summary>
        public void Click(GameObject target)
        {
            var button = target.GetComponent<Button>();
            if (button == null || !button.enabled || !button.interactable || !target.activeInHierarchy) return;
            currentSelectedGameObject = target;
            button.onClick.Invoke();
        }
    }
}
