// The rules and branches that the jobs rest on, through the start.
using System.Linq;
using Xunit;
using static Start;

public class RuleTests
{
    [Fact]
    public void TilesTakeNoClickDuringThePreviewNorASecondClickOnceRevealed()
    {
        // The Button2 click at 4 s falls in the preview, and the second Button1 click hits a
        // revealed tile. Both are ignored, so the clicks that count still go 1, 2, 3 and the round
        // is won.
        var shows = Shows(Run(ToMain + "wait 4;click Button2;wait 2;click Button1;click Button1;click Button2;click Button3;show"));
        Assert.Contains("Message: text \"You have completed successfully\"", shows[0]);
    }

    [Fact]
    public void HandedOnTurnsAreReadOnceSoAReloadKeepsTheLoweredCount()
    {
        // The turns drop from 3 to 2 at level 1, carry through Main2 and Main3, then drop to 1.
        // The reload of Main3 must keep 1 rather than read the handed-on 2 again.
        var shows = Shows(Run(ToMain + Round(1, false) + ";wait 1.5;" + Round(1, true) + ";click Next;" + Round(2, true) + ";click Next;"
            + Round(3, false) + ";wait 1.5;show"));
        Assert.StartsWith("Main3 ==", shows[0]);
        Assert.Contains("Chances: text \"Turns Left: 1\"", shows[0]);
    }

    [Fact]
    public void TheThreeTurnsOfANewGameApplyToOneLoadOnly()
    {
        string lostThrice = string.Concat(Enumerable.Repeat(Round(2, false) + ";wait 1.5;", 3));
        // Restart gives 3 turns for one load only, so one loss then reloads with 2.
        var shows = Shows(Run(ToMain + Round(1, true) + ";click Next;" + lostThrice + "click Restart;" + Round(1, false) + ";wait 1.5;show"));
        Assert.StartsWith("Main ==", shows[0]);
        Assert.Contains("Chances: text \"Turns Left: 2\"", shows[0]);
    }

    [Fact]
    public void UnknownCommandsAndObjectsGetAnErrorAndThePlayGoesOn()
    {
        // Each bad command prints one error in order and play goes on. A negative wait and a key
        // other than Escape count as unknown.
        string output = Run("dance;click Nothing;send Nothing Start;wait -1;key Enter;show");
        Assert.Contains("error: unknown command dance\nerror: no object Nothing\nerror: no object Nothing\n"
            + "error: unknown command wait -1\nerror: unknown command key Enter\n== Home ==", output);
    }
}
