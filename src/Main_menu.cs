/// <summary>
/// Runs a menu scene as a small state machine held in five static flags. These cover a title screen
/// (isplay), a help screen (ishelp) and three selection stages (car_selection, helmet_body,
/// select_color). OnGUI draws the title or help screen and moves between them, and Update activates
/// at most one of the three selection objects to match the flags. Escape steps back one stage or
/// quits from the title. Start resets the flags and the "body", "car" and "helmet" preferences, and
/// starts a one-second timer that flips blinkPhase so the two title textures alternate. Click
/// sounds play only while the "sound" preference is 0.
/// </summary>
[System.Serializable()]
public class Main_menu : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject select_car_obj;
    
    public UnityEngine.GameObject helmet_body_obj;
    
    public UnityEngine.GameObject select_color_obj;
    
    public UnityEngine.GameObject gari;
    
    public UnityEngine.GameObject truk;
    
    /// <summary>
    /// Flipped once a second by ToggleBlinkPhase. OnGUI draws title1 while it is true and title2
    /// while it is false.
    /// </summary>
    private bool blinkPhase;
    
    /// <summary>
    /// The stage flags are static, so every instance shares them and they keep their values across
    /// scene loads within a run. Start resets them so the scene opens on the title.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static bool isplay;
    
    [System.NonSerializedAttribute()]
    public static bool ishelp;
    
    [System.NonSerializedAttribute()]
    public static bool car_selection;
    
    [System.NonSerializedAttribute()]
    public static bool helmet_body;
    
    [System.NonSerializedAttribute()]
    public static bool select_color;
    
    /// <summary>
    /// Virtual layout size. OnGUI scales from 1280x800 to the screen; on 2560x1600 both scales are
    /// 2, so the title's center at x=640 lands at pixel 1280.
    /// </summary>
    private float native_width = 1280;
    
    private float native_height = 800;
    
    public UnityEngine.Texture help_bg;
    
    public UnityEngine.Texture title1;
    
    public UnityEngine.Texture title2;
    
    public UnityEngine.GUIStyle play;
    
    public UnityEngine.GUIStyle sound_on;
    
    public UnityEngine.GUIStyle sound_off;
    
    public UnityEngine.GUIStyle help;
    
    public UnityEngine.GUIStyle rate_btn;
    
    public UnityEngine.GUIStyle mgames_btn;
    
    public UnityEngine.GUIStyle labelStyle;
    
    public UnityEngine.AudioClip mclick;
    
    [System.NonSerializedAttribute()]
    private static string package_id = "com.example.game";
    
    private string selbevo = "market://search?q=pub:ExampleStudio";
    
    /// <summary>
    /// Concatenates a fixed prefix with the static package_id. Static fields are initialized before
    /// any instance exists, so this sees the assigned value.
    /// </summary>
    private string game_link = ("market://details?id=" + Main_menu.package_id);
    
    public virtual void Start()
    {
        UnityEngine.Time.timeScale = 1;
        // The three selection preferences are cleared to 0 each time this menu starts.
        UnityEngine.PlayerPrefs.SetInt("body", 0);
        UnityEngine.PlayerPrefs.SetInt("car", 0);
        UnityEngine.PlayerPrefs.SetInt("helmet", 0);
        Main_menu.isplay = true;
        Main_menu.ishelp = false;
        Main_menu.car_selection = false;
        Main_menu.helmet_body = false;
        Main_menu.select_color = false;
        UnityEngine.Time.timeScale = 1;
        // First toggle after one second, then every second, so each title texture shows for about
        // a second in turn.
        this.InvokeRepeating("ToggleBlinkPhase", 1, 1);
    }
    
    /// <summary>
    /// Invoked by name from Start, so renaming it also requires changing the string passed to
    /// InvokeRepeating.
    /// </summary>
    public virtual void ToggleBlinkPhase()
    {
        if (this.blinkPhase)
        {
            this.blinkPhase = false;
        }
        else
        {
            this.blinkPhase = true;
        }
    }
    
    /// <summary>
    /// Plays the click regardless of the "sound" preference, unlike the inline click calls, which
    /// check it.
    /// </summary>
    public virtual void play_mclick()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.mclick);
    }
    
    public virtual void Update()
    {
        // The else-if chain gives car_selection priority over helmet_body, and helmet_body over
        // select_color. If several flags are set, only the first one's object is shown; with none
        // set, all three are hidden.
        if (Main_menu.car_selection)
        {
            this.select_car_obj.SetActive(true);
            this.helmet_body_obj.SetActive(false);
            this.select_color_obj.SetActive(false);
        }
        else
        {
            if (Main_menu.helmet_body)
            {
                this.select_car_obj.SetActive(false);
                this.helmet_body_obj.SetActive(true);
                this.select_color_obj.SetActive(false);
            }
            else
            {
                if (Main_menu.select_color)
                {
                    // A "tg" value of 0, also the default, shows truk and hides gari; any other
                    // value shows gari instead.
                    if (UnityEngine.PlayerPrefs.GetInt("tg", 0) == 0)
                    {
                        this.truk.SetActive(true);
                        this.gari.SetActive(false);
                    }
                    else
                    {
                        this.truk.SetActive(false);
                        this.gari.SetActive(true);
                    }
                    this.select_car_obj.SetActive(false);
                    this.helmet_body_obj.SetActive(false);
                    this.select_color_obj.SetActive(true);
                }
                else
                {
                    this.select_car_obj.SetActive(false);
                    this.helmet_body_obj.SetActive(false);
                    this.select_color_obj.SetActive(false);
                }
            }
        }
        // Escape steps back one stage. Help returns to the title, the title quits, car selection
        // returns to the title, helmet_body returns to car selection and select_color returns to
        // helmet_body. With no flag set, nothing changes.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            // A "sound" value of 0 means sound is on; the key is lowercase here, unlike the
            // "Sound" key used by MainUI.
            if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
            {
                this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.mclick);
            }
            // ishelp is tested first because the help button sets it while isplay stays true;
            // otherwise Escape from help would quit the application.
            if (Main_menu.ishelp)
            {
                Main_menu.isplay = true;
                Main_menu.ishelp = false;
                Main_menu.car_selection = false;
                Main_menu.helmet_body = false;
                Main_menu.select_color = false;
            }
            else
            {
                if (Main_menu.isplay)
                {
                    UnityEngine.Application.Quit();
                }
                else
                {
                    if (Main_menu.car_selection)
                    {
                        Main_menu.isplay = true;
                        Main_menu.ishelp = false;
                        Main_menu.car_selection = false;
                        Main_menu.helmet_body = false;
                        Main_menu.select_color = false;
                    }
                    else
                    {
                        if (Main_menu.helmet_body)
                        {
                            Main_menu.isplay = false;
                            Main_menu.ishelp = false;
                            Main_menu.car_selection = true;
                            Main_menu.helmet_body = false;
                            Main_menu.select_color = false;
                        }
                        else
                        {
                            if (Main_menu.select_color)
                            {
                                Main_menu.isplay = false;
                                Main_menu.ishelp = false;
                                Main_menu.car_selection = false;
                                Main_menu.helmet_body = true;
                                Main_menu.select_color = false;
                            }
                        }
                    }
                }
            }
        }
    }
    
    public virtual void OnGUI()
    {
        // Screen.width is an int divided by a float field, so the division is done in floating
        // point and keeps fractional scales.
        float horizontalScale = (UnityEngine.Screen.width / this.native_width);
        float verticalScale = (UnityEngine.Screen.height / this.native_height);
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(horizontalScale, verticalScale, 1));
        // Help takes precedence over the title, since isplay is still true while help is shown.
        if (Main_menu.ishelp)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.native_width, this.native_height), this.help_bg);
            // An invisible full-screen button in labelStyle. Any click on the help screen closes
            // it, and because isplay is still true, the title returns.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, this.native_width, this.native_height), "", this.labelStyle))
            {
                if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                {
                    this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.mclick);
                }
                Main_menu.ishelp = false;
            }
        }
        else
        {
            if (Main_menu.isplay)
            {
                if (this.blinkPhase)
                {
                    // Centered on x=640 of the 1280-wide layout; a 512-wide texture, for example,
                    // is drawn from x=384.
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(640 - (this.title1.width / 2), 60, this.title1.width, this.title1.height), this.title1);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(640 - (this.title2.width / 2), 60, this.title2.width, this.title2.height), this.title2);
                }
                // Play goes straight to car selection. It clears isplay so this branch stops
                // drawing and Update shows select_car_obj.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(538, 380, 256, 210), "", this.play))
                {
                    if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                    {
                        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.mclick);
                    }
                    Main_menu.isplay = false;
                    Main_menu.ishelp = false;
                    Main_menu.car_selection = true;
                    Main_menu.helmet_body = false;
                    Main_menu.select_color = false;
                }
                // The "sound" value is read fresh on each click, so toggling it takes effect on
                // the very next click sound.
                if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                {
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(1160, 20, 100, 100), "", this.sound_on))
                    {
                        UnityEngine.PlayerPrefs.SetInt("sound", 1);
                    }
                }
                else
                {
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(1160, 20, 100, 100), "", this.sound_off))
                    {
                        UnityEngine.PlayerPrefs.SetInt("sound", 0);
                    }
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1160, 140, 100, 100), "", this.help))
                {
                    if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                    {
                        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.mclick);
                    }
                    Main_menu.ishelp = true;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 400, 250, 90), "", this.rate_btn))
                {
                    UnityEngine.Application.OpenURL(this.game_link);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 510, 250, 90), "", this.mgames_btn))
                {
                    UnityEngine.Application.OpenURL(this.selbevo);
                }
                // Shows the stored "hscore" preference, or 0 when it has never been saved.
                UnityEngine.GUI.Label(new UnityEngine.Rect(0, 605, 1280, 100), ("BEST SCORE : " + UnityEngine.PlayerPrefs.GetInt("hscore", 0).ToString()), this.labelStyle);
            }
        }
    }
}
