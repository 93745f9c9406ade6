/*
 * Fetches a resource from the web and keeps a local copy as a fallback. Each path element extends
 * both a URL under the web root and a file path under the root folder. A non-empty download
 * overwrites the local file, and an empty download falls back to reading that file.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace s_center2 {
    public class Cache {
        private readonly IFileService fileService;
        private readonly string rootFolder;
        private readonly IWebService webService;
        private readonly string webRoot;

        public Cache(IWebService webService, IFileService fileService, string webRoot, string rootFolder) {
            this.webService = webService;
            this.fileService = fileService;
            this.webRoot = webRoot;
            this.rootFolder = rootFolder;
        }

        public async Task<IList<byte>> Get(params string[] path) {
            var url = webRoot;
            var file = rootFolder;
            foreach (var element in path) {
                url += "/" + element;
                file = System.IO.Path.Combine(file, element);
            }

            var content = await webService.Get(url);
            // An empty result counts as a miss, so an empty file is never written over the cached
            // copy.
            if (content.Count == 0)
                content = fileService.Read(file);
            else
                fileService.Write(file, content);
            return content;
        }
    }
}
