/*
 * Progress callback that receives the input's total length and current position.
 */
namespace FlashTool
{
  public delegate void progressDelegate(long length, long position);
}
