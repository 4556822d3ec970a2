[System.Serializable()]
public class M_menu : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle Sound_on;
    public UnityEngine.GUIStyle sound_off;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnGUI()
    {
        // The button reuses the title menu's play-button rectangle and toggles the "sound" key as
        // Main_menu's sound button does.
        if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(538, 380, 256, 210), "", this.Sound_on))
            {
                UnityEngine.PlayerPrefs.SetInt("sound", 1);
            }
        }
        else
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(538, 380, 256, 210), "", this.sound_off))
            {
                UnityEngine.PlayerPrefs.SetInt("sound", 0);
            }
        }
    }
}
