/*
 * Wraps disk access so that most failures turn into empty results or no-ops instead of exceptions.
 * Listing and reading return empty collections on error. Writing creates the parent folder first
 * and can append by rewriting the whole file. Extraction replaces the destination folder with the
 * archive's contents.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace s_center2 {
    public class FileService : IFileService {
        /// <summary>
        /// Returns subfolder paths first, then file paths, as full paths built from the given path.
        /// Returns empty if the folder is missing or unreadable.
        /// </summary>
        public IList<string> List(string path) {
            try {
                var content = new List<string>();
                content.AddRange(Directory.GetDirectories(path));
                content.AddRange(Directory.GetFiles(path));
                return content;
            }
            catch {
                return Array.Empty<string>();
            }
        }

        public IList<byte> Read(string path) {
            try {
                return File.ReadAllBytes(path);
            }
            catch {
                return Array.Empty<byte>();
            }
        }

        public void Write(string path, IList<byte> content, bool append = false) {
            var folder = System.IO.Path.GetDirectoryName(path);
            // A bare file name has no folder part, so nothing is written in that case.
            if (string.IsNullOrEmpty(folder))
                return;
            Directory.CreateDirectory(folder);
            try {
                // In append mode the whole file is rewritten. For example, 3 existing bytes plus 2
                // new bytes give one 5-byte array. A missing file reads as empty, so this then
                // acts like a plain write.
                var previous = !append ? Array.Empty<byte>() : Read(path);
                var combined = new byte[previous.Count + content.Count];
                previous.CopyTo(combined, 0);
                content.CopyTo(combined, previous.Count);
                File.WriteAllBytes(path, combined);
            }
            catch {
                // Unable to write
            }
        }

        public void Extract(string sourcePath, string destinationPath) {
            try {
                // Clearing the destination first means no files from an earlier extraction remain
                // next to the new contents.
                Directory.Delete(destinationPath, true);
            }
            catch {
                // Folder doesn't exist
            }

            try {
                System.IO.Compression.ZipFile.ExtractToDirectory(sourcePath, destinationPath, true);
            }
            catch {
                // Not a zip
            }
        }
    }
}
