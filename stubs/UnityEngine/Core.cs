// Stand-in of the Unity engine: preferences, logging, resources, input, the camera's raycast,
// renderers, sound and scene loading, as far as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    /// <summary>
    /// Integer preferences kept in a file, so that they survive a restart. The file is the one that
    /// the environment variable PLAYERPREFS_FILE names, else PlayerPrefs.txt in the user's data folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string loadedFrom;

        static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (!string.IsNullOrEmpty(path)) return path;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", "PlayerPrefs.txt");
            }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                string path = FilePath;
                if (path != loadedFrom)
                {
                    values = new Dictionary<string, int>();
                    loadedFrom = path;
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int eq = line.LastIndexOf('=');
                            if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) values[line.Substring(0, eq)] = v;
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out int v) ? v : 0; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(loadedFrom, lines);
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Reachable unless set otherwise, or unless the environment variable NO_INTERNET is 1.</summary>
        public static NetworkReachability internetReachability { get; set; } =
            Environment.GetEnvironmentVariable("NO_INTERNET") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static class Resources
    {
        /// <summary>Loads from the Resources folder beside the program: a font file comes back as a Font; a missing name gives null.</summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(folder)) return null;
            foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext == ".ttf" || ext == ".otf") return new Font { name = Path.GetFileNameWithoutExtension(file) };
            }
            return null;
        }
    }

    public static class Input
    {
        /// <summary>True during the frame in which the start taps the board.</summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.TappedObject != null; }

        public static Vector3 mousePosition { get { return new Vector3(); } }
    }

    public struct Ray { }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Hits the tapped object when it is active and has a collider.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            GameObject target = Engine.TappedObject;
            if (target == null || !target.activeInHierarchy || target.GetComponent<Collider>() == null) return false;
            hitInfo.transform = target.transform;
            return true;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
    }

    public class Collider : Component { }
    public class BoxCollider : Collider { }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public void Play() { }
    }

    public class Sprite : Object { }
    public class Font : Object { }
    public class Canvas : Behaviour { }
    public class CanvasGroup : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame the current scene goes and the scene registered under that index is built.</summary>
        public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(sceneBuildIndex); }
    }
}

namespace UnityEngine.Networking
{
    // Named by a using in the scripts, which call nothing in it.
    internal static class NamespaceOnly { }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    // Named by a using in the scripts, which call nothing in it.
    internal static class NamespaceOnly { }
}
