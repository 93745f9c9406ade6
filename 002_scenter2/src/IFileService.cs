/*
 * Declares file operations on string paths: listing entries, reading bytes, writing or appending
 * bytes, and extracting one path into another.
 */
using System.Collections.Generic;

namespace s_center2
{
    public interface IFileService
    {
        IList<string> List(string path);

        IList<byte> Read(string path);

        void Write(string path, IList<byte> content, bool append = false);

        void Extract(string sourcePath, string destinationPath);
    }
}
