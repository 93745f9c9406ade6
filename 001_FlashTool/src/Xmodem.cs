namespace FlashTool
{
  using System;
  using System.IO;

  /// <summary>
  /// Xmodem implementation
  /// </summary>
  public class Xmodem
  {
    /// <summary>
    /// Xmodem type, supported types are xmodem crc and xmodem 1k
    /// </summary>
    public enum XmodemType
    {
      XmodemCrc,
      Xmodem1k
    }

    /// <summary>
    /// Start of header byte
    /// </summary>
    public const byte SOH = 0x01;

    /// <summary>
    /// Start of text byte
    /// </summary>
    public const byte STX = 0x02;

    /// <summary>
    /// End of transmission byte
    /// </summary>
    public const byte EOT = 0x04;

    /// <summary>
    /// Acknowledge byte
    /// </summary>
    public const byte ACK = 0x06;

    /// <summary>
    /// not Acknowledge byte
    /// </summary>
    public const byte NAK = 0x15;

    /// <summary>
    /// cancel transmit
    /// </summary>
    public const byte CAN = 0x18;

    private XmodemType xmodemType;

    /// <summary>
    /// Block number byte, its complement, and the start byte.
    /// </summary>
    private const int headerLen = 3;

    private const int crcLen = 2;

    private readonly byte headerStart;

    /// <summary>
    /// Maximum allowred payload length
    /// </summary>
    public readonly int MAX_DATA_LEN = 128;

    /// <summary>
    /// Maximum number of bytes in a frame
    /// </summary>
    public readonly int BLOCK_LEN = 128 + headerLen + crcLen;

    /// <summary>
    /// Maximum naks allowed  
    /// </summary>
    public readonly int NBR_NAKS = 50;

    /// <summary>
    /// BLOCK_LEN is 133 for CRC and 1029 for 1k.
    /// </summary>
    public Xmodem(XmodemType type = XmodemType.XmodemCrc)
    {
      xmodemType = type;
      switch (type)
      {
        case XmodemType.XmodemCrc:
          headerStart = SOH;
          MAX_DATA_LEN = 128;
          break;
        case XmodemType.Xmodem1k:
          headerStart = STX;
          MAX_DATA_LEN = 1024;
          break;
      }

      BLOCK_LEN = MAX_DATA_LEN + headerLen + crcLen;
    }

    /// <summary>
    /// Prepare xmodem payload
    /// </summary>
    /// <param name="payload">Data to transfer</param>
    /// <param name="blockCount">Block count for current transfer</param>
    public byte[] buildBlock(byte[] payload, byte blockCount)
    {
      if (payload.Length > MAX_DATA_LEN)
        throw new Exception("Payload max size is " + MAX_DATA_LEN + " bytes");
      byte[] block = new byte[BLOCK_LEN];
      block[0] = headerStart;
      block[1] = blockCount;
      // Complement of the block number, e.g. block 1 gives 0xFE.
      block[2] = (byte)(0xff - blockCount);

      for (int i = 0; i < payload.Length; i++)
      {
        block[headerLen + i] = payload[i];
      }

      // The CRC always covers the full MAX_DATA_LEN payload area, including padding.
      var crc = calCrc(block, headerLen, MAX_DATA_LEN);
      block[BLOCK_LEN-2] = (byte)((crc >> 8) & 0xFF);
      block[BLOCK_LEN-1] = (byte) (crc & 0xFF);

      return block;
    }

    /// <summary>
    /// Transfer Binary file
    /// </summary>
    /// <param name="stream">Stream to write</param>
    /// <param name="inputStream">Input file stream</param>
    /// <param name="progress">Progress notification delegate</param>
    /// <returns>True on successful transmit, false on error</returns>
    public bool transfer(Stream stream, Stream inputStream, progressDelegate progress)
    {
      // The block counter is a byte and wraps from 255 to 0, as XMODEM expects.
      int byteCnt = 0;
      byte blockCounter = 0x00;
      bool retry = false;
      bool result = false;
      byte[] block;
      var bufferedInput = new BufferedStream(inputStream);
      var data = new byte[MAX_DATA_LEN];
      var nbrofNaks = NBR_NAKS;

      do
      {
        if (retry == false)
        {
          // A short read marks the last block. The tail of data keeps bytes from the previous
          // block, and those are sent as padding.
          byteCnt = bufferedInput.Read(data, 0, MAX_DATA_LEN);
          if (progress != null)
          {
            // Called with the total length and current position after each new read, never on
            // retries.
            progress(bufferedInput.Length, bufferedInput.Position);
          }

          blockCounter++;
        }

        block = buildBlock(data, blockCounter);
        try
        {
          stream.Write(block, 0, block.Length);
        }
        catch (Exception)
        {
          result = false;
          break;
        }

        try
        {
          var response = (byte)stream.ReadByte();


          // Extra 'C' bytes sent while the receiver waited for the first block are skipped.
          while (response == 0x43)
          {
            response = (byte)stream.ReadByte();
          }

          if (response == ACK)
          {
            nbrofNaks = NBR_NAKS;
            retry = false;
            // The block that reaches the end of the file, short or full, is followed by EOT.
            if (byteCnt < MAX_DATA_LEN || bufferedInput.Position == bufferedInput.Length)
            {
              byte[] eot = new byte[1] { EOT };
              stream.Write(eot, 0, 1);
              response = (byte)stream.ReadByte();
              if (response == ACK)
              {
                result = true;
              }
              else
              {
                result = false;
              }
            }
          }
          else if (response == NAK)
          {
            retry = true;
            nbrofNaks--;
            // Gives up after NBR_NAKS consecutive NAKs; an ACK resets the count.
            if (nbrofNaks == 0)
            {
              break;
            }
          }
          else
          {
            result = false;
            break;
          }
        }
        catch (TimeoutException)
        {
          result = false;
          break;
        }
      }
      while (retry || (byteCnt == MAX_DATA_LEN && bufferedInput.Position < bufferedInput.Length));

      bufferedInput.Close();
      return result;
    }

    /// <summary>
    /// Generate two byte crc for data payload
    /// </summary>
    /// <param name="buffer">Data buffer for which crc is needed</param>
    /// <param name="offset">Offset for first calculation</param>
    /// <param name="count">Calculation Length</param>
    /// <returns>Unsigned short crc</returns>
    public ushort calCrc(byte[] buffer, int offset, int count)
    {
      ushort crc = 0x00;

      for (var i = offset; i < count + offset; i++)
      {
        // CRC-16 with polynomial 0x1021 and zero start value, as XMODEM-CRC uses.
        crc = (ushort)(crc ^ (buffer[i] << 8));
        for (var j = 0; j < 8; j++)
        {
          if ((crc & 0x8000) > 0)
          {
            crc = (ushort)((crc << 1) ^ 0x1021);
          }
          else
          {
            crc = (ushort)(crc << 1);
          }
        }
      }

      return crc;
    }
  }
}
