/*
 * Describes a firmware package: a JSON file listing images, each with its own file name and
 * metadata. Load deserializes that list through an IFileService. It then reads each image's bytes
 * and optional signature text from paths relative to the JSON file's folder, so the list carries
 * what a flash run needs.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
    public class FlashConfiguration
    {
        public FlashConfiguration(string fileName)
        {
            FileName = fileName;
            Files = new List<FlashFile>();
        }

        public string FileName { get; }

        public List<FlashFile> Files { get; private set; }

        public void Load(IFileService fileService)
        {
            // An unreadable or invalid JSON file leaves an empty list instead of throwing; errors
            // while reading image or signature files below are not caught.
            try
            {
                Files = JsonConvert.DeserializeObject<List<FlashFile>>(Utf8.GetString(fileService.Read(FileName))) ?? new List<FlashFile>();
            }
            catch
            {
                Files = new List<FlashFile>();
            }

            var path = Path.GetDirectoryName(FileName) ?? "";
            foreach (var file in Files)
            {
                // Content is set for every entry, so it is an empty list rather than null when no
                // image file is named.
                file.Content = new List<byte>();

                if (!string.IsNullOrEmpty(file.File)) file.Content.AddRange(fileService.Read(Path.Combine(path, file.File)));

                if (!string.IsNullOrEmpty(file.SignatureFile)) file.Signature = Utf8.GetString(fileService.Read(Path.Combine(path, file.SignatureFile)));
            }
        }
    }

    public class FlashFile
    {
        public string Label { get; set; }

        public string Description { get; set; }

        public string File { get; set; }

        public List<byte> Content { get; set; }

        public string Version { get; set; }

        public string Address { get; set; }

        public string Size { get; set; }
        
        public string Id { get; set; }
        
        public string Permissions { get; set; }
        
        public string SignatureFile { get; set; }

        public string Signature { get; set; }

        public string Crc32 { get; set; }

        /// <summary>
        /// True only when Id, Size, Signature, Version and Permissions are all non-empty; Signature
        /// is only filled by Load from SignatureFile.
        /// </summary>
        public bool IsSecureBoot()
        {
            return !string.IsNullOrEmpty(Id)
                && !string.IsNullOrEmpty(Size)
                && !string.IsNullOrEmpty(Signature)
                && !string.IsNullOrEmpty(Version)
                && !string.IsNullOrEmpty(Permissions);
        }
    }
}
