/*
 * Exposes one read-write Text string as this interface's only member.
 */
namespace s_center2
{
    public interface IClipBoard
    {
        string Text { get; set; }
    }
}
