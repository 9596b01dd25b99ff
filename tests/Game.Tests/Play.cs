using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// A session started as host/ starts it, with its own save folder; commands are typed as a player would.
/// </summary>
public class Play
{
    public readonly string saveDir;
    public readonly StringWriter output = new StringWriter();
    public readonly GameHost host;

    public Play(string saveDir = null, int seed = 1)
    {
        this.saveDir = saveDir ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        GameHost.UseSaveDir(this.saveDir);
        UnityEngine.Random.InitState(seed);
        host = new GameHost(output);
        Assert.True(host.Start(), output.ToString());
    }

    /// <summary>
    /// A new run on difficulty 1, past the embattle, on the map of floor 1.
    /// </summary>
    public static Play ToTheMap()
    {
        var play = new Play();
        play.Do("press MainPanel/intoBtn");
        play.Do("press DifficultyPanel/box1");
        play.Do("press PetBattlePanel/exitBtn");
        Assert.True(play.IsOpen("MapPanel"));
        return play;
    }

    public PlayerManager pm { get { return Singleton<PlayerManager>.Instance; } }
    public MissionManager mm { get { return MonoSingleton<MissionManager>.Instance; } }

    /// <summary>
    /// Runs a command and returns what it printed; the session must go on and raise no exception.
    /// </summary>
    public string Do(string command)
    {
        output.GetStringBuilder().Clear();
        Assert.True(host.Execute(command), output.ToString());
        Assert.True(host.exceptions.Count == 0, string.Join("\n", host.exceptions));
        return output.ToString();
    }

    public bool IsOpen(string panel)
    {
        foreach (GameObject p in host.OpenPanels()) if (p.name == panel) return true;
        return false;
    }
}
