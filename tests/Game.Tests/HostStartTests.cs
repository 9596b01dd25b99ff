using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the game as host/ does (the same scene building, in-process) with a fresh save.
/// </summary>
public class HostStartTests
{
    [Fact]
    public void StartReachesTheMainPanel()
    {
        string dir = Path.Combine(Path.GetTempPath(), "host-test-" + Guid.NewGuid().ToString("N"));
        EngineLoop.Reset();
        GameHost.UseSaveDir(dir);
        var output = new StringWriter();
        var host = new GameHost(output);
        try
        {
            Assert.True(host.Start(), output.ToString());
            Assert.Contains("MainPanel", host.OpenPanels().Select(p => p.name));

            output.GetStringBuilder().Clear();
            Assert.True(host.Execute("show"));
            string screen = output.ToString();
            Assert.Contains("[MainPanel]", screen);
            Assert.Matches(@"text +MainPanel/levelText: 最高到达\d+层", screen);
            Assert.Contains("button   MainPanel/intoBtn", screen);
            Assert.Contains("text     MainPanel/intoText: 开始", screen);
            Assert.True(host.exceptions.Count == 0, string.Join("\n", host.exceptions));

            Assert.True(host.Execute("no-such-command"));
            Assert.False(host.Execute("quit"));
        }
        finally
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}
