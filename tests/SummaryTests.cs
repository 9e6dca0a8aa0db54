// The summary's verdicts, on the start's own Summary scene in this process.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SummaryTests
{
    [Theory]
    [InlineData(0, "Your Mental Age is 110.7 Years")]
    [InlineData(1, "Your Mental Age is 93.3 Years")]
    [InlineData(2, "Your Mental Age is 78.6 Years")]
    [InlineData(3, "Your brain is functioning at 4%")]
    [InlineData(4, "Your brain is functioning at 5%")]
    [InlineData(5, "Your mental age is 30.1 years")]
    [InlineData(6, "Your mental age is 25 years")]
    [InlineData(7, "Your mental age is 22 years")]
    [InlineData(8, "Your mental age is 19 years")]
    [InlineData(9, "Your mental age is 17 years")]
    [InlineData(10, "Your mental age is 15 years")]
    [InlineData(11, "Your mental age is 13 years")]
    [InlineData(12, "Your mental age is 11 years")]
    [InlineData(13, "Your mental age is 10 years")]
    [InlineData(14, "Summary")]
    [InlineData(null, "Summary")]
    public void SummaryGivesTheVerdictForTheSavedLevelElseKeepsItsText(int? level, string verdict)
    {
        // The saved values are static and shared across cases, so each case sets or deletes Level
        // itself. Level 14 and a missing key both leave the scene's own text.
        if (level == null) PlayerPrefs.DeleteKey("Level");
        else PlayerPrefs.SetInt("Level", level.Value);
        // Load calls SceneBuilder, so it must be set before the pending scene takes effect.
        Engine.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Summary");
        // A zero wait still runs a frame, at whose end the pending Summary loads. The loop then
        // goes on while anything is unstarted, so Start runs before the text is read.
        Engine.Wait(0);
        Assert.EndsWith(verdict, GameObject.Find("Summary").GetComponent<Text>().text);
    }
}
