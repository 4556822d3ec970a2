/// <summary>
/// Runs an in-game pause overlay laid out on a 1280x800 virtual screen. A pause button or Escape
/// freezes the game by setting Time.timeScale to 0, hides the canvas and joystick objects and asks
/// the "ads" object to show a native ad. The Resume button or a second Escape undoes all of that.
/// The condition field is the pause flag that Update and OnGUI share, and OnGUI draws either the
/// pause button or the resume and main-menu buttons depending on it. Start also sets
/// Omni.isFirstTime to true.
/// </summary>
[System.Serializable()]
public class Game_Play_GUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle pause_btn;
    
    public UnityEngine.GUIStyle resume_btn;
    
    public UnityEngine.GUIStyle main_menu_btn;
    
    /// <summary>
    /// True while paused. Both Update and OnGUI read and write it, so either input path can pause
    /// or resume.
    /// </summary>
    public bool condition;
    
    public int a;
    
    public int b;
    
    public int n;
    
    public int k;
    
    public int x;
    
    public int y;
    
    public int w;
    
    public int h;
    
    /// <summary>
    /// Deactivated while paused and reactivated on resume, as is JoyStick_obj. Both Update and
    /// OnGUI call SetActive on them with no null check, so they must be assigned.
    /// </summary>
    public UnityEngine.GameObject canvas_obj;
    
    public UnityEngine.GameObject JoyStick_obj;
    
    public UnityEngine.GameObject ads_;
    
    /// <summary>
    /// Virtual layout width. With Sheight, it defines the 1280x800 space that every Rect below uses
    /// and that AutoResize scales to the real screen.
    /// </summary>
    public int Swidth = 1280;
    
    public int Sheight = 800;
    
    public virtual void Start()
    {
        Omni.isFirstTime = true;
        // The ad object is optional. It is looked up by name only when unassigned, GameObject.Find
        // returns only an active object, and every SendMessage below is guarded by a null check.
        if (this.ads_ == null)
        {
            this.ads_ = UnityEngine.GameObject.Find("ads");
        }
    }
    
    public virtual void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            if (!this.condition)
            {
                if (this.ads_ != null)
                {
                    this.ads_.SendMessage("showNativeAd");
                }
                // Escape hides the canvas and joystick at once. The pause-button path leaves that
                // to the condition branch of OnGUI.
                this.canvas_obj.SetActive(false);
                this.JoyStick_obj.SetActive(false);
                this.condition = true;
                // A timeScale of 0 stops scaled time, so time-based motion freezes. Input and
                // OnGUI keep running, which is what lets Resume work.
                UnityEngine.Time.timeScale = 0;
            }
            else
            {
                // Escape resumes as the Resume button does.
                if (this.ads_ != null)
                {
                    this.ads_.SendMessage("hideNativeAd");
                }
                this.condition = false;
                UnityEngine.Time.timeScale = 1;
                this.canvas_obj.SetActive(true);
                this.JoyStick_obj.SetActive(true);
            }
        }
    }
    
    public virtual void OnGUI()
    {
        Game_Play_GUI.AutoResize(this.Swidth, this.Sheight);
        if (!this.condition)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 10, 67, 67), "", this.pause_btn))
            {
                if (this.ads_ != null)
                {
                    this.ads_.SendMessage("showNativeAd");
                }
                this.condition = true;
                UnityEngine.Time.timeScale = 0;
            }
        }
        // This is a separate test rather than an else, so the same OnGUI pass in which Pause is
        // clicked also hides the objects and draws the paused buttons.
        if (this.condition)
        {
            this.canvas_obj.SetActive(false);
            this.JoyStick_obj.SetActive(false);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(770, 250, 388, 111), "", this.resume_btn))
            {
                if (this.ads_ != null)
                {
                    this.ads_.SendMessage("hideNativeAd");
                }
                UnityEngine.Time.timeScale = 1;
                this.condition = false;
                this.canvas_obj.SetActive(true);
                this.JoyStick_obj.SetActive(true);
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(770, 370, 382, 111), "", this.main_menu_btn))
            {
                if (this.ads_ != null)
                {
                    this.ads_.SendMessage("hideNativeAd");
                }
                // timeScale is global, so it is reset before loading; otherwise the loaded scene
                // would stay frozen at 0.
                UnityEngine.Time.timeScale = 1;
                UnityEngine.Application.LoadLevel("main menu");
            }
        }
    }
    
    /// <summary>
    /// Sets GUI.matrix to a pure scale from the virtual size to the screen. For example, 1920x1080
    /// over 1280x800 gives scales of 1.5 and 1.35, so Rect(10,10,67,67) covers about 15,13.5 to
    /// 115.5,104 pixels. Aspect ratio is not preserved.
    /// </summary>
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(UnityEngine.Screen.width / (float)screenWidth, UnityEngine.Screen.height / (float)screenHeight, 1));
    }
}
