// One test a job of the game, through the start as a person types to it.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Start;

public class JobTests
{
    [Fact]
    public void PreloaderForwardsToHomeWithItsBannerAtTheTop()
    {
        string output = Run("");
        // With no commands only start-up runs: Preloader must be the first scene printed, Home
        // must follow, and the top banner is added after Home loads.
        Assert.Matches(@"^Scene: Preloader\n(.*\n)*Scene: Home\n(.*\n)*StartApp: AUTOMATIC banner at TOP\n", output);
    }

    [Fact]
    public void PlayLoadsMainAfterTwoTenthsOfASecondWithTheClickSound()
    {
        // Play waits before loading. At 0.1 s Home is still up with the click sound playing, and
        // at 0.2 s Main is up, which is why ToMain waits 0.2.
        var shows = Shows(Run("click Play;wait 0.1;show;wait 0.1;show"));
        Assert.StartsWith("Home ==", shows[0]);
        Assert.Contains("Click: playing", shows[0]);
        Assert.StartsWith("Main ==", shows[1]);
    }

    [Fact]
    public void SummaryRestartLoadsMainAtOnceWithThreeTurns()
    {
        // Three lost level-1 rounds, each followed by the 1.5 s reload, use up all three turns.
        // With no level won, the verdict is the first one, 110.7, and Restart followed by show
        // with no wait must already give Main with 3 turns.
        string lost = string.Concat(Enumerable.Repeat(Round(1, false) + ";wait 1.5;", 3));
        var shows = Shows(Run(ToMain + lost + "show;click Restart;show"));
        Assert.StartsWith("Summary ==", shows[0]);
        Assert.Contains("Your Mental Age is 110.7 Years", shows[0]);
        Assert.StartsWith("Main ==", shows[1]);
        Assert.Contains("Chances: text \"Turns Left: 3\"", shows[1]);
    }

    [Fact]
    public void ARoundShowsTheNumbersHidesThemAndRevealsEachClickedTile()
    {
        // After Main loads, no tile is shown at 3.9 s, the numbers show at 4 s with tiles taking
        // no click, and they are hidden at 6 s. Button2 is clicked first, out of order, yet the
        // message stays empty. The failure shows only once all three tiles are clicked.
        var shows = Shows(Run(ToMain + "wait 3.9;show;wait 0.1;show;wait 2;show;click Button2;show;click Button1;click Button3;show"));
        Assert.DoesNotContain("Button1", shows[0]);
        Assert.Matches(@"Button1: sprite none, takes no click\n  Button1/Number: text ""[1-9]""", shows[1]);
        Assert.Matches(@"Button1: sprite 1, takes clicks\n  Button1/Number: text """"", shows[2]);
        Assert.Matches(@"Button2: sprite none, takes no click\n  Button2/Number: text ""1[1-9]""", shows[3]);
        Assert.Contains("Message: text \"\"", shows[3]);
        Assert.Contains("Message: text \"You failed\"", shows[4]);
    }

    [Fact]
    public void RightOrderShowsNextWhichHandsOnTheTurnsLeft()
    {
        // One lost round drops the turns from 3 to 2. The won round then shows Next, and Main2
        // must start with those 2 turns, not a fresh 3.
        var shows = Shows(Run(ToMain + Round(1, false) + ";wait 1.5;" + Round(1, true) + ";show;click Next;show"));
        Assert.Contains("Message: text \"You have completed successfully\"", shows[0]);
        Assert.Contains("Correct: playing", shows[0]);
        Assert.Contains("Next: takes clicks", shows[0]);
        Assert.StartsWith("Main2 ==", shows[1]);
        Assert.Contains("Chances: text \"Turns Left: 2\"", shows[1]);
    }

    [Fact]
    public void WrongOrderCostsATurnAndReloadsTheLevelAfterOneAndAHalfSeconds()
    {
        // The reload comes at 1.5 s: at 1.4 s the failure is still shown, and at 1.5 s the message
        // is cleared while the lowered count of 2 survives. Main is printed twice, once from
        // ToMain and once from the reload.
        string output = Run(ToMain + Round(1, false) + ";show;wait 1.4;show;wait 0.1;show");
        var shows = Shows(output);
        Assert.Contains("Message: text \"You failed\"", shows[0]);
        Assert.Contains("Wrong: playing", shows[0]);
        Assert.Contains("Chances: text \"Turns Left: 2\"", shows[0]);
        Assert.Contains("You failed", shows[1]);
        Assert.Contains("Message: text \"\"", shows[2]);
        Assert.Contains("Chances: text \"Turns Left: 2\"", shows[2]);
        Assert.Equal(2, Regex.Matches(output, "Scene: Main\n").Count);
    }

    [Fact]
    public void NoTurnsLeftIsGameOverThenSummaryAndANewGameHasThreeTurns()
    {
        string prefs = NewPrefs();
        string lostTwice = Round(2, false) + ";wait 1.5;" + Round(2, false);
        // The turns go from 3 to 2 on a level-1 loss, then level 1 is won and level 2 is lost
        // twice, leaving 0. The summary follows game over after 1 s, so Main2 is still shown at
        // 0.9 s, and the verdict is 93.3. Two Escapes go home, and a new game has 3 turns.
        var shows = Shows(Run(ToMain + Round(1, false) + ";wait 1.5;" + Round(1, true) + ";click Next;" + lostTwice
            + ";show;wait 0.9;show;wait 0.1;show;key Escape;key Escape;" + ToMain + "show", prefs));
        Assert.Contains("Message: text \"Game Over\"", shows[0]);
        Assert.Contains("Chances: text \"Turns Left: 0\"", shows[0]);
        Assert.StartsWith("Main2 ==", shows[1]);
        Assert.StartsWith("Summary ==", shows[2]);
        Assert.Contains("Mental Age is 93.3 Years", shows[2]);
        Assert.StartsWith("Main ==", shows[3]);
        Assert.Contains("Chances: text \"Turns Left: 3\"", shows[3]);
    }

    /// <summary>
    /// This is indexed by the lost level minus one. The case-insensitive match covers verdicts
    /// written as "Mental Age ... Years" and as "mental age ... years".
    /// </summary>
    static readonly string[] MentalAges = { "110.7", "93.3", "78.6", "50.6", "35.5", "30.1", "25", "22", "19", "17", "15", "13", "11", "10" };

    [Theory]
    [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)]
    [InlineData(8)] [InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)] [InlineData(13)]
    public void EveryLevelIsWonThenTheNextOneLostThriceGivesItsVerdict(int lost)
    {
        // Each won level is shown before Next, so shows[level - 1] is that level's screen. Level
        // 1's scene is Main, and later ones are MainN.
        string won = string.Concat(Enumerable.Range(1, lost - 1).Select(level => Round(level, true) + ";show;click Next;"));
        string lostThrice = string.Concat(Enumerable.Repeat(Round(lost, false) + ";wait 1.5;", 3));
        var shows = Shows(Run(ToMain + won + lostThrice + "show"));
        for (int level = 1; level < lost; level++)
        {
            Assert.StartsWith((level == 1 ? "Main" : "Main" + level) + " ==", shows[level - 1]);
            Assert.Contains("You have completed successfully", shows[level - 1]);
        }
        Assert.StartsWith("Summary ==", shows[lost - 1]);
        Assert.Matches("(?i)mental age is " + MentalAges[lost - 1] + " years", shows[lost - 1]);
    }

    [Fact]
    public void Main13WonSavesLevel13AndShowsSummary()
    {
        string prefs = NewPrefs();
        string won = string.Concat(Enumerable.Range(1, 12).Select(level => Round(level, true) + ";click Next;"));
        // Winning level 13 leads to the summary after 1 s with the verdict of 10 years. Level=13
        // is written to the prefs file in PlayerPrefs' key=value lines.
        var shows = Shows(Run(ToMain + won + Round(13, true) + ";show;wait 1;show", prefs));
        Assert.StartsWith("Main13 ==", shows[0]);
        Assert.Contains("You have completed successfully", shows[0]);
        Assert.StartsWith("Summary ==", shows[1]);
        Assert.Contains("Your mental age is 10 years", shows[1]);
        Assert.Contains("Level=13", File.ReadAllText(prefs));
    }

    [Fact]
    public void MusicToggleMutesAllSoundAndTheChoiceIsKeptOnTheNextSceneAndTheNextStart()
    {
        string prefs = NewPrefs();
        // Muting pauses all sound and swaps the toggle to Misc/2. A direct PlayMusic still starts
        // the music, but the mute holds again on Home after Main. A second run sharing the prefs
        // file starts muted, and one click restores Misc/1.
        var shows = Shows(Run("click MusicToggle;show;send Music PlayMusic;show;" + ToMain + "key Escape;key Escape;show", prefs));
        Assert.Contains("Music: not playing\n  MusicToggle: sprite Misc/2", shows[0]);
        Assert.Contains("sound paused: yes", shows[0]);
        Assert.Contains("Music: playing", shows[1]);
        Assert.StartsWith("Home ==", shows[2]);
        Assert.Contains("Music: not playing\n  MusicToggle: sprite Misc/2", shows[2]);
        var next = Shows(Run("show;click MusicToggle;show", prefs));
        Assert.Contains("Music: not playing\n  MusicToggle: sprite Misc/2", next[0]);
        Assert.Contains("sound paused: yes", next[0]);
        Assert.Contains("Music: playing\n  MusicToggle: sprite Misc/1", next[1]);
        Assert.Contains("sound paused: no", next[1]);
    }

    [Fact]
    public void BackKeyTwiceWithinFiveSecondsGoesHomeAndOnceIsForgottenAfterFive()
    {
        // A first Escape is forgotten after exactly 5 s, so the next press counts as a first one
        // again. Presses 4.9 s apart go home.
        var shows = Shows(Run(ToMain + "key Escape;wait 5;key Escape;show;key Escape;wait 4.9;key Escape;show"));
        Assert.StartsWith("Main ==", shows[0]);
        Assert.StartsWith("Home ==", shows[1]);
    }

    [Fact]
    public void BackKeyOnHomeShowsTheLoadedAdThenQuits()
    {
        // The first Escape is taken by the loaded ad. The second finds none and quits, with the
        // reminder scheduled on the way out, and the second show prints no screen.
        string output = Run("key Escape;show;key Escape;show");
        Assert.Matches(@"StartApp: ad shown\n== Home ==", output);
        Assert.Matches(@"Application.Quit\nNotification: .*\n$", output);
        Assert.Single(Shows(output));
    }

    [Fact]
    public void QuitMoreAppsRateAndShareReachTheDevice()
    {
        // Rate's URL is checked only up to id=. Share sends a text/plain SEND intent with an empty
        // subject, and after Quit the show prints nothing.
        string output = Run("click MoreApps;click Rate;click Share;click Quit;show");
        Assert.Contains("OpenURL: market://search?q=pub:just+fun\nOpenURL: market://details?id=", output);
        Assert.Contains("Intent: android.intent.action.SEND, type text/plain, android.intent.extra.TEXT=\"Test your memory with this game\", android.intent.extra.SUBJECT=\"\"", output);
        Assert.Contains("Application.Quit", output);
        Assert.Empty(Shows(output));
    }

    [Fact]
    public void AdsShowBannersPerSceneAndOneInterstitialAndAdManagerLivesOn()
    {
        // Main shows an interstitial and swaps Home's top banner for a bottom one. Main2 gets a
        // bottom banner but no interstitial, so its one "ad shown" comes from ShowVideo, which
        // then loads another ad. AdManager is listed first on Main2, so it outlived the load.
        string output = Run(ToMain + Round(1, true) + ";click Next;show;send AdManager ShowVideo");
        string main = output.Substring(output.IndexOf("Scene: Main\n"));
        Assert.Matches(@"StartApp: ad shown\n(.*\n)*StartApp: banner at TOP removed\n(.*\n)*StartApp: AUTOMATIC banner at BOTTOM", main);
        string main2 = main.Substring(main.IndexOf("Scene: Main2\n"));
        Assert.Contains("StartApp: AUTOMATIC banner at BOTTOM", main2);
        Assert.Matches(@"== Main2 ==\n  AdManager\n", main2);
        Assert.Matches(@"\n  sound paused: no\nStartApp: ad shown\nStartApp: ad loaded\n", main2);
        Assert.Single(Regex.Matches(main2, "ad shown"));
    }

    [Fact]
    public void ReminderIsScheduledForADayEachTimeTheAppIsPausedOrClosed()
    {
        // Pausing and quitting each schedule one reminder due in a one-day TimeSpan, which prints
        // as 1.00:00:00.
        string output = Run("pause;quit");
        Assert.Equal(2, Regex.Matches(output, @"Notification: id \d+ in 1\.00:00:00: Notification from .*: Get Ready to sharpen your memory\n").Count);
    }

    [Fact]
    public void DressUpLoadsItsScene()
    {
        Assert.Contains("Scene: AnnaDressUp", Run("click DressUp"));
    }

    [Fact]
    public void CountDownDoneBeforeTheRoundStartsMeansNoDeal()
    {
        // CountDown is finished by hand right after Main2 loads. Six seconds later no tile has
        // been dealt, and the timer has no sprite.
        var shows = Shows(Run(ToMain + Round(1, true) + ";click Next;send CountDown SetCountDownNow;wait 6;show"));
        Assert.StartsWith("Main2 ==", shows[0]);
        Assert.DoesNotContain("Button1", shows[0]);
        Assert.Contains("Timer: sprite none", shows[0]);
    }
}
