/*
 * Each test makes a Game on its own temporary prefs file, plays space-separated steps through
 * Game.Step, and checks the returned screen text, the saved PlayerPrefs values and what was
 * written to standard error. The game state, the stub objects, PlayerPrefs and the redirected
 * error stream are all static, so the assembly attribute turns off parallel runs. Restart builds a
 * second Game on the same file, which reloads the saved values from disk.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of ../shared/JOBS.md, played as the player plays them: from scene 0, pressing buttons by
/// name and letting game time pass, each test with an empty PlayerPrefs file of its own.
/// </summary>
public class JobTests : IDisposable
{
    /// <summary>
    /// Four zeros, then confirm; on an empty prefs file the tests expect this PIN to reach the
    /// menu, scene 2.
    /// </summary>
    const string login = "n0 n0 n0 n0 right";
    /// <summary>
    /// A wrong PIN; three of these in a row lead to scene 7.
    /// </summary>
    const string miss = "n1 n1 n1 n1 right";
    static readonly string[] pinKeys = { "p1", "p2", "p3", "p4" };
    /// <summary>
    /// GetTempFileName creates the file empty, so PlayerPrefs.Open reads no lines and starts with
    /// no keys.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();
    /// <summary>
    /// Collects the exceptions that Game.Guard logs; PinEntryRules expects it to stay empty.
    /// </summary>
    readonly StringWriter errors = new StringWriter();
    Game game;

    public JobTests()
    {
        // This is set before the Game is made because the Game constructor already runs Start
        // methods, whose exceptions go to standard error.
        Console.SetError(errors);
        game = new Game(prefs);
    }

    public void Dispose()
    {
        // Only the file is removed here; the static game state is cleared by the next Game
        // constructor.
        File.Delete(prefs);
    }

    /// <summary>
    /// Plays the steps and gives the last screen.
    /// </summary>
    string Play(string steps)
    {
        var screen = "";
        // Steps are split on single spaces only. A doubled space gives an empty step, whose screen
        // reads "no active button".
        foreach (var step in steps.Split(' '))
            screen = game.Step(step);
        // Only the last step's screen is returned. Each screen holds only its own step's sounds,
        // since Screen clears the events.
        return screen;
    }

    void Restart()
    {
        // Opening the same file again makes the new Game read the values that the last one saved.
        game = new Game(prefs);
    }

    static void Scene(int index, string screen)
    {
        Assert.StartsWith($"scene {index}\n", screen);
    }

    [Fact]
    public void Boot()
    {
        var screen = game.Screen();
        // The constructor settles scene 0, which has already loaded scene 1 by the time the first
        // screen is taken.
        Scene(1, screen);
        Assert.Contains("music playing", screen);
        Play(login + " op1 check op2 check");
        // Find sees only active live objects, so these scene-0 objects must have survived two
        // scene loads.
        Assert.All(new[] { "bolos", "pin_holder", "Holder" }, name => Assert.NotNull(GameObject.Find(name)));
    }

    [Fact]
    public void PinLogin()
    {
        Assert.Contains("star: \"*  *  \"", Play("n1 n2"));
        var wrong = Play("n3 n4 right");
        Assert.Contains("sound: wrong", wrong);
        Assert.Contains("star: \" \"", wrong);
        var menu = Play(login);
        Scene(2, menu);
        Assert.Contains("sound: mem", menu);
    }

    [Fact]
    public void Lockout()
    {
        var locked = Play($"{miss} {miss} {miss}");
        Scene(7, locked);
        Assert.Contains("music paused", locked);
        Assert.DoesNotContain("sign(Clone)", locked);
        // Each "0.5" step runs 25 frames of 0.02 seconds. The clone is listed under shown only
        // while it is active and has no components.
        Assert.Contains("shown: sign(Clone)", Play("0.5"));
        Assert.DoesNotContain("sign(Clone)", Play("0.5"));
        var reset = Play("reseting");
        Scene(10, reset);
        Assert.Contains("music playing", reset);
        // The reset's events were cleared by its own screen, so this checks that qp itself makes
        // no music change.
        Assert.DoesNotContain("music", Play("qp"));
        // A default of -1 tells a key saved as 0 apart from a missing key.
        Assert.All(pinKeys, key => Assert.Equal(0, PlayerPrefs.GetInt(key, -1)));

        Restart();
        Play($"{miss} {miss} {miss} quit");
        Assert.True(game.Over);
    }

    [Fact]
    public void ResetScreen()
    {
        Scene(10, Play("qp"));
        var pin = Play("qp");
        Scene(1, pin);
        Assert.Contains("sound: adt", pin);
    }

    [Fact]
    public void Menu()
    {
        Play(login);
        foreach (var (option, index) in new[] { ("op1", 3), ("op2", 4), ("op3", 5), ("op4", 6), ("op5", 8) })
        {
            var screen = Play(option);
            Scene(index, screen);
            Assert.Contains("sound: mem", screen);
            Scene(2, Play("check"));
        }
        Assert.Contains("the game has ended", Play("op6"));
    }

    [Fact]
    public void Balance()
    {
        // This is written before Restart because PlayerPrefs reads the file only when a Game is
        // made.
        File.WriteAllText(prefs, "Curram=250");
        Restart();
        Assert.Contains("balance: \"BALANCE : $250\"", Play(login + " op1"));
        Scene(2, Play("check"));
    }

    [Fact]
    public void Deposit()
    {
        Assert.Contains("depo: \"Amount to be deposited = $150\" (cyan)", Play(login + " op2 d50 d100"));
        var done = Play("checkmark");
        Assert.Contains("depo: \"$150 deposited.\" (green)", done);
        Assert.Contains("sound: money", done);
        Assert.DoesNotContain("checkmark", done);
        Assert.Equal(150f, PlayerPrefs.GetFloat("Curram", 0f));
    }

    [Fact]
    public void Withdraw()
    {
        var refused = Play(login + " op2 d500 checkmark check op3 d500 d100 checkmark");
        Assert.Contains("withdraw_text: \"Insufficient Balance.\" (red)", refused);
        Assert.Contains("sound: wrong", refused);
        var paid = Play("check op3 d100 checkmark");
        Assert.Contains("withdraw_text: \"$100 withdrawn\nPlease collect the cash.\" (green)", paid);
        // 500 deposited, 600 refused, then 100 withdrawn leaves 400.
        Assert.Equal(400f, PlayerPrefs.GetFloat("Curram", 0f));
    }

    [Fact]
    public void Credits()
    {
        Assert.Contains("dev: \"D\"", Play(login + " op4"));
        // After 0.1 more seconds a second letter shows; three seconds later the full line does.
        Assert.Contains("dev: \"DE\"", Play("0.1"));
        Assert.Contains("dev: \"DEVELOPED BY - ALEX M DOE\"", Play("3"));
        Scene(2, Play("check"));
    }

    [Fact]
    public void PinChangeGate()
    {
        Scene(2, Play(login + " op5 check"));
        var wrong = Play("op5 n1 n1 n1 n1 checker");
        Assert.Contains("sound: wrong", wrong);
        Assert.Contains("star: \" \"", wrong);
        Scene(9, Play("n0 n0 n0 n0 checker"));
    }

    [Fact]
    public void NewPin()
    {
        var changed = Play(login + " op5 n0 n0 n0 n0 checker n1 n2 n3 n4 checker");
        Assert.Contains("kk: \"PIN CHANGED SUCCESSFULLY\" (green)", changed);
        // The exact list shows that checker is no longer among the active buttons.
        Assert.Contains("buttons: n0 n1 n2 n3 n4 n5 n6 n7 n8 n9 returning\n", changed);
        Assert.Equal(new[] { 1, 2, 3, 4 }, pinKeys.Select(key => PlayerPrefs.GetInt(key, -1)));
        Scene(2, Play("returning"));
        Restart();
        // After the restart, the old PIN 0000 no longer leaves scene 1.
        Scene(1, Play(login));
        Scene(2, Play("n1 n2 n3 n4 right"));
    }

    [Fact]
    public void Persistence()
    {
        Play(login + " op2 d500 checkmark");
        Restart();
        Assert.Contains("BALANCE : $500", Play(login + " op1"));
    }

    [Fact]
    public void PinEntryRules()
    {
        var short_ = Play("n0 n0 n0 right");
        Scene(1, short_);
        Assert.DoesNotContain("sound", short_);
        Assert.Contains("sound: wrong", Play(miss));
        Assert.Contains("sound: wrong", Play(miss));
        var third = Play(miss);
        // The third miss goes to scene 7 instead of playing the wrong sound.
        Assert.DoesNotContain("sound: wrong", third);
        Scene(7, third);

        Restart();
        var partial = Play(login + " op5 n0 n0 n0 n0 checker n5 n5 checker");
        Assert.DoesNotContain("PIN CHANGED", partial);
        Assert.Contains("checker", partial);
        // A two-digit PIN is not saved, so p1 is still missing.
        Assert.Equal(-1, PlayerPrefs.GetInt("p1", -1));

        Restart();
        // A fifth digit at login, a fifth digit in the new PIN, and a digit after the change must
        // not alter the saved PIN or throw.
        Play("n0 n0 n0 n0 n5 right op5 n0 n0 n0 n0 checker n1 n2 n3 n4 n5 checker n6");
        Assert.Equal(new[] { 1, 2, 3, 4 }, pinKeys.Select(key => PlayerPrefs.GetInt(key, -1)));
        Assert.Empty(errors.ToString());
    }

    [Fact]
    public void AmountRules()
    {
        Assert.Contains("checkmark", Play(login + " op2 checkmark"));
        Assert.Contains("checkmark", Play("check op3 checkmark"));
        var deposited = Play("check op2 d500 checkmark d100");
        Assert.Contains("\"$500 deposited.\"", deposited);
        // The d100 pressed after the deposit plays no sound.
        Assert.DoesNotContain("sound", deposited);
        Assert.Contains("\"$500 withdrawn", Play("check op3 d500 checkmark"));
        // 500 deposited and 500 withdrawn leave 0; the default of -1 would show a missing key.
        Assert.Equal(0f, PlayerPrefs.GetFloat("Curram", -1f));
    }
}
