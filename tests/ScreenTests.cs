// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each screen's job, through the host's scenes and commands, from a fresh start in "main menu".
/// </summary>
public class ScreenTests
{
    public ScreenTests()
    {
        // Omni's flag is a static and outlives each test object, so it is cleared before the
        // start; otherwise a test that reached the match would change what the next one's OK
        // button does.
        Omni.isFirstTime = false;
        Program.Start();
    }

    /// <summary>
    /// The lines printed while the command runs, then the screen after it.
    /// </summary>
    private static string Do(string command)
    {
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        Program.Run(command);
        // Concatenation turns the writer into its text, so the printed lines come first and the
        // description of the screen follows.
        return output + Program.Describe();
    }

    [Xunit.Fact]
    public void AutoResizeScalesTheDesignLayoutToTheScreen()
    {
        Do("screen 2560 1600");
        // The button is drawn at 900..1674 by 1000..1224, so a click at 451,501 misses it and the
        // title stays; 901,1001 lies just inside it.
        string unscaled = Do("click 451 501");
        Xunit.Assert.Contains("scene main menu", unscaled);
        Xunit.Assert.Contains("button play_btn \"\" 900,1000 774x224", unscaled);
        Xunit.Assert.Contains("scene main_menu 2", Do("click 901 1001"));
    }

    [Xunit.Fact]
    public void TitleButtons()
    {
        // The bottom corners of the title open the two store pages; nothing else on screen
        // changes.
        Xunit.Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.basketball", Do("click 100 760"));
        Xunit.Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=SampleGames", Do("click 1100 760"));
        Xunit.Assert.Contains("button sound_off", Do("click 600 650"));
        Xunit.Assert.Contains("button sound_on", Do("click 600 650"));
        string musicOff = Do("click 720 650");
        Xunit.Assert.Contains("button music_off", musicOff);
        // With music off, the description has no playing sound at all.
        Xunit.Assert.DoesNotContain("playing", musicOff);
        Xunit.Assert.Contains("playing game_sound (loop)", Do("click 720 650"));
        Xunit.Assert.Contains("scene main_menu 2", Do("click 600 550"));
    }

    [Xunit.Fact]
    public void TitleExitPanel()
    {
        // Escape hides the banner and shows the exit panel with a native ad; while the panel is
        // up, no button is drawn.
        string exit = Do("key Escape");
        Xunit.Assert.Contains("ads: HideBanner", exit);
        Xunit.Assert.Contains("ads: showNativeAd", exit);
        Xunit.Assert.DoesNotContain("inactive Exit_Panel", exit);
        Xunit.Assert.DoesNotContain("button", exit);
        // Sending Status_GUI with 0 closes the panel, brings the banner back and redraws the title
        // buttons.
        string back = Do("send Status_GUI 0");
        Xunit.Assert.Contains("ads: ShowBanner", back);
        Xunit.Assert.Contains("button play_btn", back);
        Xunit.Assert.Contains("quit", Do("send Quit"));
        Xunit.Assert.True(UnityEngine.Application.hasQuit);
    }

    [Xunit.Fact]
    public void TeamSelectMovesEachSideWithinTheList()
    {
        Do("click 600 550");
        // One press of the lower button puts Lions in the left slot at 150,400.
        Xunit.Assert.Contains("\"Lions\" 150,400", Do("click 250 560"));
        Do("click 250 330");
        Do("click 250 330");
        // Upper button pressed three times: the third lands on Sharks. One press of the lower
        // button from there gives Eagles.
        Xunit.Assert.Contains("\"Sharks\" 150,400", Do("click 250 330"));
        Xunit.Assert.Contains("\"Eagles\" 150,400", Do("click 250 560"));
        Do("click 1000 330");
        Do("click 1000 330");
        // The right slot moves on its own buttons, drawn at 1000,400, apart from the left one.
        Xunit.Assert.Contains("\"Sharks\" 1000,400", Do("click 1000 330"));
        Do("click 1000 560");
        Do("click 1000 560");
        Xunit.Assert.Contains("\"Lions\" 1000,400", Do("click 1000 560"));
        Xunit.Assert.Contains("scene main menu", Do("click 100 760"));
    }

    [Xunit.Fact]
    public void TeamSelectOkLoadsTheMatchWithTheChosenKits()
    {
        Do("click 600 550");
        Do("click 250 330");
        Do("click 1000 330");
        Do("click 1000 330");
        // The reference is taken now because the match scene's load removes the team select
        // objects, and Find would no longer see them.
        TeamSelectGui teams = UnityEngine.GameObject.Find("TeamSelectGui").GetComponent<TeamSelectGui>();
        string loading = Do("click 1100 760");
        Xunit.Assert.Contains("label Load_label \"Loading...\"", loading);
        // On the first OK no interstitial is shown; after the match scene has run, OK shows one.
        Xunit.Assert.DoesNotContain("ShowInterstitial", loading);
        // The chosen kit textures are set on the materials by index, one for the home side and one
        // for the away side.
        Xunit.Assert.Same(teams.player_kit_texture[1], teams.home_player_mat[1].mainTexture);
        Xunit.Assert.Same(teams.player_kit_texture[2], teams.away_player_mat[2].mainTexture);
        // The match loads between 3.5 and 4 seconds of game time after OK; until then the team
        // select screen remains.
        Xunit.Assert.Contains("scene main_menu 2", Do("wait 3.5"));
        Xunit.Assert.Contains("scene Basket_Match", Do("wait 0.5"));
        Do("load main_menu 2");
        Xunit.Assert.Contains("ads: ShowInterstitial", Do("click 1100 760"));
    }

    [Xunit.Fact]
    public void PauseMenu()
    {
        Do("load Basket_Match");
        // The pause button sets timeScale to 0. Frame adds seconds times timeScale to Time.time,
        // so routines waiting on game time stop too.
        string paused = Do("click 40 40");
        Xunit.Assert.Contains("timeScale 0", paused);
        Xunit.Assert.Contains("inactive Canvas", paused);
        Xunit.Assert.Contains("inactive JoyStick", paused);
        Xunit.Assert.Contains("ads: showNativeAd", paused);
        string resumed = Do("click 900 300");
        Xunit.Assert.Contains("timeScale 1", resumed);
        Xunit.Assert.DoesNotContain("inactive", resumed);
        Xunit.Assert.Contains("ads: hideNativeAd", resumed);
        paused = Do("key Escape");
        Xunit.Assert.Contains("timeScale 0", paused);
        Xunit.Assert.Contains("inactive Canvas", paused);
        Xunit.Assert.Contains("ads: showNativeAd", paused);
        // Leaving for the title restores timeScale to 1, so the menu's timed routines run again.
        Xunit.Assert.Contains("scene main menu, timeScale 1", Do("click 900 420"));
    }

    [Xunit.Fact]
    public void EscapeResumesAsResumeDoes()
    {
        Do("load Basket_Match");
        Do("key Escape");
        string resumed = Do("key Escape");
        Xunit.Assert.Contains("timeScale 1", resumed);
        Xunit.Assert.DoesNotContain("inactive", resumed);
        Xunit.Assert.Contains("ads: hideNativeAd", resumed);
    }

    [Xunit.Fact]
    public void TeamSelectMusicFollowsTheTitlesMusicKey()
    {
        Do("click 720 650");
        // Music turned off on the title stays off when team select opens.
        Xunit.Assert.DoesNotContain("playing", Do("click 600 550"));
    }

    [Xunit.Fact]
    public void GameOverScreens()
    {
        // Each game over scene name is used as it stands, spelling included.
        foreach (string scene in new string[] { "Game_over_win", "Game_over_loose", "Gmae_over_tie" })
        {
            string shown = Do("load " + scene);
            Xunit.Assert.Contains("ads: showVideoAd", shown);
            Xunit.Assert.Contains("playing " + scene + "_sound", shown);
            // 500,500 replays the match and 500,650 goes back to team select.
            Xunit.Assert.Contains("scene Basket_Match", Do("click 500 500"));
            Do("load " + scene);
            Xunit.Assert.Contains("scene main_menu 2", Do("click 500 650"));
        }
        Do("load main menu");
        Do("click 720 650");
        Xunit.Assert.DoesNotContain("playing", Do("load Game_over_win"));
    }

    [Xunit.Fact]
    public void MainMenu()
    {
        // The best score is stored before the load so the title reads it on its first frame.
        UnityEngine.PlayerPrefs.SetInt("hscore", 42);
        string title = Do("load Main_menu");
        Xunit.Assert.Contains("label labelStyle \"BEST SCORE : 42\"", title);
        Xunit.Assert.Contains("texture title2", title);
        // The two title textures swap each second of game time.
        Xunit.Assert.Contains("texture title1", Do("wait 1"));
        Xunit.Assert.Contains("texture title2", Do("wait 1"));
        string cars = Do("click 600 450");
        Xunit.Assert.Contains("sound: mclick", cars);
        Xunit.Assert.DoesNotContain("inactive select_car_obj", cars);
        Xunit.Assert.Contains("inactive select_car_obj", Do("key Escape"));
        Xunit.Assert.Contains("texture help_bg", Do("click 1200 180"));
        Xunit.Assert.Contains("button play ", Do("click 10 10"));
        Xunit.Assert.Contains("button sound_off", Do("click 1200 60"));
        // After the sound button turns sound off, the same click plays no click sound.
        Xunit.Assert.DoesNotContain("sound: mclick", Do("click 600 450"));
        Do("key Escape");
        // With the help and car panels closed, Escape quits.
        Xunit.Assert.Contains("quit", Do("key Escape"));
    }

    [Xunit.Fact]
    public void MMenuSoundButtonToggles()
    {
        Xunit.Assert.Contains("button Sound_on", Do("load M_menu"));
        Xunit.Assert.Contains("button sound_off", Do("click 600 450"));
        Xunit.Assert.Contains("button Sound_on", Do("click 600 450"));
    }

    [Xunit.Fact]
    public void MistakenCommandsChangeNothing()
    {
        string before = Program.Describe();
        float time = UnityEngine.Time.time;
        foreach (string mistake in new string[] { "jump", "click 10", "key Space", "wait soon", "send", "load nowhere", "screen 0 800" })
        {
            // Each malformed command only prints the error; the screen and game time are the same
            // as before.
            Xunit.Assert.Contains("mistaken command", Do(mistake));
            Xunit.Assert.Equal(before, Program.Describe());
            Xunit.Assert.Equal(time, UnityEngine.Time.time);
        }
    }
}
