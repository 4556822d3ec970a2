/// <summary>
/// Drives a title screen. It plays looping background music when the "Music" preference is 0, and
/// OnGUI draws play, rate, more, sound and music buttons on a 1280x800 virtual layout. Escape hides
/// the banner, shows a native ad and activates Exit_Panel, and Status_GUI(1) sets Isnot_GUI so
/// OnGUI stops drawing its buttons. Status_GUI with any other value clears the flag and swaps the
/// ads back. The sound and music toggles keep their state in the "Sound" and "Music" preference
/// keys.
/// </summary>
[System.Serializable()]
public class MainUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture bg;
    
    public UnityEngine.GUIStyle play_btn;
    
    public UnityEngine.GUIStyle mainmenu_btn;
    
    public int Swidth = 1280;
    
    public int Sheight = 800;
    
    public UnityEngine.GUIStyle sound_on;
    
    public UnityEngine.GUIStyle sound_off;
    
    public UnityEngine.GUIStyle music_on;
    
    public UnityEngine.GUIStyle music_off;
    
    public UnityEngine.GUIStyle rate_btn;
    
    public UnityEngine.GUIStyle more_btn;
    
    public UnityEngine.AudioClip game_sound;
    
    public UnityEngine.GameObject ads_;
    
    public UnityEngine.GameObject Exit_Panel;
    
    /// <summary>
    /// When true, OnGUI returns right after setting the matrix, so its buttons are neither drawn
    /// nor clickable while the exit panel is up.
    /// </summary>
    public bool Isnot_GUI;
    
    public virtual void Start()
    {
        if ((UnityEngine.PlayerPrefs.GetInt("Music", 0) == 0))
        {
            this.GetComponent<UnityEngine.AudioSource>().clip = this.game_sound;
            this.GetComponent<UnityEngine.AudioSource>().loop = true;
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
    
    public virtual void Quit()
    {
        UnityEngine.Application.Quit();
    }
    
    public virtual void Update()
    {
        // Looked up by name every frame until found, so Escape does nothing here until an "ads"
        // object exists.
        if (this.ads_ == null)
        {
            this.ads_ = UnityEngine.GameObject.Find("ads");
        }
        // GetKeyUp fires once, on release, so the exit panel opens once per press.
        if ((UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape) && (this.ads_ != null)))
        {
            this.Status_GUI(1);
            this.ads_.SendMessage("HideBanner");
            this.ads_.SendMessage("showNativeAd");
            this.Exit_Panel.SetActive(true);
        }
    }
    
    /// <summary>
    /// Any status other than 1 restores the menu. It clears the flag and sends ShowBanner and
    /// hideNativeAd, which requires ads_ to be set.
    /// </summary>
    public virtual void Status_GUI(int status)
    {
        if ((status == 1))
        {
            this.Isnot_GUI = true;
        }
        else
        {
            this.Isnot_GUI = false;
            this.ads_.SendMessage("ShowBanner");
            this.ads_.SendMessage("hideNativeAd");
        }
    }
    
    public virtual void OnGUI()
    {
        MainUI.AutoResize(this.Swidth, this.Sheight);
        if (this.Isnot_GUI)
        {
            return;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 500, 387, 112), "", this.play_btn))
        {
            UnityEngine.Application.LoadLevel("main_menu 2");
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(-5, 730, 319, 78), "", this.rate_btn))
        {
            UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.basketball");
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(970, 730, 319, 78), "", this.more_btn))
        {
            UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleGames");
        }
        // Each toggle reads its key on every OnGUI pass and draws only the style for the current
        // state. A click flips the value between 0 and 1, so the other style shows from the next
        // pass on.
        if ((UnityEngine.PlayerPrefs.GetInt("Sound", 0) == 0))
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(580, 630, 65, 65), "", this.sound_on))
            {
                UnityEngine.PlayerPrefs.SetInt("Sound", 1);
            }
        }
        else
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(580, 630, 65, 65), "", this.sound_off))
            {
                UnityEngine.PlayerPrefs.SetInt("Sound", 0);
            }
        }
        if ((UnityEngine.PlayerPrefs.GetInt("Music", 0) == 0))
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(700, 630, 65, 65), "", this.music_on))
            {
                // Turning music off stops the source at once. Turning it on reassigns the clip and
                // loop flag before playing, as Start does.
                UnityEngine.PlayerPrefs.SetInt("Music", 1);
                this.GetComponent<UnityEngine.AudioSource>().Stop();
            }
        }
        else
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(700, 630, 65, 65), "", this.music_off))
            {
                UnityEngine.PlayerPrefs.SetInt("Music", 0);
                this.GetComponent<UnityEngine.AudioSource>().clip = this.game_sound;
                this.GetComponent<UnityEngine.AudioSource>().loop = true;
                this.GetComponent<UnityEngine.AudioSource>().Play();
            }
        }
    }
    
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(UnityEngine.Screen.width / (float)screenWidth, UnityEngine.Screen.height / (float)screenHeight, 1));
    }
}
