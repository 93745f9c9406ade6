/*
 * Runs FlashTool in this process with its output captured, and checks an AT job's replies and that
 * bad option sets exit with code 1 and print the usage text. FlashTests reuses Run.
 */
using Xunit;

// FlashTool parses its options into a process-wide singleton, so its runs must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AtCommandTests
{
    /// <summary>
    /// Each call builds a new FlashTool around a fresh StringWriter, so output never carries over
    /// between runs.
    /// </summary>
    internal static (int code, string output) Run(params string[] args)
    {
        var output = new StringWriter();
        int code = new FlashTool.FlashTool(output).Run(args);
        return (code, output.ToString());
    }

    [Fact]
    public void AtJobPrintsEachReply()
    {
        using var module = ModuleStandIn.Start(withTty: true);

        var (code, output) = Run("--port=" + module.Tty, "--at=AT;ATI9;AT+GMR;AT+NOSUCH");

        Assert.Equal(0, code);
        Assert.Contains("\"3.1.0-042\",\"NORA-W36\"", output);
        Assert.Contains("ERROR", output);
        // Counts the occurrences of OK: four commands give three OK replies, and the unknown one
        // gives ERROR.
        Assert.Equal(3, output.Split("OK").Length - 1);
    }

    [Theory]
    [InlineData("--port=COM9")]
    [InlineData("--port=COM9", "--baud=1234", "firmware.bin")]
    [InlineData("--port=COM9", "--flowControl=2", "firmware.bin")]
    [InlineData("--port=COM9", "firmware.bin", "second.bin")]
    public void UsageErrorsPrintHelp(params string[] args)
    {
        var (code, output) = Run(args);

        Assert.Equal(1, code);
        Assert.Contains("Usage: FlashTool.exe", output);
    }
}
