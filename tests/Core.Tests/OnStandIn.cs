using s_center2.u_connectXpress;
using Xunit;

/// <summary>
/// The app's SocketDevice opened on a stand-in module, for manager tests: the managers' handlers run
/// on the device's reading thread, so tests wait for what those handlers make true.
/// </summary>
static class OnStandIn
{
    public static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    public static Device Open(ModuleStandIn module)
    {
        var device = new SocketDevice("127.0.0.1", module.Port, SocketDevice.SocketType.Tcp);
        Assert.True(device.Open().WaitAsync(Wait).Result);
        return device;
    }

    public static void Until(Func<bool> condition, string what)
    {
        var end = DateTime.UtcNow + Wait;
        while (!Holds(condition))
        {
            Assert.True(DateTime.UtcNow < end, "timed out waiting for: " + what);
            Thread.Sleep(20);
        }
    }

    static bool Holds(Func<bool> condition)
    {
        try { return condition(); }
        catch (SystemException) { return false; } // a collection changed while read
    }

    /// <summary>
    /// Sends a command through the device's queue and returns its own answer.
    /// </summary>
    public static AtResponse Send(Device device, string text)
    {
        var command = AtCommand.From(text);
        var answer = new TaskCompletionSource<AtResponse>();
        Device.CommandResponseHandler handler = (d, c, r) => { if (c == command) answer.TrySetResult(r); };
        device.CommandResponse += handler;
        device.Command(command);
        Assert.True(answer.Task.Wait(Wait), "no answer to " + text);
        device.CommandResponse -= handler;
        return answer.Task.Result;
    }
}
