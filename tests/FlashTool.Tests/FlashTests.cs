/*
 * Each test starts the module through ModuleStandIn and may switch it to its boot loader with
 * RunCommands. It then writes random images and a JSON container into a temp folder and runs
 * FlashTool, either in this process (Run) or as a child dotnet process with a preloaded native
 * library (RunPreloaded). Results are judged from the exit code and printed text, from the command
 * log that Log polls, and from the received images that AssertImages compares.
 */
using System.Diagnostics;
using System.IO.Hashing;
using System.Text.Json;
using Xunit;

/// <summary>
/// Each flashing job of FlashTool through FlashTool.Run against the stand-in module on its pseudo-terminal.
/// The stand-in writes each image it receives into its images folder (image1.bin, ...) and logs the update
/// commands it gets in commands.log there.
/// </summary>
public class FlashTests
{
    /// <summary>
    /// xUnit creates a new instance for each test case, so every test gets its own folder for
    /// images, signatures and the container.
    /// </summary>
    readonly string dir = Directory.CreateTempSubdirectory("firmware").FullName;

    static (int code, string output) Run(params string[] args) => AtCommandTests.Run(args);

    /// <summary>
    /// FlashTool in its own process with the stand-in's preload library (stubs/module/dtr.c): the DTR lines,
    /// and the bytes that a pseudo-terminal would drop when the port reopens at once after a command.
    /// </summary>
    static (int code, string output) RunPreloaded(params string[] args)
    {
        // The library is compiled from the dtr.c beside it only when dtr.so is missing, so later
        // runs reuse the build; -ldl links the dynamic loader functions.
        var library = Path.Combine(ModuleStandIn.RepoRoot, "stubs", "module", "dtr.so");
        if (!File.Exists(library))
            Process.Start("gcc", $"-shared -fPIC -o {library} {Path.ChangeExtension(library, ".c")} -ldl").WaitForExit();
        // LD_PRELOAD makes the dynamic linker load the library into the child dotnet process ahead
        // of the others, and stdout is redirected so the tool's text can be returned.
        var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, Environment = { ["LD_PRELOAD"] = library } };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "FlashTool.dll"));
        foreach (var arg in args)
            info.ArgumentList.Add(arg);

        using var flashTool = Process.Start(info);
        // Stdout is read asynchronously before waiting so that a full pipe cannot stall the child;
        // the test fails if the child has not exited within 60 seconds.
        var output = flashTool.StandardOutput.ReadToEndAsync();
        Assert.True(flashTool.WaitForExit(60000));
        return (flashTool.ExitCode, output.Result);
    }

    string Image(string name, int size)
    {
        var path = Path.Combine(dir, name);
        var data = new byte[size];
        Random.Shared.NextBytes(data);
        File.WriteAllBytes(path, data);
        return path;
    }

    /// <summary>An entry of a secure-boot JSON container, with its image and signature files.</summary>
    object Entry(string label, string id, int size, string version = "3.2.0-001")
    {
        var data = File.ReadAllBytes(Image(label + ".bin", size));
        // The signature text is built from the id without its 0x prefix: id 0x0 gives 5A1C0E7,
        // which the update commands asserted below carry.
        File.WriteAllText(Path.Combine(dir, label + ".sig"), "5A1C" + id.Substring(2) + "E7");
        // Numbers are written as hex strings, and Address is the size padded to five digits, so
        // 7000 gives Address 0x01B58 and Size 0x1B58; Crc32 covers the image bytes just written.
        return new
        {
            Label = label, Description = label, File = label + ".bin", Version = version, Address = "0x" + size.ToString("X5"),
            Size = "0x" + size.ToString("X"), Id = id, Permissions = "0x3", SignatureFile = label + ".sig",
            Crc32 = "0x" + Crc32.HashToUInt32(data).ToString("X8")
        };
    }

    string Container(params object[] entries)
    {
        var path = Path.Combine(dir, "container.json");
        File.WriteAllText(path, JsonSerializer.Serialize(entries));
        return path;
    }

    /// <summary>The images the module received are the files sent, padded to whole XMODEM blocks.</summary>
    static void AssertImages(ModuleStandIn module, int block, params string[] files)
    {
        Assert.Equal(files.Length, Directory.GetFiles(module.Images, "image*.bin").Length);
        for (int i = 0; i < files.Length; i++)
        {
            var sent = File.ReadAllBytes(files[i]);
            var received = File.ReadAllBytes(Path.Combine(module.Images, "image" + (i + 1) + ".bin"));
            Assert.Equal(sent, received[..sent.Length]);
            // The length is rounded up to whole blocks: 9000 bytes in 128-byte blocks give 71
            // blocks, or 9088 bytes, and 20000 bytes in 1024-byte blocks give 20480.
            Assert.Equal((sent.Length + block - 1) / block * block, received.Length);
        }
    }

    /// <summary>The module's command log once it holds the line (the last boot command is sent without waiting).</summary>
    static string[] Log(ModuleStandIn module, string last)
    {
        var path = Path.Combine(module.Images, "commands.log");
        // Polls every 100 ms for up to about 10 seconds until the log exists and holds the line;
        // after that the log is read as it stands.
        for (int i = 0; i < 100 && !(File.Exists(path) && File.ReadAllLines(path).Contains(last)); i++)
            Thread.Sleep(100);
        return File.ReadAllLines(path);
    }

    /// <summary>
    /// Sends the AT command that puts the module into its boot loader, so the next run finds it
    /// there instead of in AT mode; the output is discarded.
    /// </summary>
    static void EnterBootLoader(ModuleStandIn module) =>
        new FlashTool.FlashTool(TextWriter.Null).RunCommands(module.Tty, "AT+UFWUPD=1,115200");

    [Fact]
    public void PlainUpdateSendsTheImageFromAtMode()
    {
        using var module = ModuleStandIn.Start(withTty: true);
        var firmware = Image("firmware.bin", 20480); // whole blocks: EOT follows the last one

        var (code, output) = Run("--port=" + module.Tty, "--baud=115200", firmware);

        Assert.Equal(0, code);
        Assert.Contains("Device firmware successfully updated.", output);
        // From AT mode, the first logged command is the update command with mode 0 and the
        // requested baud rate.
        Assert.Equal("AT+UFWUPD=0,115200", Log(module, "AT+UFWUPD=0,115200")[0]);
        AssertImages(module, 128, firmware);
    }

    [Fact]
    public void NoModuleAnsweringEndsTheUpdate()
    {
        var tty = Path.Combine(dir, "tty");
        // socat creates a pseudo-terminal linked at tty whose other end swallows everything
        // written to it, so nothing ever answers.
        using var socat = Process.Start("socat", $"PTY,link={tty},rawer SYSTEM:\"cat >/dev/null\"");
        for (int i = 0; i < 100 && !File.Exists(tty); i++)
            Thread.Sleep(50);
        try
        {
            var (code, output) = Run("--port=" + tty, "--baud=115200", Image("firmware.bin", 1000));

            Assert.Equal(1, code);
            Assert.Contains("...Unable to contact device!", output);
        }
        finally
        {
            socat.Kill();
        }
    }

    [Fact]
    public void UpdateFromTheBootLoader()
    {
        using var module = ModuleStandIn.Start(withTty: true);
        EnterBootLoader(module);
        var firmware = Image("firmware.bin", 9000);

        var (code, _) = Run("--port=" + module.Tty, "--baud=460800", firmware);

        Assert.Equal(0, code);
        // These are the last three boot loader commands: r carries the baud rate 460800 in hex
        // (0x70800), and x and b follow it.
        Assert.Equal(new[] { "r 70800", "x", "b" }, Log(module, "b")[^3..]);
        AssertImages(module, 128, firmware);
    }

    [Theory]
    [InlineData(false, false)]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void SecureBootUpdate(bool fromBootLoader, bool bareFileName)
    {
        using var module = ModuleStandIn.Start(withTty: true);
        if (fromBootLoader)
            EnterBootLoader(module);
        var container = Container(Entry("ConnectivitySoftware", "0x0", 7000));
        var workingDirectory = Environment.CurrentDirectory;
        if (bareFileName) // as in the help example: the images are found beside the container
        {
            // Switching the process-wide current directory makes the bare container name, and the
            // images beside it, resolve in the temp folder.
            Environment.CurrentDirectory = dir;
            container = Path.GetFileName(container);
        }

        var (code, _) = Run("--port=" + module.Tty, "--baud=115200", "--secureBootEnabled=TRUE", container);
        // The directory is restored before the assertions, so a failing assert cannot pass the
        // changed directory on to later tests.
        Environment.CurrentDirectory = workingDirectory;

        Assert.Equal(0, code);
        // In the boot loader the sequence is r with 115200 in hex, s with the id and signature, x
        // with address, size, version, permissions and id, then f and b with the id. From AT mode
        // a single command carries the id, the decimal size, the signature, the version and the
        // permissions.
        if (fromBootLoader)
            Assert.Equal(new[] { "r 1C200", "s 0x0 5A1C0E7", "x 0x01B58 0x1B58 3.2.0-001 0x3 0x0", "f 0x0", "b 0x0" },
                Log(module, "b 0x0")[^5..]);
        else
            Assert.Contains("AT+UFWUPD=0,115200,0,7000,5A1C0E7,3.2.0-001,0x3",
                Log(module, "AT+UFWUPD=0,115200,0,7000,5A1C0E7,3.2.0-001,0x3"));
        AssertImages(module, 128, Path.Combine(dir, "ConnectivitySoftware.bin"));
    }

    [Theory]
    [InlineData("NINA-B1", true)]
    [InlineData("NINA_B1_SD_FW", false)]
    public void NinaB1SoftDeviceThenConnectivityImage(string deviceName, bool rightCrc)
    {
        using var module = ModuleStandIn.Start(withTty: true);
        var softDevice = Entry("SoftDevice", "0x1", 5000);
        var container = Container(softDevice, Entry("ConnectivitySoftware", "0x0", 6000));
        // Inserts a 1 after 0x in every Crc32 value, so both entries carry a wrong checksum.
        if (!rightCrc)
            File.WriteAllText(container, File.ReadAllText(container).Replace("\"Crc32\":\"0x", "\"Crc32\":\"0x1"));

        var (code, output) = Run("--port=" + module.Tty, "--baud=115200", "--deviceName=" + deviceName, container);

        // On success the log ends with b at the 6000-byte image's address 0x01770; on failure the
        // test waits for the SoftDevice transfer, x at 0x01388.
        var log = Log(module, rightCrc ? "b 0x01770" : "x 0x01388");
        Assert.Contains("AT+UFWUPD=1,115200", log);
        if (rightCrc)
        {
            Assert.Equal(0, code);
            AssertImages(module, 128, Path.Combine(dir, "SoftDevice.bin"), Path.Combine(dir, "ConnectivitySoftware.bin"));
        }
        else
        {
            Assert.Equal(1, code);
            Assert.Contains("SoftDevice CRC verification or dual-banked update failed.", output);
            AssertImages(module, 128, Path.Combine(dir, "SoftDevice.bin"));
        }
    }

    [Theory]
    [InlineData("TRUE", "b 0x0")]
    [InlineData("FALSE", "b 0x01770")]
    public void NinaB3UpdatesSoftDeviceThenFirmware(string secureBoot, string last)
    {
        using var module = ModuleStandIn.Start(withTty: true);
        // The container lists ConnectivitySoftware first, yet the SoftDevice image is expected
        // first, so the sending order does not follow the container order.
        var container = Container(Entry("ConnectivitySoftware", "0x0", 6000), Entry("SoftDevice", "0x1", 5000));

        var (code, _) = Run("--port=" + module.Tty, "--baud=115200", "--deviceName=NINA-B3", "--secureBootEnabled=" + secureBoot,
            "--updateAllImages=TRUE", container);

        Assert.Equal(0, code);
        // The SoftDevice transfer, id 0x1 at address 0x01388, is logged whatever the secure-boot
        // setting; only the closing b command differs.
        Assert.Contains("x 0x01388 0x1388 3.2.0-001 0x3 0x1", Log(module, last));
        AssertImages(module, 128, Path.Combine(dir, "SoftDevice.bin"), Path.Combine(dir, "ConnectivitySoftware.bin"));
    }

    [Theory]
    [InlineData("NINA-W132-02B-00", "2.3.0-001", "Can not downgrade Espressif module below version 3.0.0, reason:")]
    [InlineData("NINA-W132-01B-00", "0.9.0-001", "Can not mix pre-release and release firmware for Espressif modules.")]
    public void NinaW1RefusesAnIncompatibleImage(string hardware, string version, string message)
    {
        // The module reports this hardware and firmware 3.1.0-042, and the container's image
        // version is checked against them.
        using var module = ModuleStandIn.Start(withTty: true, "--hardware", hardware, "--firmware", "3.1.0-042");
        var container = Container(Entry("ConnectivitySoftware", "0x0", 3000, version));

        var (code, output) = Run("--port=" + module.Tty, "--baud=115200", "--deviceName=NINA-W1", "--secureBootEnabled=TRUE",
            container);

        Assert.Equal(1, code);
        Assert.Contains(message, output);
        AssertImages(module, 128);
    }

    [Theory]
    [InlineData("TRUE", false)]
    [InlineData("FALSE", false)]
    [InlineData("TRUE", true)]
    public void NinaW1WritesThePartitionTableFromBootMode(string secureBoot, bool partitionTableCancelled)
    {
        using var module = ModuleStandIn.Start(withTty: true);
        if (partitionTableCancelled)
            new FlashTool.FlashTool(TextWriter.Null).RunCommands(module.Tty, "AT+XCANCEL");
        EnterBootLoader(module);
        var container = Container(Entry("ConnectivitySoftware", "0x0", 6000), Entry("PartitionTable", "0x2", 300));

        var (code, output) = Run("--port=" + module.Tty, "--baud=115200", "--deviceName=NINA-W1", "--secureBootEnabled=" + secureBoot,
            "--updateAllImages=TRUE", container);

        if (partitionTableCancelled)
        {
            Assert.Equal(1, code);
            Assert.Contains("Device firmware could not be updated.", output);
            AssertImages(module, 128);
            return;
        }
        Assert.Equal(0, code);
        AssertImages(module, 128, Path.Combine(dir, "PartitionTable.bin"), Path.Combine(dir, "ConnectivitySoftware.bin"));
    }

    [Theory]
    [InlineData(false, "115200", "0", "AT+USYFWU=0,115200")]
    [InlineData(false, "921600", "1", "AT+USYFWU=0,921600,1")]
    [InlineData(true, "921600", "1", "r 921600 1")]
    public void NoraW36UpdatesWith1kBlocks(bool fromBootCli, string baud, string flowControl, string command)
    {
        using var module = ModuleStandIn.Start(withTty: true);
        if (fromBootCli)
            EnterBootLoader(module);
        var firmware = Image("firmware.bin", 20000);

        // Runs in a child process with the preloaded library; AssertImages checks the 1k XMODEM
        // blocks through their 1024-byte padding.
        var (code, _) = RunPreloaded("--port=" + module.Tty, "--baud=" + baud, "--deviceName=NORA-W36", "--xmodemType=1k",
            "--flowControl=" + flowControl, firmware);

        Assert.Equal(0, code);
        // The command shows how flow control is passed: AT mode with flow 0 has no flow argument,
        // flow 1 appends ,1, and the boot CLI takes r with the decimal baud rate and the flow
        // value.
        Assert.Contains(command, Log(module, command));
        AssertImages(module, 1024, firmware);
    }

    [Fact]
    public void DtrRestoreRestartsTheModuleBeforeTheCommands()
    {
        using var module = ModuleStandIn.Start(withTty: true);

        var (code, output) = RunPreloaded("--port=" + module.Tty, "--dtrRestore=1", "--at=AT+GMR;AT+UWSCP=0,\"lab\";AT+UWSCP?");

        Assert.Equal(0, code);
        // [\s\S]* matches across line breaks, so this requires +STARTUP before the AT+GMR echo,
        // followed by the version and OK, in that order.
        Assert.Matches("\\+STARTUP[\\s\\S]*AT\\+GMR[\\s\\S]*3\\.1\\.0-042[\\s\\S]*OK", output);
        Assert.Contains("+UWSCP:0,\"lab\"", output);
    }
}
