// A plain stand-in for the Unity engine: only what the scripts and the start use; it draws nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;

        public T GetComponent<T>() {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class Sprite
    {
    }

    public struct Color
    {
        /// <summary>
        /// Exactly (1, 1, 0) here; Unity's yellow is (1, 0.92, 0.016) with alpha.
        /// </summary>
        public static Color yellow = new Color(1, 1, 0);
        public float r, g, b;

        public Color(float r, float g, float b) {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        /// <summary>
        /// Starts false here, unlike Unity, where a new Button is interactable.
        /// </summary>
        public bool interactable;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text;
        public Color color;
    }
}
