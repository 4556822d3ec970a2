/// <summary>
/// Runs a team-selection screen on a 1280x800 virtual layout. Up and down buttons step homeKitIndex
/// and awayKitIndex through the logo arrays, and the matching logos and names from name_of_team are
/// drawn. OK applies kit textures to the player materials, shows a loading screen and loads
/// "Basket_Match" after four seconds. OnGUI draws nothing while Omni.isAdsWait is true, and an
/// interstitial is requested on OK only when Omni.isFirstTime is set. Background music starts in
/// Start when "Music" is 0, and the ad object is looked up by name each frame until found.
/// </summary>
[System.Serializable()]
public class TeamSelectGui : UnityEngine.MonoBehaviour
{
    public int Swidth = 1280;
    
    public int Sheight = 800;
    
    public UnityEngine.GUIStyle home_up_btn;
    
    public UnityEngine.GUIStyle home_down_btn;
    
    public UnityEngine.GUIStyle away_up_btn;
    
    public UnityEngine.GUIStyle away_down_btn;
    
    public UnityEngine.GUIStyle ok_btn;
    
    public UnityEngine.GUIStyle quit_btn;
    
    /// <summary>
    /// Index into logo_1, name_of_team, player_kit_texture and home_player_mat. The up button keeps
    /// it below logo_1.Length, so those other arrays need at least that many entries.
    /// </summary>
    public int homeKitIndex;
    
    /// <summary>
    /// Index into logo_2, name_of_team, player_kit_texture and away_player_mat, bounded by
    /// logo_2.Length in the same way.
    /// </summary>
    public int awayKitIndex;
    
    public string[] name_of_team;
    
    public UnityEngine.GUIStyle name_of_team_c;
    
    public UnityEngine.Texture bg_2;
    
    public UnityEngine.Texture load_bg_2;
    
    public UnityEngine.Texture[] logo_1;
    
    public UnityEngine.Texture[] logo_2;
    
    public UnityEngine.Texture player_black_texture;
    
    public UnityEngine.Texture player_blue_texture;
    
    public UnityEngine.Texture player_green_texture;
    
    public UnityEngine.Texture player_red_texture;
    
    public UnityEngine.Texture player_yellow_texture;
    
    public UnityEngine.Texture player_white_texture;
    
    public UnityEngine.Texture[] player_kit_texture;
    
    public UnityEngine.Material[] home_player_mat;
    
    public UnityEngine.Material[] away_player_mat;
    
    public UnityEngine.Texture quit_texture;
    
    public UnityEngine.GUIStyle quit_yes_btn;
    
    public UnityEngine.GUIStyle quit_no_btn;
    
    public UnityEngine.AudioClip game_sound;
    
    /// <summary>
    /// Set by OK. Once it is true, OnGUI draws only the loading screen, so the selection buttons
    /// cannot be pressed again.
    /// </summary>
    public bool Is_Loading;
    
    public UnityEngine.Texture Load_texture;
    
    public UnityEngine.GUIStyle Load_label;
    
    public int x;
    
    public int y;
    
    public int w;
    
    public int h;
    
    public UnityEngine.GameObject ads_;

    public virtual void Start()
    {
        // Background music follows "Music", as in MainUI.
        if ((UnityEngine.PlayerPrefs.GetInt("Music", 0) == 0))
        {
            this.GetComponent<UnityEngine.AudioSource>().clip = this.game_sound;
            this.GetComponent<UnityEngine.AudioSource>().loop = true;
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
    
    public virtual void Update()
    {
        if (this.ads_ == null)
        {
            this.ads_ = UnityEngine.GameObject.Find("ads");
        }
    }
    
    /// <summary>
    /// Started by OK. WaitForSeconds uses scaled time, so this waits four seconds at timeScale 1
    /// and would not finish while timeScale is 0.
    /// </summary>
    public virtual System.Collections.IEnumerator load_Wait()
    {
        yield return new UnityEngine.WaitForSeconds(4);
        UnityEngine.Debug.Log("loading ended");
        UnityEngine.Application.LoadLevel("Basket_Match");
        yield break;
    }
    
    public virtual void OnGUI()
    {
        TeamSelectGui.AutoResize(this.Swidth, this.Sheight);
        // Returns after the matrix is set, so neither the background nor any button is drawn while
        // this flag is true.
        if (Omni.isAdsWait)
        {
            return;
        }
        if (this.Is_Loading)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.Swidth, this.Sheight), this.load_bg_2);
            UnityEngine.GUI.Label(new UnityEngine.Rect(475, 335, 190, 190), "Loading...", this.Load_label);
        }
        else
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.Swidth, this.Sheight), this.bg_2);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(430, 360, 190, 190), this.logo_1[this.homeKitIndex]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(650, 360, 190, 190), this.logo_2[this.awayKitIndex]);
            // Steps on OK, in order: hide the banner, set the loading flag, maybe request an
            // interstitial, start the load coroutine, then give both teams' materials the kit
            // texture at their current indices.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(970, 730, 319, 78), "", this.ok_btn))
            {
                if (this.ads_ != null)
                {
                    this.ads_.SendMessage("HideBanner");
                }
                UnityEngine.Debug.Log("loading strted");
                this.Is_Loading = true;
                // Requested only when Omni.isFirstTime is true and an ad object exists.
                // Game_Play_GUI.Start sets that flag to true.
                if ((Omni.isFirstTime && (this.ads_ != null)))
                {
                    this.ads_.SendMessage("ShowInterstitial");
                }
                this.StartCoroutine(this.load_Wait());
                // Each side writes to its own material array at its own index. For example, away
                // index 2 sets away_player_mat[2].mainTexture to player_kit_texture[2].
                this.away_player_mat[this.awayKitIndex].mainTexture = this.player_kit_texture[this.awayKitIndex];
                this.home_player_mat[this.homeKitIndex].mainTexture = this.player_kit_texture[this.homeKitIndex];
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 730, 319, 78), "", this.quit_btn))
            {
                UnityEngine.Application.LoadLevel("main menu");
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 300, 101, 67), "", this.home_up_btn))
            {
                // Stops at logo_1.Length - 1. With four logos, the index climbs 0, 1, 2, 3 and
                // further clicks are ignored.
                if ((this.homeKitIndex < (this.logo_1.Length - 1)))
                {
                    this.homeKitIndex = (this.homeKitIndex + 1);
                    UnityEngine.Debug.Log("n loop");
                }
            }
            UnityEngine.GUI.Label(new UnityEngine.Rect(150, 400, 100, 100), this.name_of_team[this.homeKitIndex], this.name_of_team_c);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 530, 101, 67), "", this.home_down_btn))
            {
                // The lower bound is 0, so the index never goes negative.
                if ((this.homeKitIndex > 0))
                {
                    this.homeKitIndex = (this.homeKitIndex - 1);
                    // The material at the new index takes the kit texture for that index
                    // immediately.
                    this.home_player_mat[this.homeKitIndex].mainTexture = this.player_kit_texture[this.homeKitIndex];
                }
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(950, 300, 101, 67), "", this.away_up_btn))
            {
                if ((this.awayKitIndex < (this.logo_2.Length - 1)))
                {
                    this.awayKitIndex = (this.awayKitIndex + 1);
                    // As with the home side, the newly selected away material gets its kit texture
                    // at once.
                    this.away_player_mat[this.awayKitIndex].mainTexture = this.player_kit_texture[this.awayKitIndex];
                }
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(950, 530, 101, 67), "", this.away_down_btn))
            {
                if ((this.awayKitIndex > 0))
                {
                    this.awayKitIndex = (this.awayKitIndex - 1);
                }
            }
            UnityEngine.GUI.Label(new UnityEngine.Rect(1000, 400, 100, 100), this.name_of_team[this.awayKitIndex], this.name_of_team_c);
        }
    }
    
    /// <summary>
    /// Scales the virtual layout to the screen. For example, 1280x720 gives scales of 1 and 0.9, so
    /// the OK button's y of 730 is drawn at pixel 657.
    /// </summary>
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(UnityEngine.Screen.width / (float)screenWidth, UnityEngine.Screen.height / (float)screenHeight, 1));
    }
}
