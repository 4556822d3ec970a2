/// <summary>
/// Shows the losing end-of-match screen. Start requests a video ad from the "ads" object and plays
/// this object's AudioSource when the "Music" preference is 0. OnGUI draws the full-screen bg_loose
/// texture with a button that loads "Basket_Match" and one that loads "main_menu 2". Layout uses a
/// 1280x800 virtual space that AutoResize scales to the screen.
/// </summary>
[System.Serializable()]
public class Game_over_loose : UnityEngine.MonoBehaviour
{
    public int Swidth = 1280;
    
    public int Sheight = 800;
    
    public UnityEngine.Texture bg_loose;
    
    public UnityEngine.GUIStyle restart_btn;
    
    public UnityEngine.GUIStyle main_menu_btn;
    
    public UnityEngine.GameObject ads_;
    
    public virtual void Start()
    {
        if (this.ads_ == null)
        {
            this.ads_ = UnityEngine.GameObject.Find("ads");
        }
        this.ShowAds();
        // A "Music" value of 0, which is also the default when the key is absent, means music is
        // on. Playing it needs an AudioSource on this same object.
        if ((UnityEngine.PlayerPrefs.GetInt("Music", 0) == 0))
        {
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
    
    public virtual void ShowAds()
    {
        if (this.ads_ != null)
        {
            this.ads_.SendMessage("showVideoAd");
        }
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnGUI()
    {
        Game_over_loose.AutoResize(this.Swidth, this.Sheight);
        // Drawn before the buttons so they appear on top of it.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.Swidth, this.Sheight), this.bg_loose);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 470, 387, 112), "", this.restart_btn))
        {
            UnityEngine.Application.LoadLevel("Basket_Match");
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 585, 382, 111), "", this.main_menu_btn))
        {
            UnityEngine.Application.LoadLevel("main_menu 2");
        }
    }
    
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(UnityEngine.Screen.width / (float)screenWidth, UnityEngine.Screen.height / (float)screenHeight, 1));
    }
}
