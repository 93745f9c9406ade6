using System.Collections.Concurrent;
using System.IO.Ports;
using s_center2;
using s_center2.u_connectXpress;
using Xunit;

public class FlashManagerTests
{
    [Fact]
    public void FlashesAFileThroughFlashToolWithProgressAndEnd()
    {
        using var module = ModuleStandIn.Start(withTty: true);
        // Closed, as the device configuration page that holds FlashControl is only offered then.
        var device = new SerialPortDevice(module.Tty, 115200, Handshake.None, 8, Parity.None, StopBits.One);
        // A folder name without digits: FlashTool's line "File     : …/nora-w36-3.bin" holds two numbers.
        var dir = Path.Combine(Path.GetTempPath(), "flash" + string.Concat(Guid.NewGuid().ToString("N").Select(c => (char)('g' + c % 16))));
        var firmware = Path.Combine(Directory.CreateDirectory(dir).FullName, "nora-w36-3.bin");
        var data = new byte[20000];
        Random.Shared.NextBytes(data);
        File.WriteAllBytes(firmware, data);
        // As FlashControl's Start button does; a file naming no model flashes as NORA-W36.
        var config = new FlashConfiguration(firmware);
        config.Load(new FileService());
        var manager = new FlashManager(new FileService(), device, config, 115200);
        var started = false;
        var progress = new ConcurrentQueue<double>();
        var ended = new BlockingCollection<bool>();
        manager.FlashStarted += m => started = true;
        manager.FlashProgress += (m, value) => progress.Enqueue(value);
        manager.FlashEnded += (m, success) => ended.Add(success);

        manager.Start();

        Assert.True(ended.TryTake(out var succeeded, TimeSpan.FromSeconds(60)));
        Assert.True(started && succeeded);
        Assert.All(progress, value => Assert.InRange(value, 0, 100));
        Assert.Equal(100, progress.Last());
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(module.Images, "image1.bin"))[..data.Length]);
        Assert.Equal(Device.States.Closed, device.State());
        // The port is closed again too: only a closed port takes a new name.
        device.ReassignPortName(module.Tty + "-moved");
        Assert.Equal(module.Tty + "-moved", device.Name);
    }
}
