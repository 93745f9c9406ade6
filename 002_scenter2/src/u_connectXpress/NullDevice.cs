/*
 * A placeholder Device named "NULL" that never opens, reports itself closed, and completes every
 * read or write with zero bytes; its Id is its name.
 */
using System.Threading.Tasks;

namespace s_center2.u_connectXpress;

public class NullDevice : Device
{
    /// <summary>
    /// A single shared instance; because the constructor is protected, other instances come only
    /// from subclasses.
    /// </summary>
    public static NullDevice Instance { get; } = new NullDevice();

    protected NullDevice()
    {
        Name = "NULL";
    }

    public override string Id => Name;

    public override string Name { get;}

    public override string ToString() => Name;
    protected override bool IsOpenInternal() => false;

    protected override Task<bool> OpenInternal() => Task.Run(() => false);

    protected override void CloseInternal() {}

    protected override Task<int> AsyncWrite(byte[] bytes) => Task.Run(() => 0);

    protected override Task<int>  AsyncRead(byte[] bytes) => Task.Run(() => 0);
}
