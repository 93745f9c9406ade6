/*
 * Declares asynchronous URL operations: one checks a URL and returns a bool, the other fetches its
 * bytes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;


namespace s_center2
{
    public interface IWebService
    {
        Task<bool> Exists(string url);

        Task<IList<byte>> Get(string url);
    }
}
