/*
 * Declares one asynchronous Install operation that takes a path string and returns a Task.
 */
using System.Threading.Tasks;


namespace s_center2
{
    public interface IInstaller
    {
        Task Install(string path);
    }
}
