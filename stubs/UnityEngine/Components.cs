// Stand-in for the Unity engine: not Unity. Physics, camera, light, render, sound, animation and UI
// components as plain state; a sound that would play is printed.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1;
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public class MeshRenderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Returns the assigned material itself, unlike Unity, which copies a shared material on
        /// first access.
        /// </summary>
        public Material material { get; set; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        // A disabled source plays nothing.
        public void PlayOneShot(AudioClip clip)
        {
            if (enabled && gameObject.activeInHierarchy) Engine.Print("[sound] " + clip);
        }
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        /// <summary>
        /// Stores any name, unlike Unity, which warns and ignores a parameter the controller lacks.
        /// </summary>
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        // Kept within 0..1.
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0, 1); } }
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
