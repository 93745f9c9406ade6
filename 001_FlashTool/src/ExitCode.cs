/*
 * Process exit status values: zero for success, one for failure.
 */
namespace FlashTool
{
  internal enum ExitCode
  {
    Success = 0,

    Error = 1
  }
}
