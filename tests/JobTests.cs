/*
 * Drives Host with the same text commands a user would type and checks the screen line each
 * command returns; some tests also read what the scripts stored in PlayerPrefs or wrote to the
 * console.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so these tests run one at a time, each from a new Host: PlayerPrefs, Input and the console are static
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so each test gets a new Host on the
    /// form; PlayerPrefs written by earlier tests stay.
    /// </summary>
    private readonly Host host = new Host();
    /// <summary>
    /// The colour command leaves alpha at Color's default of 1, hence the fourth channel.
    /// </summary>
    private const string Reds = "'Reds' on RGBA(1, 0, 0, 1)", Blues = "'Blues' on RGBA(0, 0, 1, 1)";

    /// <summary>
    /// Only the screen after the last line is returned.
    /// </summary>
    private string Run(params string[] lines)
    {
        string shown = null;
        foreach (string line in lines)
            shown = host.Run(line);
        return shown;
    }

    private string StartMatch()
    {
        return Run("type 1 Reds", "pick 1", "colour 1 1 0 0", "done 1", "type 2 Blues", "pick 2", "colour 2 0 0 1", "done 2", "start");
    }

    [Fact]
    public void FormShowsStoredTeamsWhenItOpensAgain()
    {
        StartMatch();
        // A second Host reads back what the first one stored when start was pressed.
        Assert.Equal($"Portrait | {Reds} | {Blues} | Start", new Host().Show());
    }

    [Fact]
    public void StartStoresTeamsWithDefaultNameAndOpensTimer()
    {
        Assert.StartsWith("Landscape | " + Reds, Run("type 1 Reds", "type 2", "pick 1", "colour 1 1 0 0", "done 1", "start"));
        Assert.Equal("Team 2", PlayerPrefs.GetString("Team2"));
        Assert.Equal(new Color(1f, 0f, 0f), PlayerPrefsX.GetColor("Colour1"));
    }

    [Fact]
    public void ColourButtonOpensPickerAndDoneBringsFormBack()
    {
        string form = host.Show();
        Assert.EndsWith("| picker open | hidden", host.Run("pick 1"));
        Assert.Equal("start: that control is hidden", host.Run("start"));
        Assert.Equal(form, host.Run("done 1"));
    }

    [Fact]
    public void TimerCountsDownTurnsRedBeepsAndStopsAtZero()
    {
        Assert.Contains($"| {Reds} | 4:00 | Play", StartMatch());
        // 32 frames take one second off 4:00; the pause click also turns the sprite to Pause.
        Assert.Contains("| 3:59 | Pause", Run("pause", "wait 1"));
        // 1 + 228 seconds have passed, and 240 − 229 = 11 seconds remain.
        Assert.Contains("| 0:11 | ", host.Run("wait 228"));
        TextWriter console = Console.Out;
        StringWriter played = new StringWriter();
        Console.SetOut(played);
        // The console is captured from here, so it holds only the last 11.5 seconds of sound.
        Assert.Contains("| 0:10 red | ", host.Run("wait 1"));
        // A further 10.5 seconds would pass zero, so the clock is expected to stop at 0:00.
        Assert.Contains("| 0:00 red | ", Run("wait 9.5", "wait 1"));
        Console.SetOut(console);
        Assert.Equal(string.Concat(Enumerable.Repeat("plays Beep1\n", 10)) + "plays Beep2\n", played.ToString());
    }

    [Fact]
    public void PauseStopsAndResumesClock()
    {
        StartMatch();
        Assert.Contains("| 3:59 | Pause", Run("pause", "wait 1"));
        Assert.Contains("| 3:59 | Play", Run("pause", "wait 1"));
        Assert.Contains("| 3:58 | Pause", Run("pause", "wait 1"));
    }

    [Fact]
    public void TapHandsTurnToOtherTeam()
    {
        StartMatch();
        // After 232 seconds the tap is expected to put the other team on a fresh 4:00 while the
        // clock is still running.
        Run("pause", "wait 231");
        Assert.StartsWith($"Landscape | {Blues} | 4:00 | Pause", host.Run("tap"));
        Assert.Contains("| 3:59 | Pause", host.Run("wait 1"));
        Assert.StartsWith("Landscape | " + Reds, host.Run("tap"));
    }

    [Fact]
    public void BackReturnsToFormAndNewTimerOpensStopped()
    {
        StartMatch();
        Assert.StartsWith("Portrait | " + Reds, Run("pause", "wait 1", "back"));
        // After back, the new timer still shows 4:00 and Play once a second has passed.
        Assert.StartsWith($"Landscape | {Reds} | 4:00 | Play", Run("start", "wait 1"));
    }

    [Fact]
    public void HeaderShowsBothStoredTeams()
    {
        Assert.EndsWith($"| header {Reds}, {Blues}", StartMatch());
    }
}
