// Stand-in of the Unity engine, not the engine itself: the objects, components and assets that the
// scripts of src/ use, and the frames that a host runs on them.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Keeps the object when a scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(UnityEngine.Object target)
        {
            ((UnityEngine.GameObject)target).kept = true;
        }
    }

    public class Component : UnityEngine.Object
    {
        public UnityEngine.GameObject gameObject;

        public T GetComponent<T>() where T : UnityEngine.Component
        {
            return this.gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Calls the public method of that name, with the value where it takes one; false when
        /// there is none or the object is inactive.
        /// </summary>
        internal bool Call(string methodName, object value)
        {
            System.Reflection.MethodInfo method = this.GetType().GetMethod(methodName);
            if ((method == null) || !this.gameObject.activeSelf)
            {
                return false;
            }
            method.Invoke(this, (method.GetParameters().Length == 0) ? null : new object[] { value });
            return true;
        }
    }

    public class MonoBehaviour : UnityEngine.Component
    {
        /// <summary>
        /// Coroutines and repeated invokes that wait for game time.
        /// </summary>
        internal static System.Collections.Generic.List<UnityEngine.MonoBehaviour.Routine> routines = new System.Collections.Generic.List<UnityEngine.MonoBehaviour.Routine>();

        internal bool started;

        internal class Routine
        {
            public UnityEngine.MonoBehaviour owner;
            public float due;
            public System.Collections.IEnumerator steps;
            public string methodName;
            public float repeatRate;
        }

        /// <summary>
        /// Runs the routine up to its first yield at once, as the engine does.
        /// </summary>
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                UnityEngine.WaitForSeconds wait = routine.Current as UnityEngine.WaitForSeconds;
                UnityEngine.MonoBehaviour.routines.Add(new UnityEngine.MonoBehaviour.Routine { owner = this, steps = routine, due = UnityEngine.Time.time + ((wait == null) ? 0 : wait.seconds) });
            }
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            UnityEngine.MonoBehaviour.routines.Add(new UnityEngine.MonoBehaviour.Routine { owner = this, methodName = methodName, due = UnityEngine.Time.time + time, repeatRate = repeatRate });
        }

        internal static void RunDue()
        {
            foreach (UnityEngine.MonoBehaviour.Routine routine in UnityEngine.MonoBehaviour.routines.ToArray())
            {
                if ((routine.due > UnityEngine.Time.time) || !routine.owner.gameObject.activeSelf)
                {
                    continue;
                }
                if (routine.methodName != null)
                {
                    routine.due = routine.due + routine.repeatRate;
                    routine.owner.Call(routine.methodName, null);
                }
                else
                {
                    UnityEngine.MonoBehaviour.routines.Remove(routine);
                    routine.owner.StartCoroutine(routine.steps);
                }
            }
        }
    }

    public class GameObject : UnityEngine.Object
    {
        /// <summary>
        /// Every object of the scene and those kept from earlier scenes, in the order made.
        /// </summary>
        public static System.Collections.Generic.List<UnityEngine.GameObject> all = new System.Collections.Generic.List<UnityEngine.GameObject>();

        public bool activeSelf = true;

        internal bool kept;

        private System.Collections.Generic.List<UnityEngine.Component> components = new System.Collections.Generic.List<UnityEngine.Component>();

        public GameObject(string name)
        {
            this.name = name;
            UnityEngine.GameObject.all.Add(this);
        }

        public T AddComponent<T>() where T : UnityEngine.Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : UnityEngine.Component
        {
            return (T)this.components.Find(c => c is T);
        }

        internal UnityEngine.Component[] Components()
        {
            return this.components.ToArray();
        }

        public static UnityEngine.GameObject Find(string name)
        {
            return UnityEngine.GameObject.all.Find(o => o.activeSelf && (o.name == name));
        }

        public void SetActive(bool value)
        {
            this.activeSelf = value;
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (UnityEngine.Component component in this.Components())
            {
                received = component.Call(methodName, value) || received;
            }
            if (!received)
            {
                System.Console.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class AudioClip : UnityEngine.Object
    {
    }

    public class Texture : UnityEngine.Object
    {
        public int width;

        public int height;
    }

    public class Material : UnityEngine.Object
    {
        public UnityEngine.Texture mainTexture;
    }

    public class GUIStyle : UnityEngine.Object
    {
    }

    public class AudioSource : UnityEngine.Component
    {
        public UnityEngine.AudioClip clip;

        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            this.isPlaying = true;
        }

        public void Stop()
        {
            this.isPlaying = false;
        }

        public void PlayOneShot(UnityEngine.AudioClip clip)
        {
            System.Console.WriteLine("sound: " + clip.name);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The host's side of the stand-in: frames, clicks and key presses.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Start on new scripts, Update, the routines that are due, OnGUI; then a scene load, and
        /// true when there was one. Inactive objects get no calls.
        /// </summary>
        public static bool Frame(float seconds)
        {
            UnityEngine.Time.time = UnityEngine.Time.time + (seconds * UnityEngine.Time.timeScale);
            UnityEngine.GUI.drawn.Clear();
            foreach (UnityEngine.MonoBehaviour script in UnityEngine.Engine.Scripts())
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start", null);
                }
            }
            foreach (UnityEngine.MonoBehaviour script in UnityEngine.Engine.Scripts())
            {
                script.Call("Update", null);
            }
            UnityEngine.MonoBehaviour.RunDue();
            foreach (UnityEngine.MonoBehaviour script in UnityEngine.Engine.Scripts())
            {
                UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(1, 1, 1));
                script.Call("OnGUI", null);
            }
            UnityEngine.Input.click = null;
            UnityEngine.Input.down = UnityEngine.KeyCode.None;
            UnityEngine.Input.up = UnityEngine.KeyCode.None;
            return UnityEngine.Application.LoadPending();
        }

        /// <summary>
        /// A click at a screen point, in pixels from the top left, in one frame.
        /// </summary>
        public static void Click(float x, float y, float seconds)
        {
            UnityEngine.Input.click = new UnityEngine.Vector2(x, y);
            UnityEngine.Engine.Frame(seconds);
        }

        /// <summary>
        /// A key goes down in one frame and up in the next.
        /// </summary>
        public static void Press(UnityEngine.KeyCode key, float seconds)
        {
            UnityEngine.Input.down = key;
            UnityEngine.Engine.Frame(seconds);
            UnityEngine.Input.up = key;
            UnityEngine.Engine.Frame(seconds);
        }

        /// <summary>
        /// Starts afresh: no objects, routines or stored values, time at 0 running at scale 1.
        /// </summary>
        public static void Reset()
        {
            UnityEngine.GameObject.all.Clear();
            UnityEngine.MonoBehaviour.routines.Clear();
            UnityEngine.PlayerPrefs.values.Clear();
            UnityEngine.Application.loadedLevelName = null;
            UnityEngine.Application.pending = null;
            UnityEngine.Application.hasQuit = false;
            UnityEngine.Time.time = 0;
            UnityEngine.Time.timeScale = 1;
        }

        private static System.Collections.Generic.List<UnityEngine.MonoBehaviour> Scripts()
        {
            System.Collections.Generic.List<UnityEngine.MonoBehaviour> scripts = new System.Collections.Generic.List<UnityEngine.MonoBehaviour>();
            foreach (UnityEngine.GameObject o in UnityEngine.GameObject.all.FindAll(o => o.activeSelf))
            {
                foreach (UnityEngine.Component component in o.Components())
                {
                    if (component is UnityEngine.MonoBehaviour)
                    {
                        scripts.Add((UnityEngine.MonoBehaviour)component);
                    }
                }
            }
            return scripts;
        }
    }
}
