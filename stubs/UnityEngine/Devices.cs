// Stand-in for the Unity engine's device and platform services (Input, Application, Screen,
// SystemInfo, PlayerPrefs, Debug, LayerMask, ScreenCapture): not the engine. The host's part sets
// what a device would report; what the game asks of the device (URLs opened, quit) is kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public enum DeviceOrientation { Unknown, LandscapeLeft, LandscapeRight }

    public enum RuntimePlatform { WindowsEditor, IPhonePlayer, Android }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static DeviceOrientation deviceOrientation { get; set; }

        /// <summary>Host's part: the key goes down in the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        internal static void Reset()
        {
            keysDown.Clear();
            mousePosition = Vector3.zero;
            deviceOrientation = DeviceOrientation.Unknown;
        }
    }

    public static class Application
    {
        public static readonly List<string> openedUrls = new List<string>();

        public static RuntimePlatform platform { get; set; }

        public static NetworkReachability internetReachability { get; set; }

        public static string identifier { get; set; }

        public static bool quitRequested { get; private set; }

        static Application()
        {
            Reset();
        }

        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
        }

        public static void Quit()
        {
            quitRequested = true;
        }

        internal static void Reset()
        {
            openedUrls.Clear();
            platform = RuntimePlatform.WindowsEditor;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            identifier = "com.company.game";
            quitRequested = false;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;

        public static int height { get; set; } = 1080;
    }

    public static class SystemInfo
    {
        public static int systemMemorySize { get; set; } = 4096;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public struct LayerMask
    {
        // The engine's built-in layers, then the project's own.
        private static readonly string[] layerNames =
            { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "PlayerBlock", "SpecialObject" };

        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(layerNames, layerName);
        }
    }

    public class Texture2D : Object
    {
        public readonly int width;

        public readonly int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class ScreenCapture
    {
        /// <summary>No renderer here: a blank texture of the screen's size.</summary>
        public static Texture2D CaptureScreenshotAsTexture()
        {
            return new Texture2D(Screen.width, Screen.height);
        }
    }
}
