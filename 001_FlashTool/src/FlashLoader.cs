/*
 * Flashes module firmware over a serial port, either with AT commands in firmware mode or with
 * single-letter bootloader commands, and sends the image with XMODEM-CRC or XMODEM-1K. upgrade
 * opens the file and the port, picks the path, and closes both at the end. updateNora and
 * updateBinaryBlob work on a port that is already open. Each path clears stale input, waits for
 * the receiver's 'C' in checkXmodemStartCharacter, then hands the port's base stream and the file
 * to Xmodem.transfer. Bootloader steps go through checkBootCommandOK, which sends one command and
 * reads lines until one contains OK.
 */
namespace FlashTool
{
  using System;
  using System.IO;
  using System.IO.Ports;
  using System.Threading;

  public class FlashLoader
  {
    /// <summary>
    /// Structure storing firmware information
    /// </summary>
    public struct fWInformation
    {
      /// <summary>
      /// Constructor for fwInformation
      /// </summary>
      /// <param name="enableSecureBoot">Enables secureboot option</param>
      /// <param name="inputBaudRate">FW baudrate or boot loader baudrate</param>
      public fWInformation(bool enableSecureBoot, int inputBaudRate)
      {
        // Only the secure-boot switch and the baud rate come from the caller; the text fields
        // start as empty strings.
        isSecureBootEnabled = enableSecureBoot;
        baudrate = inputBaudRate;
        fwName = string.Empty;
        id = string.Empty;
        size = string.Empty;
        flags = string.Empty;
        signatureString = string.Empty;
        address = string.Empty;
      }

      /// <summary>
      /// True for secure boot enabled UART device
      /// </summary>
      public bool isSecureBootEnabled;

      /// <summary>
      /// Default FW baudrate in FW mode or Boot loader baudrate in Boot loder mode
      /// </summary>
      public int baudrate;

      /// <summary>
      /// These are sent to the device as text. id and size are hex text, with or without a 0x
      /// prefix, and upgrade parses them. The other fields go into commands unchanged.
      /// </summary>
      public string fwName;
      public string id;
      public string size;
      public string flags;
      public string signatureString;
      public string address;
    }

    /// <summary>
    /// Update Binary blob file 
    /// </summary>
    /// <param name="port">Serial Port</param>
    /// <param name="file">Binary blob file</param>
    /// <param name="binaryInfo">Binary blob inforamatio</param>
    /// <param name="progress">Progress notification</param>
    /// <returns>True on successful transfer</returns>
    public bool updateBinaryBlob(SerialPort port, string file, fWInformation binaryInfo, progressDelegate progress)
    {
      // Blob updates always use 128-byte XMODEM-CRC blocks, whatever type updateNora would pick.
      var xmodem = new Xmodem(Xmodem.XmodemType.XmodemCrc);
      using var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
      Console.WriteLine("Flashing in " + binaryInfo.fwName + "...");
      port.DiscardInBuffer();
      // The bootloader x command names the target address. After a 200 ms wait, its echo and any
      // text before the 'C' are dropped.
      port.Write("x " + binaryInfo.address + "\r");
      port.BaseStream.Flush();
      Thread.Sleep(200);
      port.DiscardInBuffer();
      checkXmodemStartCharacter(port);
      var result = xmodem.transfer(port.BaseStream, fileStream, progress);
      Console.WriteLine("\n" + binaryInfo.fwName + (result ? " flashing complete\n" : " flashing failed\n"));
      return result;
    }

    /// <summary>
    /// Update NORA-W36 module
    /// </summary>
    /// <param name="port">Serial Port</param>
    /// <param name="file">Firmware file</param>
    /// <param name="progress">Progress notification</param>
    /// <param name="xmodemType">Xmodem type</param>
    /// <returns>True on success</returns>
    public bool updateNora(SerialPort port, string file, progressDelegate progress, string xmodemType)
    {
      var result = false;
      var type = Xmodem.XmodemType.XmodemCrc;

      // Any other value, null included, keeps XMODEM-CRC with 128-byte blocks.
      if (xmodemType == "1k")
      {
        type = Xmodem.XmodemType.Xmodem1k;
      }

      var xmodem = new Xmodem(type);
      using var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);




      // Empty serial buffers
      port.DiscardInBuffer();
      // Nothing is written to the device first, so it must already be waiting to receive XMODEM.
      port.BaseStream.Flush();
      Thread.Sleep(200);
      port.DiscardInBuffer();


      checkXmodemStartCharacter(port);

      result = xmodem.transfer(port.BaseStream, fileStream, progress);

      // Closes the port; fileStream is closed on leaving, also on an exception.
      port.Close();
      return result;
    }

    /// <summary>
    /// Handles firmware upgrade to a mode either boot mode or firmware mode
    /// </summary>
    /// <param name="port">Serial Port</param>
    /// <param name="isBootMode">Boot mode or not</param>
    /// <param name="fw">Firmware file path</param>
    /// <param name="fwInfo"> Information about firmware file</param>
    /// <param name="progress"> Progress notification provider</param>
    /// <returns>True on success</returns>
    public bool upgrade(SerialPort port, bool isBootMode, string fw, fWInformation fwInfo, progressDelegate progress)
    {
      int psize = 0;
      int pid = 0;
      var result = false;
      // A baud rate of 0 means "use the default command"; that path later substitutes 115200 for
      // reopening the port.
      var baudrate = fwInfo.baudrate;
      FileStream fwStream = null;

      // Hex parsing happens before the try, so a malformed size or id throws to the caller before
      // the port is opened. For example, size "0x1000" becomes "1000", which is 4096. The prefix
      // test looks only at size; when it matches, two characters are also cut from id.
      if (fwInfo.isSecureBootEnabled)
      {
        var sizeText = fwInfo.size;
        var idText = fwInfo.id;

        if (fwInfo.size.Contains("0x"))
        {
          sizeText = fwInfo.size.Substring(2);
          idText = fwInfo.id.Substring(2);
        }

        psize = Convert.ToInt32(sizeText, 16);
        pid = Convert.ToInt32(idText, 16);
      }

      try
      {
        fwStream = new FileStream(fw, FileMode.Open, FileAccess.Read);
        // The port must be closed on entry. If it is already open, the exception is caught below
        // and the method returns false.
        port.Open();

        if (isBootMode)
        {
          port.DiscardInBuffer();

          // An exception from either boot sequence leaves result false and prints nothing.
          // checkBootCommandOK already catches and prints its own failures.
          try
          {
            if (fwInfo.isSecureBootEnabled)
            {
              result = updateFWwithSecureBootCommands(port, fwInfo, fwStream, progress);
            }
            else
            {
              result = updateFWwithBootCommands(port, fwInfo, fwStream, progress);
            }
          }
          catch
          {
          }
        }
        else
        {
          // Nora command is AT+UFWUPD=0[,baudrate];  xmodem_type=crc 
          string AT_command;

          // With secure boot but baud rate 0, control falls to the plain command without the
          // signature fields. Without secure boot, 921600 gives "AT+UFWUPD=0,921600\r".
          if (fwInfo.isSecureBootEnabled && baudrate != 0)
          {
            // NORA_W106 sam with secure boot
            AT_command = "AT+UFWUPD=0," + baudrate + "," + pid + "," + psize + "," + fwInfo.signatureString + "," + fwInfo.fwName + "," + fwInfo.flags + "\r";
          }
          else
          {
            if (baudrate != 0)
            {
              // Higher baud drate
              AT_command = "AT+UFWUPD=0," + baudrate + "\r";
            }
            else
            {
              // default command
              AT_command = "AT+UFWUPD=0\r";
              baudrate = 115200;
            }
          }


          Console.WriteLine(AT_command);
          port.Write(AT_command);
          port.BaseStream.Flush();
          Thread.Sleep(100);

          // The port is reopened at the new rate with handshaking off. It then gets two seconds
          // before the 'C' check.
          port.Close();
          port.Handshake = Handshake.None;
          port.BaudRate = baudrate;
          port.Open();

          Thread.Sleep(2000);
          checkXmodemStartCharacter(port);
          var xmodem = new Xmodem(Xmodem.XmodemType.XmodemCrc);
          result = xmodem.transfer(port.BaseStream, fwStream, progress);
        }
      }
      catch (Exception e)
      {
        result = false;
        Console.WriteLine(e.Message);
      }

      // Cleanup runs on both success and caught failure, so the file and the port end up closed
      // either way.
      if (fwStream != null)
      {
        fwStream.Close();
      }

      if (port.IsOpen)
      {
        port.Close();
      }

      return result;
    }

    /// <summary>
    /// Throws if no 'C' arrives, and callers then skip the transfer.
    /// </summary>
    private static void checkXmodemStartCharacter(SerialPort port)
    {
      var received = port.ReadByte();
      // 67 is ASCII 'C', the byte an XMODEM-CRC receiver repeats while it waits for the first
      // block.
      const byte StartCharacter = 67;

      // Up to five retries follow the first read. Each retry sleeps 500 ms and drops buffered
      // bytes before reading again. Each read blocks for as long as the port's ReadTimeout allows.
      for (var i = 0; i < 5 && received != StartCharacter; i++)
      {
        Thread.Sleep(500);
        port.DiscardInBuffer();
        received = port.ReadByte();
      }

      if (received != StartCharacter)
      {
        throw new Exception("No xmodem start character 'C' received from device");
      }
    }

    private bool updateFWwithSecureBootCommands(SerialPort port, fWInformation fwInfo, FileStream fwStream, progressDelegate progress)
    {
      var result = true;
      // The baud rate is sent in uppercase hex, for example 921600 as "E1000". The port is
      // switched only after the device answers OK at the old rate.
      var cmd = "r " + fwInfo.baudrate.ToString("X") + "\r";
      result = checkBootCommandOK(port, cmd, false, null, null);

      if (result)
      {
        port.Close();
        Console.WriteLine("Switched to baudrate: {0}", fwInfo.baudrate);
        port.BaudRate = fwInfo.baudrate;
        port.Handshake = Handshake.None;
        // The six-second read timeout is set only on this secure path, after the reopen.
        port.ReadTimeout = 6000;
        port.Open();
        Thread.Sleep(1000);
        cmd = "s " + fwInfo.id + " " + fwInfo.signatureString + "\r";
        result = checkBootCommandOK(port, cmd, false, null, null);
      }

      if (result)
      {
        // The secure x command carries the image's address, size, name, flags and id. Its OK is
        // awaited after the XMODEM transfer.
        cmd = "x " + fwInfo.address + " " + fwInfo.size + " " + fwInfo.fwName + " " + fwInfo.flags + " " + fwInfo.id + "\r";
        result = checkBootCommandOK(port, cmd, true, fwStream, progress);
      }

      // The f and b steps run only when id is exactly the text "0x0". Any other id, including "0",
      // ends after the x step.
      if (result && fwInfo.id == "0x0")
      {
        cmd = "f " + fwInfo.id + "\r";
        result = checkBootCommandOK(port, cmd, false, null, null);
      }

      if (result && fwInfo.id == "0x0")
      {
        cmd = "b " + fwInfo.id + "\r";
        // The boot command is written without waiting for a reply, so it cannot change the result.
        port.Write(cmd);
        port.BaseStream.Flush();
      }

      return result;
    }

    /// <summary>
    /// Same as the secure sequence without the s step, and the final b takes the load address
    /// instead of an id.
    /// </summary>
    private bool updateFWwithBootCommands(SerialPort port, fWInformation fwInfo, FileStream fwStream, progressDelegate progress)
    {
      var result = true;
      var cmd = "r " + fwInfo.baudrate.ToString("X") + "\r";
      result = checkBootCommandOK(port, cmd, false, null, null);

      if (result)
      {
        port.Close();
        Console.WriteLine("Switched to baudrate: {0}", fwInfo.baudrate);
        port.BaudRate = fwInfo.baudrate;
        port.Handshake = Handshake.None;
        port.Open();
        Thread.Sleep(1000);
        cmd = "x " + fwInfo.address + "\r";
        result = checkBootCommandOK(port, cmd, true, fwStream, progress);
      }

      if (result)
      {
        cmd = "b " + fwInfo.address + "\r";
        port.Write(cmd);
        port.BaseStream.Flush();
      }

      return result;
    }

    /// <summary>
    /// Returns false instead of throwing. It prints the exception message, which covers read
    /// timeouts while waiting for OK.
    /// </summary>
    private bool checkBootCommandOK(SerialPort port, string cmd, bool isXmodemCommand, FileStream fileStream, progressDelegate progress)
    {
      var result = true;
      try
      {
        // Both buffers are cleared so earlier replies are not mistaken for this command's OK.
        port.DiscardOutBuffer();
        port.DiscardInBuffer();

        port.Write(cmd);
        port.BaseStream.Flush();



        if (isXmodemCommand)
        {
          // Xmodem confirm string 'Ready for XMODEM transfer\n\r'
          port.ReadLine();
          // After the confirmation line, a one-second pause comes before the 'C' check. Success is
          // then decided only by the OK line that follows the transfer.
          Thread.Sleep(1000);
          var xmodem = new Xmodem(Xmodem.XmodemType.XmodemCrc);
          checkXmodemStartCharacter(port);
          Console.WriteLine("Starting to xmodem the firmware...");
          xmodem.transfer(port.BaseStream, fileStream, progress);
        }

        // OK is needed for proper flashing... ignore other lines
        string line;
        // Lines without "OK" anywhere in them are skipped. For example, an echo line is skipped,
        // and "OK" or "... OK" ends the loop.
        do
        {
          line = port.ReadLine();
        }
        while (!line.Contains("OK"));
      }
      catch (Exception e)
      {
        Console.WriteLine("Fault:" + e.Message);
        result = false;
      }

      return result;
    }
  }
}
