using System;
using System.IO;

/// <summary>
/// dotnet run --project host: starts the game and reads the player's commands from standard input,
/// one a line (help lists them). GAME_SAVE_DIR chooses the save folder (default ./save).
/// </summary>
public static class Program
{
    public static int Main()
    {
        // The game's log reaches the output once, through Application.logMessageReceived; the
        // stand-in's own console copy is dropped.
        TextWriter stdout = Console.Out;
        Console.SetOut(TextWriter.Null);
        Console.SetError(TextWriter.Null);
        string dir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
        stdout.WriteLine("Save: " + GameHost.UseSaveDir(string.IsNullOrEmpty(dir) ? "save" : dir));
        var host = new GameHost(stdout);
        host.Start();
        host.Show();
        stdout.WriteLine("Type help for the commands.");
        bool echo = Console.IsInputRedirected;
        for (string line; ; )
        {
            if (!echo) stdout.Write("> ");
            if ((line = Console.In.ReadLine()) == null) break;
            if (echo) stdout.WriteLine("> " + line);
            if (!host.Execute(line)) break;
        }
        return 0;
    }
}
