// Stand-in for the Unity engine's UI components, UnityEvent, Assertions and SceneManager: they hold
// what a script sets, for the host to print; nothing is drawn.
using System;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;

        public float fillAmount { get; set; } = 1.0f;
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }

        public Color color { get; set; } = Color.white;
    }

    public class CanvasScaler : MonoBehaviour
    {
        public Vector2 referenceResolution { get; set; }

        public float matchWidthOrHeight { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;

        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>
    /// The scripts import this namespace and call nothing in it.
    /// </summary>
    public static class Assert
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Destroys every root object not kept with DontDestroyOnLoad, then builds the scene.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject root in GameObject.all.FindAll(x => x.transform.parent is null && !x.keptOnLoad))
            {
                Object.Destroy(root);
            }

            Debug.Log("Scene loaded: " + sceneName);
            PlayerLoop.sceneBuilders[sceneName]();
        }
    }
}
