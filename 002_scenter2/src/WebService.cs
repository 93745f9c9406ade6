/*
 * Wraps HttpClient so that failures become values instead of exceptions. Exists sends a HEAD
 * request and reports whether the status was a success. Get returns the response body, or an empty
 * list on any error, including a non-success status.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace s_center2 {
    public class WebService : IWebService {
        private readonly HttpClient client;

        public WebService() {
            client = new HttpClient();
        }

        public async Task<bool> Exists(string url) {
            var request = new HttpRequestMessage(HttpMethod.Head, url);
            try {
                var response = await client.SendAsync(request);
                return response.IsSuccessStatusCode;
            }
            catch {
                return false;
            }
        }

        public async Task<IList<byte>> Get(string url) {
            try {
                return await client.GetByteArrayAsync(url);
            }
            catch {
                return System.Array.Empty<byte>();
            }
        }
    }
}
