// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests
{
    [Xunit.Fact]
    public void AutoResizeScalesTheDesignLayoutToTheScreen()
    {
        UnityEngine.Engine.Reset();
        UnityEngine.Application.scenes["main_menu 2"] = delegate { };
        UnityEngine.GameObject title = new UnityEngine.GameObject("title");
        title.AddComponent<UnityEngine.AudioSource>();
        title.AddComponent<MainUI>().play_btn = new UnityEngine.GUIStyle { name = "play_btn" };
        UnityEngine.Screen.width = 2560;
        UnityEngine.Screen.height = 1600;
        UnityEngine.Engine.Click(451, 501, 0.125f);
        Xunit.Assert.Contains("button play_btn \"\" 900,1000 774x224", UnityEngine.GUI.drawn);
        Xunit.Assert.Null(UnityEngine.Application.loadedLevelName);
        UnityEngine.Engine.Click(901, 1001, 0.125f);
        Xunit.Assert.Equal("main_menu 2", UnityEngine.Application.loadedLevelName);
    }
}
