/*
 * Decorates another web service with a URL-keyed table of canned responses. URLs registered with
 * SetOverride are answered from memory, and any other URL goes to the wrapped service.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace s_center2 {
    public class OverrideWebService : IWebService {
        private readonly Dictionary<string, IList<byte>> fakes;
        private readonly IWebService real;

        public OverrideWebService(IWebService realService) {
            real = realService;
            fakes = new Dictionary<string, IList<byte>>();
        }

        public async Task<bool> Exists(string url) {
            var exists = fakes.ContainsKey(url);
            if (!exists)
                exists = await real.Exists(url);
            return exists;
        }

        public async Task<IList<byte>> Get(string url) =>
            fakes.ContainsKey(url) ? fakes[url] : await real.Get(url);

        /// <summary>
        /// Registering the same URL again replaces its earlier content.
        /// </summary>
        public void SetOverride(string url, IList<byte> content) => fakes[url] = content;
    }
}
