/*
 * Stand-in for Unity's rendering, 2D physics, animation and audio components: Renderer,
 * SpriteRenderer, CanvasRenderer, Camera, Sprite, Texture2D, GUI with Event and EventType,
 * Collider2D, BoxCollider2D, Physics2D, Animator, AnimationClip, AudioSource and AudioClip. Nothing
 * is drawn or played: what a person would see is listed by Player.Look, and sounds started and
 * stopped are printed.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1f;

        public void SetAlpha(float value) { alpha = value; }

        public float GetAlpha() { return alpha; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { RGB24, RGBA32 }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }

        public void Apply() { }
    }

    public static class GUI
    {
        internal static readonly List<string> draws = new List<string>();

        public static Color color = Color.white;

        public static void DrawTexture(Rect position, Texture image)
        {
            draws.Add(string.Format(CultureInfo.InvariantCulture, "GUI texture {0}x{1} alpha {2:0.00}", position.width, position.height, color.a));
        }
    }

    public enum EventType { Layout, Repaint }

    public class Event
    {
        public static readonly Event current = new Event();

        public EventType type;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>
        /// Any active camera is returned here, whereas Unity's main is the first enabled camera
        /// tagged MainCamera.
        /// </summary>
        public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }

        float Aspect { get { return rect.width * Screen.width / (rect.height * Screen.height); } }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float vx = (screen.x / Screen.width - rect.x) / rect.width;
            float vy = (screen.y / Screen.height - rect.y) / rect.height;
            var at = transform.position;
            // The input z and the camera's rotation are ignored and z comes out 0, whereas Unity
            // places the point at the input's distance in front of the camera.
            return new Vector3(at.x + (vx - 0.5f) * 2 * orthographicSize * Aspect, at.y + (vy - 0.5f) * 2 * orthographicSize, 0);
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            var at = transform.position;
            float vx = (world.x - at.x) / (2 * orthographicSize * Aspect) + 0.5f;
            float vy = (world.y - at.y) / (2 * orthographicSize) + 0.5f;
            return new Vector3((vx * rect.width + rect.x) * Screen.width, (vy * rect.height + rect.y) * Screen.height, 0);
        }
    }

    public class Collider2D : Behaviour
    {
        internal virtual bool Contains(Vector2 point) { return false; }
        internal Vector3 center { get { return transform.position; } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override bool Contains(Vector2 point)
        {
            var at = transform.position;
            var scale = transform.localScale;
            return System.Math.Abs(point.x - at.x) <= size.x * System.Math.Abs(scale.x) / 2
                && System.Math.Abs(point.y - at.y) <= size.y * System.Math.Abs(scale.y) / 2;
        }
    }

    public static class Physics2D
    {
        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            return Colliders().Where(c => c.Contains(point)).OrderBy(c => c.transform.position.z).ToArray();
        }

        internal static IEnumerable<Collider2D> Colliders()
        {
            return Player.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled);
        }
    }

    public struct AnimatorTransitionInfo
    {
        public int nameHash;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { Player.Print("[animator] " + this.name + " " + name); }

        public void Play(int stateNameHash, int layer, float normalizedTime) { }

        /// <summary>
        /// Always the default info with nameHash 0, unlike Unity, which reports the layer's current
        /// transition.
        /// </summary>
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        /// <summary>
        /// Stays true until Stop, even after a clip would have ended, whereas Unity clears it when
        /// a non-looping clip finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Player.Print(string.Format(CultureInfo.InvariantCulture, "[sound] play {0} volume {1:0.##}{2}", clip.name, volume, loop ? " loop" : ""));
        }

        public void Stop()
        {
            if (isPlaying) Player.Print("[sound] stop " + clip.name);
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            Player.Print(string.Format(CultureInfo.InvariantCulture, "[sound] play {0} volume {1:0.##}", oneShot.name, volume * volumeScale));
        }
    }
}
