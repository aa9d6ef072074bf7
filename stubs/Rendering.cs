// Stand-in for Unity's render, animation, audio and UI state (UnityEngine, UnityEngine.UI): the
// values are kept as the scripts set them; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Color color { get; set; } = new Color(1, 1, 1);
        public void SetFloat(string name, float value) => floats[name] = value;
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
        public float fieldOfView { get; set; } = 60f;
    }

    public static class RenderSettings
    {
        public static Color fogColor { get; set; }
        public static Material skybox { get; set; } = new Material();
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// Any name is stored, unlike Unity, which warns about a parameter the controller lacks.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>How many times it was played.</summary>
        internal int plays;
        public void Play() => plays++;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = new Color(0, 0, 0);
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        /// <summary>Kept within 0..1, as Unity clamps it.</summary>
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
