// Runs the start as a program, with typed commands, and reads what it prints.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

static class Start
{
    /// <summary>Each test gets its own saved values, which a second start may share.</summary>
    public static string NewPrefs() => Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    public static string Run(string commands, string prefs = null)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        info.Environment["PLAYERPREFS_FILE"] = prefs ?? NewPrefs();
        using var process = Process.Start(info);
        process.StandardInput.Write(commands.Replace(";", "\n") + "\n");
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    /// <summary>What each show printed, from its "== Scene ==" line on.</summary>
    public static List<string> Shows(string output) =>
        Regex.Matches(output, @"== (.*\n)*?  sound paused: \w+").Select(show => show.Value.Substring(3)).ToList();

    public static string Tile(int level, int k) => "Button" + (level >= 8 ? k.ToString("00") : k.ToString());

    /// <summary>The tiles in ascending order: 1 to n up to level 7, then level 9's bands.</summary>
    public static int[] Order(int level) =>
        level < 8 ? Enumerable.Range(1, level + 2).ToArray() : new[] { 3, 4, 1, 2, 5, 6, 8, 9, 7, 10, 11, 12, 13, 14, 15 }.Take(level + 2).ToArray();

    /// <summary>A whole round: the deal, then every tile clicked, in the right order or reversed.</summary>
    public static string Round(int level, bool right) =>
        "wait 6;" + string.Join(";", (right ? Order(level) : Order(level).Reverse()).Select(k => "click " + Tile(level, k)));

    public const string ToMain = "click Play;wait 0.2;";
}
