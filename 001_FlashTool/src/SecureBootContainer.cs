/*
 * Loads a JSON array of firmware image records and finds them by label. The constructor reads and
 * deserializes the whole file once. Each lookup scans the list in order and returns the first
 * matching label. With no match it returns a default record whose string fields are all null.
 */
namespace FlashTool
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using Newtonsoft.Json;

  public struct FileInformation
  {
    public string Label;
    public string Description;
    public string File;
    public string Version;
    public string Address;
    public string Size;
    public string Id;
    public string Permissions;
    public string SignatureFile;
    public string Crc32;
  }

  public class SecureBootContainer
  {
    private List<FileInformation> fileInfo;

    public SecureBootContainer(string filePath)
    {
      try
      {
        using (var reader = new StreamReader(filePath))
        {
          var json = reader.ReadToEnd();
          fileInfo = JsonConvert.DeserializeObject<List<FileInformation>>(json);
        }
      }
      catch (Exception e)
      {
        Console.WriteLine("Exception Occurred Message:" + e.Message);
        // The parse message is printed, then replaced by a generic exception, so callers see only
        // this text.
        throw new Exception("Error in JSON parsing");
      }
    }

    public FileInformation getFileInformationbyLabel(string value)
    {
      for (var i = 0; i < fileInfo.Count; i++)
      {
        if (fileInfo[i].Label == value)
        {
          return fileInfo[i];
        }
      }

      return new FileInformation();
    }


  }
}
