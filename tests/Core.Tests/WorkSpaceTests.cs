/*
 * Checks that WorkSpaceStore raises Changed for adding a workspace and for renaming or removing
 * one it holds, but not for renaming one it no longer holds. Also checks that ToBytes and
 * FromBytes keep a workspace's name, time stamp, three kinds of product in order and window
 * layout, and that unreadable bytes give an empty store.
 */
using System.IO.Ports;
using s_center2;
using s_center2.u_connectXpress;
using s_center2.u_Locate;
using s_center2.ui;
using Xunit;

public class WorkSpaceTests
{
    [Fact]
    public void StoreReportsAddRenameAndRemove()
    {
        var store = new WorkSpaceStore();
        var changes = 0;
        store.Changed += _ => changes++;
        var workSpace = new WorkSpace("Bench");

        store.AddWorkSpace(workSpace);
        workSpace.Name = "Lab";
        // 2 = the add plus the rename, because the store follows the names of the workspaces it
        // holds.
        Assert.Equal(2, changes);
        Assert.Equal("Lab", Assert.Single(store.WorkSpaces).Name);

        store.RemoveWorkSpace(workSpace);
        workSpace.Name = "Gone";
        // The count is 3, not 4: the removal counts once, and the later rename is no longer seen.
        Assert.Equal(3, changes);
        Assert.Empty(store.WorkSpaces);
    }

    [Fact]
    public void StoreRoundTripsProductsAndLayout()
    {
        var serial = new SerialPortDevice("COM7", 115200, Handshake.RequestToSend, 8, Parity.None, StopBits.One) { Description = "NORA-W36" };
        var socket = new SocketDevice("127.0.0.1", 5000, SocketDevice.SocketType.Tcp);
        var locate = new Locate("127.0.0.1", 8080, "engine", false);
        // The layout refers to the serial device by its Id, which for a serial device is the port
        // name, as the COM7 read back below shows.
        var layout = new Layout("AtCommandTerminal", serial.Id, 10, 20, 300, 400);
        var store = new WorkSpaceStore();
        store.AddWorkSpace(new WorkSpace("Bench", 1234, new IProduct[] { serial, socket, locate }, new[] { layout }));

        var read = Assert.Single(WorkSpaceStore.FromBytes(store.ToBytes()).WorkSpaces);

        Assert.Equal("Bench", read.Name);
        Assert.Equal(1234, read.TimeStamp);
        Assert.Equal(3, read.Products.Count);
        var readSerial = Assert.IsType<SerialPortDevice>(read.Products[0]);
        Assert.Equal(("COM7", 115200, Handshake.RequestToSend, "NORA-W36"),
            (readSerial.Id, readSerial.BaudRate, readSerial.Handshake, readSerial.Description));
        var readSocket = Assert.IsType<SocketDevice>(read.Products[1]);
        Assert.Equal((socket.Id, SocketDevice.SocketType.Tcp), (readSocket.Id, readSocket.Type));
        var readLocate = Assert.IsType<Locate>(read.Products[2]);
        Assert.Equal(("127.0.0.1", 8080, "engine"), (readLocate.Ip, readLocate.Port, readLocate.Hostname));
        var readLayout = Assert.Single(read.Layout);
        Assert.Equal(("AtCommandTerminal", "COM7", 10.0, 20.0, 300.0, 400.0),
            (readLayout.Type, readLayout.ProductId, readLayout.X, readLayout.Y, readLayout.Width, readLayout.Height));
    }

    [Fact]
    public void MalformedJsonGivesEmptyStore()
    {
        // The JSON is cut off in the middle of an object.
        Assert.Empty(WorkSpaceStore.FromBytes(Utf8.GetBytes("[{\"Name\": ")).WorkSpaces);
    }
}
