using FlashTool;
using Xunit;

public class XmodemTests
{
    /// <summary>An XMODEM receiver in memory: NAKs the first copy of block <c>nak</c>, ACKs every other block and EOT.</summary>
    sealed class Receiver(int nak) : MemoryStream
    {
        public readonly MemoryStream Data = new();
        public int Sent, Eots;
        byte reply;

        public override void Write(byte[] buffer, int offset, int count)
        {
            reply = Xmodem.ACK;
            if (count == 1 && buffer[offset] == Xmodem.EOT)
                Eots++;
            else if (++Sent == nak)
                reply = Xmodem.NAK;
            else
                Data.Write(buffer, offset + 3, count - 5);
        }

        public override int ReadByte() => reply;
    }

    [Theory]
    [InlineData(300, 3, 4)] // a short last block, NAKed once: sent again, then EOT
    [InlineData(256, 0, 2)] // whole blocks: EOT follows the second, no stale third block
    public void TransferEndsWithEotAfterTheLastBlock(int length, int nak, int sent)
    {
        var file = new byte[length];
        Random.Shared.NextBytes(file);
        var receiver = new Receiver(nak);

        Assert.True(new Xmodem().transfer(receiver, new MemoryStream(file), null));

        Assert.Equal(sent, receiver.Sent);
        Assert.Equal(1, receiver.Eots);
        Assert.Equal(file, receiver.Data.ToArray()[..length]);
        Assert.Equal((length + 127) / 128 * 128, receiver.Data.Length);
    }
}
