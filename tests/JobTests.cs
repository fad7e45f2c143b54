/*
 * Drives the example host with scripted commands and checks what it prints. Each test passes its
 * commands to Run, which feeds them to Host.Run as lines of text and collects the console output.
 * The tests then compare whole lines, or single " | " fields of the state line that Show prints
 * after each command. Every Host.Run reloads scene 0, so each test starts from the menu.
 */
using Xunit;

// One class, so the tests run one at a time over the stand-ins' static scene.
public class JobTests
{
    // Runs the example on the commands and returns the lines it prints.
    static string[] Run(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // Console output is redirected to capture the host's WriteLine calls, and finally restores
        // it even if the run throws.
        try { Host.Run(new StringReader(string.Join("\n", commands))); }
        finally { Console.SetOut(console); }
        // Empty entries are dropped and each '\r' is trimmed, so the result holds the same lines
        // whatever the platform's line ending.
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
    }

    /// <summary>
    /// Index 1 is the "panels: …" field of a state line.
    /// </summary>
    static string Panels(string line) => line.Split(" | ")[1];

    [Fact]
    public void PlayLoadsTheExperienceSceneAndUnknownNamesAreSaid()
    {
        var lines = Run("click Nothing", "click Play");
        Assert.Equal("no object named 'Nothing'", lines[0]);
        Assert.Equal("scene 1 | panels: none | canvases: Canvas, first | narration: Canvas | model turned 0 degrees about up", lines[1]);
    }

    [Fact]
    public void QuitEndsTheRun() => Assert.Equal(new[] { "the player quit" }, Run("click Quit", "click Play"));

    [Fact]
    public void ModelTurnsBySpeedTimesDeltaTime() =>
        Assert.EndsWith("model turned 15 degrees about up", Run("click Play", "frame 0.5", "frame 1").Last());

    [Fact]
    public void ForwardStepsThroughThePanelsInAFivePressCycle()
    {
        var lines = Run("click Play", "press Forward", "press Other", "release Forward", "press Forward", "press Forward",
            "press Forward", "press Forward", "press Forward", "press Forward");
        // Skip(1) drops the line after click Play. Pressing Other and releasing Forward leave
        // Intro; Forward presses then cycle through all five panels and back.
        Assert.Equal(new[] { "panels: Intro", "panels: Intro", "panels: Intro", "panels: Health", "panels: Life",
            "panels: Home", "panels: Car", "panels: Intro", "panels: Health" }, lines.Skip(1).Select(Panels));
    }

    [Fact]
    public void ButtonSwapsTheCanvasesAndLogs()
    {
        var lines = Run("click Play", "click button2");
        Assert.Equal(new[] { "done once", "Hello" }, lines[1..3]);
        Assert.Contains("canvases: Canvas, second |", lines[3]);
    }

    [Theory]
    [InlineData("loadHome", "loadBackFromHome", "canvasHome")]
    [InlineData("loadCar", "loadBackFromCar", "canvasCar")]
    [InlineData("loadAccident", "loadbackFromAccident", "canvasAccident")]
    [InlineData("loadLife", "loadBackFromLife", "canvasLife")]
    public void TopicPageOpensWithItsNarrationAndGoesBack(string open, string back, string canvas)
    {
        var lines = Run("click Play", "click " + open, "click " + back);
        Assert.Contains($"canvases: {canvas}, first | narration: {canvas} |", lines[1]);
        Assert.Contains("canvases: Canvas, first | narration: Canvas |", lines[2]);
    }
}
