/*
 * Declares asynchronous open and save prompts that each return a string, filtered by file endings.
 */
using System.Threading.Tasks;


namespace s_center2
{
    public interface IFilePicker
    {
        Task<string> Open(params string[] fileEndings);

        Task<string> Save(string suggestedName = null, params string[] fileEndings);
    }
}
