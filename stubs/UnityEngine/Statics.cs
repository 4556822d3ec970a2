// Stand-in of the Unity engine, not the engine itself: the GUI, input, time, screen, application
// and stored values that the scripts of src/ use, with what a host needs to drive them.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;

        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public static UnityEngine.Vector3 zero = new UnityEngine.Vector3(0, 0, 0);

        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Only the identity rotation is used, so it holds nothing.
    /// </summary>
    public struct Quaternion
    {
        public static UnityEngine.Quaternion identity = new UnityEngine.Quaternion();
    }

    /// <summary>
    /// A move and a scale; with no rotation, that is all a matrix of TRS holds.
    /// </summary>
    public struct Matrix4x4
    {
        public UnityEngine.Vector3 position;

        public UnityEngine.Vector3 scale;

        public static UnityEngine.Matrix4x4 TRS(UnityEngine.Vector3 pos, UnityEngine.Quaternion q, UnityEngine.Vector3 s)
        {
            return new UnityEngine.Matrix4x4 { position = pos, scale = s };
        }
    }

    public struct Rect
    {
        public float x;

        public float y;

        public float width;

        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(UnityEngine.Vector2 point)
        {
            return (point.x >= this.x) && (point.x < (this.x + this.width)) && (point.y >= this.y) && (point.y < (this.y + this.height));
        }
    }

    public static class GUI
    {
        public static UnityEngine.Matrix4x4 matrix;

        /// <summary>
        /// What the last frame drew, a line each, with its rectangle on the screen.
        /// </summary>
        public static System.Collections.Generic.List<string> drawn = new System.Collections.Generic.List<string>();

        /// <summary>
        /// True in the frame of a click whose point, mapped back through the matrix, lies in the
        /// rectangle.
        /// </summary>
        public static bool Button(UnityEngine.Rect position, string text, UnityEngine.GUIStyle style)
        {
            UnityEngine.GUI.Draw("button", style, text, position);
            if (UnityEngine.Input.click == null)
            {
                return false;
            }
            UnityEngine.Vector2 click = UnityEngine.Input.click.Value;
            UnityEngine.Matrix4x4 m = UnityEngine.GUI.matrix;
            return position.Contains(new UnityEngine.Vector2((click.x - m.position.x) / m.scale.x, (click.y - m.position.y) / m.scale.y));
        }

        public static void Label(UnityEngine.Rect position, string text, UnityEngine.GUIStyle style)
        {
            UnityEngine.GUI.Draw("label", style, text, position);
        }

        public static void DrawTexture(UnityEngine.Rect position, UnityEngine.Texture image)
        {
            UnityEngine.GUI.Draw("texture", image, null, position);
        }

        private static void Draw(string kind, UnityEngine.Object what, string text, UnityEngine.Rect r)
        {
            UnityEngine.Matrix4x4 m = UnityEngine.GUI.matrix;
            string quoted = (text == null) ? "" : (" \"" + text + "\"");
            UnityEngine.GUI.drawn.Add(System.FormattableString.Invariant($"{kind} {((what == null) ? "none" : what.name)}{quoted} {(r.x * m.scale.x) + m.position.x},{(r.y * m.scale.y) + m.position.y} {r.width * m.scale.x}x{r.height * m.scale.y}"));
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        internal static UnityEngine.Vector2? click;

        internal static UnityEngine.KeyCode down;

        internal static UnityEngine.KeyCode up;

        public static bool GetKeyDown(UnityEngine.KeyCode key)
        {
            return key == UnityEngine.Input.down;
        }

        public static bool GetKeyUp(UnityEngine.KeyCode key)
        {
            return key == UnityEngine.Input.up;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Game time in seconds at the start of the frame; it runs at timeScale.
        /// </summary>
        public static float time;

        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 1280;

        public static int height = 800;
    }

    public static class Application
    {
        /// <summary>
        /// The host's builders of each scene's objects, by scene name.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, System.Action> scenes = new System.Collections.Generic.Dictionary<string, System.Action>();

        public static string loadedLevelName;

        public static bool hasQuit;

        internal static string pending;

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            if (UnityEngine.Application.scenes.ContainsKey(name))
            {
                UnityEngine.Application.pending = name;
            }
            else
            {
                System.Console.WriteLine("Level '" + name + "' couldn't be loaded: no such scene");
            }
        }

        /// <summary>
        /// The scene's objects and their routines go, but those kept by DontDestroyOnLoad.
        /// </summary>
        internal static bool LoadPending()
        {
            string name = UnityEngine.Application.pending;
            if (name == null)
            {
                return false;
            }
            UnityEngine.Application.pending = null;
            UnityEngine.GameObject.all.RemoveAll(o => !o.kept);
            UnityEngine.MonoBehaviour.routines.RemoveAll(r => !r.owner.gameObject.kept);
            UnityEngine.Application.loadedLevelName = name;
            UnityEngine.Application.scenes[name]();
            return true;
        }

        public static void Quit()
        {
            System.Console.WriteLine("quit");
            UnityEngine.Application.hasQuit = true;
        }

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("open URL: " + url);
        }
    }

    /// <summary>
    /// Kept in memory only.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static System.Collections.Generic.Dictionary<string, int> values = new System.Collections.Generic.Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return UnityEngine.PlayerPrefs.values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            UnityEngine.PlayerPrefs.values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
