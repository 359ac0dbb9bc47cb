// Tests: the jobs and their rules, played as typed lines through the example's scenes.
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Each row pairs state fragments joined by " &amp; " with typed lines joined by ", "; every
    /// fragment must appear in the state after the last line. In the axis row, Release clears the
    /// axes after the first frame, so the expected position and rotation come from one frame of
    /// input.
    /// </summary>
    [Theory]
    [InlineData("scene Level1 | cursor Locked", "click newgamebotton")]
    [InlineData("scene Level2", "click loadlevel1, enter Goal, enter Finish, click mainmanu, click Loadbotton")]
    [InlineData("scene Menu | cursor None", "click Loadbotton")]
    [InlineData("scene Menu & locked: loadlevel2 loadlevel3", "click loadlevel2")]
    [InlineData("scene Level2", "click loadlevel1, enter Goal, click mainmanu, click loadlevel2")]
    [InlineData("player (-0.1, 1, 0.1) rotation (-5, 10, 0)", "click loadlevel1, axis Vertical 1, axis Horizontal -1, axis Mouse X 10, axis Mouse Y 5, frame, frame")]
    [InlineData("velocity (0, 100, 0) may jump False", "click loadlevel1, press Jump, frame, press Jump, frame")]
    [InlineData("velocity (0, 100, 0) may jump False", "click loadlevel1, press Jump, frame, land Platform, press Jump, frame")]
    [InlineData("velocity (0, 200, 0) may jump False", "click loadlevel1, press Jump, frame, land Ground, press Jump, frame")]
    [InlineData("cursor None", "click loadlevel1, key T, frame")]
    [InlineData("cursor Locked", "click loadlevel1, key T, frame, key Y, frame")]
    [InlineData("cursor None | LevelAt 0 | LevelsSaved Level1 & shown: resume restart & (YouwinpanelAnimation) | playing: gamewinsound", "click loadlevel1, enter Finish, click resumepanel")]
    [InlineData("cursor None & shown: resume restart & (GameoverpanelAnimation) | playing: gameoversound", "click loadlevel1, enter DownLimit")]
    [InlineData("scene Level2 | cursor Locked | LevelAt 3", "click loadlevel1, enter Goal, enter Goal, click mainmanu, click loadlevel1, enter Goal")]
    [InlineData("scene Level10 | cursor Locked | LevelAt 10", "click loadlevel1, enter Goal, enter Goal, enter Goal, enter Goal, enter Goal, enter Goal, enter Goal, enter Goal, enter Goal, enter Goal, click Nextlevel")]
    [InlineData("LevelAt 0", "click loadlevel1, enter Goal, key I, frame")]
    [InlineData("platform falls True", "click loadlevel1, land Platform")]
    [InlineData("spinner (0, 2, 0)", "click loadlevel1, frame")]
    [InlineData("shown: resumegamepanel resume restart", "click loadlevel1, click resumepanel, click resumepanel")]
    [InlineData("shown: resumepanel resume restart", "click loadlevel1, click resumepanel, click resume")]
    [InlineData("cursor Locked & player (0, 1, 0) rotation (0, 0, 0) velocity (0, 0, 0) may jump True & platform falls False", "click loadlevel1, axis Vertical 1, axis Mouse X 10, press Jump, key T, frame, land Platform, click restart")]
    [InlineData("scene Level2 | cursor Locked", "click loadlevel1, key T, frame, click Nextlevel")]
    [InlineData("scene Menu", "click loadlevel1, click mainmanu")]
    public void TypedLinesLeaveTheGameInTheirState(string expected, string lines)
    {
        // PlayerPrefs live in a file that outlasts a run, so it is deleted to start each row with
        // no saved progress.
        PlayerPrefs.DeleteAll();
        Host.Start();
        // A refused line only prints, so it fails nothing by itself; only the final state is
        // checked.
        foreach (var line in lines.Split(", "))
        {
            Host.Run(line);
        }
        foreach (var part in expected.Split(" & "))
        {
            // These are substring checks, so a fragment spanning two fields, such as "scene Menu |
            // cursor None", must match their exact order and separators.
            Assert.Contains(part, Host.State());
        }
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        // Start does not reset Application.quitRequested, so after this test it stays true for the
        // rest of the process.
        Host.Start();
        Host.Run("click Quite");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PlatformIgnoresWhatIsNotThePlayer()
    {
        Host.Start();
        Host.Run("click loadlevel1");
        var platform = Host.objects.Find(o => o.name == "Platform");
        // The collision carries the platform itself as the other object, which is not the Player.
        platform.SendMessage("OnCollisionEnter", new Collision { gameObject = platform });
        Assert.False(platform.GetComponent<Rigidbody>().useGravity);
    }
}
