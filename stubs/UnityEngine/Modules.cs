/*
 * Stand-in for Unity's modules that the game names: UnityEngine.UI (Text, Slider),
 * UnityEngine.Audio (AudioMixer), UnityEngine.Analytics (Analytics.CustomEvent, printed with its
 * parameters), UnityEngine.EventSystems (EventSystem and the input modules) and
 * UnityEngine.SceneManagement (SceneManager, where scene loading lives).
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using StandIn;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public int fontSize;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>
        /// Returns true for any name; Unity returns false for a parameter the mixer does not
        /// expose.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Player.Print("[analytics] " + customEventName + " "
                + string.Join(", ", eventData.Select(p => p.Key + "=" + System.Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }

    public class StandaloneInputModule : MonoBehaviour
    {
        public bool forceModuleActive;
    }

    public class TouchInputModule : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static int loaded;

        public static Scene GetActiveScene() { return new Scene { name = Scenes.Names[loaded] }; }

        public static void LoadScene(int sceneBuildIndex) { Player.LoadLevel(sceneBuildIndex); }

        /// <summary>
        /// An unknown name gives -1, so nothing loads, where Unity logs an error.
        /// </summary>
        public static void LoadScene(string sceneName) { LoadScene(System.Array.IndexOf(Scenes.Names, sceneName)); }
    }
}
