using System.Linq;
using Xunit;

/// <summary>
/// Starts the game as host/ does (the same scene building, in-process) with a fresh save.
/// </summary>
public class HostStartTests
{
    [Fact]
    public void StartReachesTheMainPanel() { Isolated.Run(StartReachesTheMainPanelBody); }

    static void StartReachesTheMainPanelBody()
    {
        var play = new Play();
        Assert.Contains("MainPanel", play.host.OpenPanels().Select(p => p.name));
        string screen = play.Do("show");
        Assert.Contains("[MainPanel]", screen);
        Assert.Matches(@"text +MainPanel/levelText: 最高到达\d+层", screen);
        Assert.Contains("button   MainPanel/intoBtn", screen);
        Assert.Contains("text     MainPanel/intoText: 开始", screen);
        // The mediators stay found once all of them have reported ready.
        Assert.IsType<MainMediator>(MonoSingleton<UIManager>.Instance.GetMediator(typeof(MainMediator)));
    }
}
