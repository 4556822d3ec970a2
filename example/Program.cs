/// <summary>
/// The console host: builds each scene's objects in code, runs the engine stand-in's frames and
/// takes one command a line, printing the screen after each.
/// </summary>
public static class Program
{
    /// <summary>
    /// Eight frames a second; a power of two, so that game time adds up exactly.
    /// </summary>
    public const float FrameSeconds = 0.125f;

    /// <summary>
    /// The object holding the scene's script, which `send` messages.
    /// </summary>
    private static UnityEngine.GameObject main;

    /// <summary>
    /// Start leaves the first scene already drawn, so its screen is printed before any input. A
    /// mistaken command runs no frame, so the loop prints the same screen again.
    /// </summary>
    public static void Main()
    {
        Program.Start();
        System.Console.Write(Program.Describe());
        string line;
        // hasQuit is tested before reading. A command whose frames call Application.Quit ends the
        // loop at once, without waiting for another line; the loop also ends when input runs out.
        while (!UnityEngine.Application.hasQuit && ((line = System.Console.ReadLine()) != null))
        {
            Program.Run(line);
            System.Console.Write(Program.Describe());
        }
    }

    /// <summary>
    /// A 1280x800 screen in "main menu", with the "ads" object kept across loads.
    /// </summary>
    public static void Start()
    {
        // Reset comes first because it empties GameObject.all, the routines and PlayerPrefs and
        // sets time to 0. The objects made below are then the only ones.
        UnityEngine.Engine.Reset();
        UnityEngine.Screen.width = 1280;
        UnityEngine.Screen.height = 800;
        // Each builder runs only inside LoadPending, after the objects that are not kept have been
        // removed. The Screen call inside it also makes that object the target of send.
        UnityEngine.Application.scenes["main menu"] = delegate { Program.Screen<MainUI>(true).Exit_Panel = Program.Object("Exit_Panel", false); };
        UnityEngine.Application.scenes["main_menu 2"] = delegate
        {
            TeamSelectGui teams = Program.Screen<TeamSelectGui>(true);
            teams.name_of_team = new string[] { "Lions", "Eagles", "Sharks" };
            teams.logo_1 = Program.Assets<UnityEngine.Texture>("logo_1", 3);
            teams.logo_2 = Program.Assets<UnityEngine.Texture>("logo_2", 3);
            teams.player_kit_texture = Program.Assets<UnityEngine.Texture>("player_kit_texture", 3);
            teams.home_player_mat = Program.Assets<UnityEngine.Material>("home_player_mat", 3);
            teams.away_player_mat = Program.Assets<UnityEngine.Material>("away_player_mat", 3);
        };
        UnityEngine.Application.scenes["Basket_Match"] = delegate
        {
            Game_Play_GUI match = Program.Screen<Game_Play_GUI>(false);
            match.canvas_obj = Program.Object("Canvas", true);
            match.JoyStick_obj = Program.Object("JoyStick", true);
        };
        UnityEngine.Application.scenes["Game_over_win"] = delegate { Program.Screen<Game_over_win>(true); };
        UnityEngine.Application.scenes["Game_over_loose"] = delegate { Program.Screen<Game_over_loose>(true); };
        UnityEngine.Application.scenes["Gmae_over_tie"] = delegate { Program.Screen<Gmae_over_tie>(true); };
        UnityEngine.Application.scenes["Main_menu"] = delegate
        {
            Main_menu menu = Program.Screen<Main_menu>(true);
            menu.select_car_obj = Program.Object("select_car_obj", true);
            menu.helmet_body_obj = Program.Object("helmet_body_obj", true);
            menu.select_color_obj = Program.Object("select_color_obj", true);
            menu.gari = Program.Object("gari", true);
            menu.truk = Program.Object("truk", true);
        };
        UnityEngine.Application.scenes["M_menu"] = delegate { Program.Screen<M_menu>(false); };
        // The ads object is made before any scene and marked kept, so LoadPending leaves it and
        // its Omni component in place across every load.
        UnityEngine.GameObject ads = Program.Object("ads", true);
        ads.AddComponent<Omni>();
        UnityEngine.Object.DontDestroyOnLoad(ads);
        // LoadLevel only records the name; the scene is built at the end of the first frame that
        // Show runs.
        UnityEngine.Application.LoadLevel("main menu");
        Program.Show();
    }

    /// <summary>
    /// Runs one command, then frames to show its result; a mistaken one says so and changes
    /// nothing.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        string command = (words.Length == 0) ? "" : words[0];
        // The rest keeps inner spaces, so "load main menu" gives the scene "main menu" even though
        // Split sees three words.
        string rest = line.Trim().Substring(command.Length).Trim();
        float a = 0;
        float b = 0;
        int value = 0;
        UnityEngine.KeyCode key;
        // The word counts must be exact, and Number parses with the invariant culture. "wait 0.5"
        // gives a = 0.5 whatever the system's locale, while "wait 1 2" fails as one.
        bool one = (words.Length == 2) && Program.Number(words[1], out a);
        bool two = (words.Length == 3) && Program.Number(words[1], out a) && Program.Number(words[2], out b);
        if ((command == "click") && two)
        {
            // Click runs exactly one frame with the point set, so GUI.Button returns true only in
            // that frame.
            UnityEngine.Engine.Click(a, b, Program.FrameSeconds);
        }
        else if ((command == "key") && (words.Length == 2) && System.Enum.TryParse(words[1], out key) && (key != UnityEngine.KeyCode.None))
        {
            // Enum.TryParse also accepts numbers, so "key 27" presses Escape, while None is
            // refused. Press runs two frames: one with the key down, one with it up.
            UnityEngine.Engine.Press(key, Program.FrameSeconds);
        }
        else if ((command == "wait") && one && (a >= 0))
        {
            // Counting starts at one frame because Show adds at least one more. "wait 1" runs 7
            // frames here (0.125 up to 0.875), and Show's frame makes 8, one second; "wait 0" runs
            // none here.
            for (float waited = Program.FrameSeconds; waited < a; waited = waited + Program.FrameSeconds)
            {
                UnityEngine.Engine.Frame(Program.FrameSeconds);
            }
        }
        else if ((command == "send") && ((words.Length == 2) || ((words.Length == 3) && int.TryParse(words[2], out value))))
        {
            // The int is boxed, or null when not given. Component.Call passes it only to a method
            // that takes a parameter.
            Program.main.SendMessage(words[1], (words.Length == 3) ? (object)value : null);
        }
        else if ((command == "load") && UnityEngine.Application.scenes.ContainsKey(rest))
        {
            // The name is checked here so that an unknown scene is a mistaken command, not
            // LoadLevel's "couldn't be loaded" line.
            UnityEngine.Application.LoadLevel(rest);
        }
        else if ((command == "screen") && two && (a >= 1) && (b >= 1) && (a == (int)a) && (b == (int)b))
        {
            UnityEngine.Screen.width = (int)a;
            UnityEngine.Screen.height = (int)b;
        }
        else
        {
            System.Console.WriteLine("mistaken command: " + line + " (click X Y, key Escape, wait SECONDS, send METHOD [INT], load SCENE, screen W H)");
            // Returning before Show means no frame runs, so game time and the screen stay as they
            // were.
            return;
        }
        // Show runs after every accepted command, so a load requested during the command's frames
        // is built and drawn before Describe.
        Program.Show();
    }

    private static bool Number(string word, out float value)
    {
        return float.TryParse(word, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
    }

    /// <summary>
    /// Runs a frame, and one more after each that loads a scene, so that the new scene is drawn.
    /// </summary>
    private static void Show()
    {
        // Frame returns true only when a scene was loaded at its end. The loop therefore stops
        // after the first frame that loads nothing.
        while (UnityEngine.Engine.Frame(Program.FrameSeconds))
        {
        }
    }

    /// <summary>
    /// The scene, the time scale, the inactive objects, the sounds playing and what the last frame
    /// drew.
    /// </summary>
    public static string Describe()
    {
        System.Text.StringBuilder screen = new System.Text.StringBuilder();
        // The invariant culture prints 0.5 with a dot on any system.
        screen.AppendLine("scene " + UnityEngine.Application.loadedLevelName + ", timeScale " + UnityEngine.Time.timeScale.ToString(System.Globalization.CultureInfo.InvariantCulture));
        foreach (UnityEngine.GameObject o in UnityEngine.GameObject.all)
        {
            UnityEngine.AudioSource source = o.GetComponent<UnityEngine.AudioSource>();
            // An inactive object is reported as inactive only, even when its AudioSource is
            // playing.
            if (!o.activeSelf)
            {
                screen.AppendLine("inactive " + o.name);
            }
            else if ((source != null) && source.isPlaying)
            {
                screen.AppendLine("playing " + source.clip.name + (source.loop ? " (loop)" : ""));
            }
        }
        // GUI.drawn is cleared at the start of each frame, so it holds only the last frame's
        // lines.
        foreach (string drawn in UnityEngine.GUI.drawn)
        {
            screen.AppendLine(drawn);
        }
        return screen.ToString();
    }

    /// <summary>
    /// The scene's object with its script, and an AudioSource where it has one; every style,
    /// texture, clip and material that the script holds is a blank placeholder named after its
    /// field.
    /// </summary>
    private static T Screen<T>(bool audio) where T : UnityEngine.MonoBehaviour, new()
    {
        // The object is named after the script's class and is active, so it gets Start, Update and
        // OnGUI calls.
        UnityEngine.GameObject o = Program.Object(typeof(T).Name, true);
        if (audio)
        {
            // The clip is named, for example, "MainUI_sound". The source stays silent until a
            // script calls Play on it.
            o.AddComponent<UnityEngine.AudioSource>().clip = (UnityEngine.AudioClip)Program.Placeholder(typeof(UnityEngine.AudioClip), typeof(T).Name + "_sound");
        }
        T script = o.AddComponent<T>();
        // GameObject fields are skipped because the scene builders set them with real objects.
        // Array fields are not assignable to UnityEngine.Object, so TeamSelectGui's arrays are
        // filled by Assets instead.
        foreach (System.Reflection.FieldInfo field in typeof(T).GetFields())
        {
            if ((field.FieldType != typeof(UnityEngine.GameObject)) && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) && (field.GetValue(script) == null))
            {
                field.SetValue(script, Program.Placeholder(field.FieldType, field.Name));
            }
        }
        // The latest scene's script object replaces the previous one as the receiver of send.
        Program.main = o;
        return script;
    }

    private static T[] Assets<T>(string field, int count) where T : UnityEngine.Object
    {
        T[] assets = new T[count];
        for (int i = 0; i < count; i++)
        {
            // Elements are named after the field and index, such as "logo_1[0]" to "logo_1[2]" for
            // a count of 3.
            assets[i] = (T)Program.Placeholder(typeof(T), field + "[" + i + "]");
        }
        return assets;
    }

    private static UnityEngine.Object Placeholder(System.Type type, string name)
    {
        UnityEngine.Object asset = (UnityEngine.Object)System.Activator.CreateInstance(type);
        asset.name = name;
        // Placeholder textures get a size of 256x128, so any script that sizes a rectangle from a
        // texture gets nonzero numbers.
        if (asset is UnityEngine.Texture)
        {
            ((UnityEngine.Texture)asset).width = 256;
            ((UnityEngine.Texture)asset).height = 128;
        }
        return asset;
    }

    private static UnityEngine.GameObject Object(string name, bool active)
    {
        UnityEngine.GameObject o = new UnityEngine.GameObject(name);
        // An inactive object gets no script calls, is skipped by GameObject.Find, and Describe
        // lists it as inactive.
        o.SetActive(active);
        return o;
    }
}
