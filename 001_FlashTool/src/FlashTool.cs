/*
 * Updates the firmware of a serial-connected module from the command line, and can instead only
 * pulse DTR or send AT commands. Run reads its options through CommandLineParser. It then probes
 * the named port at several baud rates, first for an AT reply and then for a boot-loader prompt,
 * and records in needsBootUpgrade whether the device answered in boot mode. Depending on
 * deviceName, it then runs SoftDevice, partition-table and firmware writes through FlashLoader,
 * taking image names, addresses and signature files from a SecureBootContainer when one is loaded.
 * One SerialPort, returned closed by the probe, is reopened and closed by each stage and carries
 * the current baud rate between them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace FlashTool
{
    public class FlashTool
    {
        /// <summary>
        /// These are the accepted values for --baud, checked by CheckBaud before any flashing. The
        /// probe lists in Run are separate and include rates not allowed here.
        /// </summary>
        private readonly int[] _baudrates = {9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600, 3000000};
        /// <summary>
        /// Modules whose versions are checked before the write; without secure boot they read the container too.
        /// </summary>
        private static readonly List<string> _ninaW1Family = new List<string> { "NINA-ESP", "NINA-B2", "NINA-W1", "NINA-W13", "NINA-W15" };
        private const string StartupString = "+STARTUP"; // Seemed to be the most universal start "word"
        private TextWriter OutWriter { get; set; }

        /// <summary>
        /// The exit code is whatever Run returns: 0 for success, 1 for a usage error or a failed
        /// update.
        /// </summary>
        public static int Main(string[] args)
        {
            return new FlashTool(Console.Out).Run(args);
        }

        public FlashTool(TextWriter outWriter)
        {
            OutWriter = outWriter;
        }

        /// <summary>
        /// The steps run in a fixed order: option checks, optional DTR pulse, the AT-only shortcut,
        /// file and baud checks, device probing, then the device-specific branch. ret accumulates
        /// failure, so once a guard sets it to false the final firmware write is skipped.
        /// </summary>
        public int Run(string[] args)
        {
            int hideProgress = 0;
            var flashLoader = new FlashLoader();

            SecureBootContainer container = null;

            bool ret = true;
            string searchPath = "";
            FlashLoader.fWInformation inf;
            string xmodemType = "CRC";

            bool secureBootEnabled = false;
            bool updateAllImages = false;

            // Defaults load before args, so --port is COM1 and --baud is 460800 unless given. The
            // port can therefore be empty only when passed explicitly as "--port=".
            CommandLineParser.Instance.ParseArgs(args, "--port=COM1;--baud=460800;--dtrRestore=0");
            
            var filename = CommandLineParser.Instance.ArgAtIdx( 0 );

            var port = CommandLineParser.Instance.OptAsString( "--port" );
            var baud = CommandLineParser.Instance.OptAsInt( "--baud" );
            var at = CommandLineParser.Instance.OptAsString("--at");
            var restoreDtr = CommandLineParser.Instance.OptAsInt("--dtrRestore");
            var deviceName = CommandLineParser.Instance.OptAsString("--deviceName");
            // Only the exact upper-case text "TRUE" enables --secureBootEnabled and
            // --updateAllImages; "true" or "1" leave them off.
            var secureBootEnabledString = CommandLineParser.Instance.OptAsString("--secureBootEnabled");
            hideProgress = CommandLineParser.Instance.OptAsInt("--hideProgress");
            var updateAllImagesString = CommandLineParser.Instance.OptAsString("--updateAllImages");
            int flowControl = CommandLineParser.Instance.OptAsInt("--flowControl");
            xmodemType = CommandLineParser.Instance.OptAsString("--xmodemType");
            
            if (secureBootEnabledString == "TRUE")
            {
                secureBootEnabled = true;
            }

            if (updateAllImagesString == "TRUE")
            {
                updateAllImages = true;
            }

            // Any xmodemType other than "1k", including an absent option, falls back to "CRC". The
            // value is only passed to updateNora.
            if (xmodemType != "1k")
            {
                xmodemType = "CRC";
            }

            // A second positional argument also prints help, since ArgAtIdx(1) returns an empty
            // string only when the index is past the end.
            if (port == "" || CommandLineParser.Instance.ArgAtIdx(1) != "")
            {
                ShowHelp();
                return 1;
            }

            if (flowControl != 0 && flowControl != 1)
            {
                ShowHelp();
                return 1;
            }

            // DTR pulsing happens before the AT-only shortcut and before probing, so both of them
            // talk to the device after its startup message.
            if (restoreDtr == 1)
            {
                RestoreDtr(port);
            }

            // AT-only mode sends the ';'-separated commands and exits without flashing, so no file
            // or baud check applies. The "NORA-W36" value uses 115200 without flow control; every
            // other name uses 115200 with RTS handshake.
            if (at != "" && at != null)
            {
                if( deviceName == "NORA-W36")
                {
                    RunCommands(port, at, 115200, false);
                }
                else
                {
                    RunCommands(port, at);
                }
                
                return 0;
            }

            if (filename == "")
            {
                ShowHelp();
                return 1;
            }

            // Baud is validated only for flashing; an unsupported value such as 250000 prints help
            // and returns 1.
            if( !CheckBaud( baud ) )
            {
                ShowHelp();
                return 1;
            }

            OutWriter.WriteLine();
            OutWriter.WriteLine("=== FlashTool ===");
            OutWriter.WriteLine("File     : {0} ", filename );
            OutWriter.WriteLine("Port     : {0} ", port );
            OutWriter.WriteLine("Baud rate: {0} ", baud );
            OutWriter.WriteLine("DTR Restore: {0} ", restoreDtr);
            OutWriter.WriteLine("Device Name: {0} ", deviceName);
            OutWriter.WriteLine("Secure Boot: {0} ", secureBootEnabledString);
            OutWriter.WriteLine("Update All Images: {0} ", updateAllImagesString);
            OutWriter.WriteLine("Flow control: {0} ", flowControl);
            OutWriter.WriteLine("XmodemType: {0} ", xmodemType);
            OutWriter.WriteLine();

            OutWriter.WriteLine("Establishing contact with device...");
            var needsBootUpgrade = false;
            // These are the fallback rates for the second AT probe. 115200 is left out because the
            // first probe already tried it.
            var baudRates = new[] {230400, 460800, 921600, 1000000, 3000000, 9600, 14400, 19200, 28800, 38400, 57600,
                    76800, 2500000};
            // The probe order is: AT at 115200, boot prompt at 115200, AT at each rate in
            // baudRates, then boot prompt at three high rates. A boot reply sets needsBootUpgrade,
            // which later branches use to skip entering the boot loader.
            var serialPort = FindSerialPortAt(port, 115200);
            if (serialPort == null)
            {
                serialPort = FindSerialPortBoot(port, 115200);
                needsBootUpgrade = serialPort != null;
            }
            if (serialPort == null)
            {
                serialPort = FindSerialPortAt(port, baudRates);
            }
            if (serialPort == null)
            {
                serialPort = FindSerialPortBoot(port, 230400, 460800, 921600);
                needsBootUpgrade = true;
            }
            if (serialPort == null)
            {
                OutWriter.WriteLine("...Unable to contact device!");
                return 1;
            }
            OutWriter.WriteLine("...Ok.");
            OutWriter.WriteLine();

            // The port comes back closed and still carries the probe's 2000 ms read timeout, so it
            // is raised before any further talk.
            serialPort.ReadTimeout = 3000;

            // This branch always returns here and never reaches the container logic below.
            if( deviceName == "NORA-W36")
            {
                try
                {
                    serialPort.ReadTimeout = 20000;
                    serialPort.Open();

                    // The device is already at the boot prompt. Ask it to switch to the requested
                    // baud (adding flow control when it is 1), wait 200 ms, move the local port to
                    // the same rate, then send "x".
                    if (needsBootUpgrade)
                    {
                        OutWriter.WriteLine("Already in boot CLI mode\r");
                        if (baud != serialPort.BaudRate)
                        {
                            if (flowControl == 1)
                            {
                                serialPort.Write("r " + baud + " " + flowControl + "\r");
                            }
                            else
                            {
                                serialPort.Write("r " + baud + "\r");
                            }

                            Thread.Sleep(200);
                            ChangeBaudrate(serialPort, baud, flowControl);
                        }
                        serialPort.Write("x\r");
                    }
                    else
                    {
                        // In AT mode the firmware-update command itself carries the target baud
                        // and the optional flow-control flag. The local port follows only if the
                        // rate differs.
                        if (flowControl == 1)
                        {
                            serialPort.Write("AT+USYFWU=0," + baud + "," + flowControl + "\r");
                        }
                        else
                        {
                            serialPort.Write("AT+USYFWU=0," + baud + "\r");
                        }

                        if (baud != serialPort.BaudRate)
                        {
                            ChangeBaudrate(serialPort, baud, flowControl);
                        }
                    }

                    OutWriter.WriteLine("Updating Firmware.");

                    // A null delegate is passed when --hideProgress=1, so updateNora gets no
                    // progress callback.
                    progressDelegate showProgress = hideProgress != 1 ? new progressDelegate(ShowProgress) : null;
                    ret = flashLoader.updateNora(serialPort, filename, showProgress, xmodemType);
                }
                catch
                {
                    ret = false;

                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                }

                if (!ret)
                {
                    OutWriter.WriteLine("Device firmware could not be updated.");
                    return 1;
                }

                OutWriter.WriteLine("Device firmware successfully updated.");
                return 0;
            }

            // The two *_SD_FW names are folded into the base names so that they share the
            // SoftDevice branch below.
            if (deviceName == "NINA_B1_SD_FW") deviceName = "NINA-B1";
            if (deviceName == "ANNA_B1_SD_FW") deviceName = "ANNA-B1";
            // SoftDevice stage. Enter the boot loader at 115200 if the probe found AT mode, raise
            // the boot baud, write the container's SoftDevice image at its address, then have the
            // boot loader check it.
            if (deviceName == "NINA-B1" || deviceName == "ANNA-B1")
            {
                serialPort.Open();
                if (!needsBootUpgrade) {
                    if (!EnterBoot(serialPort, 115200))
                    {
                        OutWriter.WriteLine("Could not enter boot loader.");
                        return 1;
                    }

                    needsBootUpgrade = true;
                }

                // SetBootBaud may fall back to 115200. Keeping its result means the fWInformation
                // objects below carry the rate actually in use.
                baud = SetBootBaud(serialPort, baud);
                Thread.Sleep(1000);

                // Here filename is the JSON container, and image names in it resolve against the
                // container's own directory.
                container = new SecureBootContainer(filename);
                FileInformation SoftDevice = container.getFileInformationbyLabel("SoftDevice");
                searchPath = Path.GetDirectoryName(Path.GetFullPath(filename)) + Path.DirectorySeparatorChar;
                string FilenameSoftDevice = searchPath + SoftDevice.File;

                FlashLoader.fWInformation infDevice = new FlashLoader.fWInformation(false, baud);
                infDevice.fwName = SoftDevice.File;
                infDevice.address = SoftDevice.Address;

                OutWriter.WriteLine("Updating SoftDevice.");
                flashLoader.updateBinaryBlob(serialPort, FilenameSoftDevice, infDevice, ShowProgress);

                OutWriter.WriteLine("Verifying SoftDevice CRC");
                // The result is the rate at which the check succeeded, or 0. If the check
                // succeeded only after falling back to 115200 while baud is 460800, SetBootBaud
                // switches the port back up to 460800.
                var newBaud = VerifyAndPerformDualBankUpdate(serialPort, SoftDevice);
                if (newBaud == 0)
                {
                    serialPort.Close();
                    OutWriter.WriteLine("SoftDevice CRC verification or dual-banked update failed.");
                    return 1;
                }
                else if( newBaud != baud )
                {
                    baud = SetBootBaud(serialPort, baud);
                }

                // The container stays loaded and is reused by the connectivity branch below.
                serialPort.Close();
            }

            // These modules take the SoftDevice image from the container before the firmware.
            bool softDeviceUpdate = (deviceName == "NINA-B3" || deviceName == "NINA-B4" || deviceName == "ANNA-B4") && updateAllImages;

            // Secure boot: the container's ConnectivitySoftware entry supplies size, id, version,
            // permissions and address. filename is replaced by the image path, and the whole text
            // of the signature file is attached to inf.
            if (secureBootEnabled)
            {
                container = new SecureBootContainer(filename);

                FileInformation Connectivity = container.getFileInformationbyLabel("ConnectivitySoftware");
                inf = new FlashLoader.fWInformation(true, baud);
                inf.size = Connectivity.Size;
                inf.id = Connectivity.Id;
                inf.fwName = Connectivity.Version;
                inf.flags = Connectivity.Permissions;
                inf.address = Connectivity.Address;
                // searchPath ends with a separator, so a bare file name from the container can be
                // appended directly.
                searchPath = Path.GetDirectoryName(Path.GetFullPath(filename)) + Path.DirectorySeparatorChar;
                filename = searchPath + Connectivity.File;

                using (StreamReader streamReader = new StreamReader(searchPath + Connectivity.SignatureFile))
                {
                    inf.signatureString = streamReader.ReadToEnd();
                }
            }
            else if (deviceName == "NINA-B1" || deviceName == "ANNA-B1" || softDeviceUpdate || _ninaW1Family.Contains(deviceName))
            {
                // Without secure boot the JSON container still names the images. For NINA-B1/ANNA-B1
                // the block above loaded it; for the other modules that read it below it loads here.
                container = container ?? new SecureBootContainer(filename);
                FileInformation Connectivity = container.getFileInformationbyLabel("ConnectivitySoftware");
                searchPath = Path.GetDirectoryName(Path.GetFullPath(filename)) + Path.DirectorySeparatorChar;
                // From here on, filename names the image file, not the container.
                filename = searchPath + Connectivity.File;
                inf = new FlashLoader.fWInformation(false, baud);
                inf.fwName = Connectivity.File;
                inf.address = Connectivity.Address;
            }
            else
            {
                // A plain image: filename is flashed as given, and inf carries only the baud rate.
                inf = new FlashLoader.fWInformation(false, baud);
            }

            // The SoftDevice image goes first, using the same container, searchPath and
            // signature-file handling as the secure-boot branch.
            if( softDeviceUpdate )
            {
                FlashLoader.fWInformation infSoftdevice = new FlashLoader.fWInformation(true, baud);

                // container was loaded by the secure-boot branch or the container branch above.
                FileInformation softDevice = container.getFileInformationbyLabel("SoftDevice");

                infSoftdevice.address = softDevice.Address;
                infSoftdevice.fwName = softDevice.File;
                infSoftdevice.size = softDevice.Size;
                infSoftdevice.id = softDevice.Id;
                infSoftdevice.fwName = softDevice.Version;
                infSoftdevice.flags = softDevice.Permissions;

                string filenameSoftDevice = searchPath + softDevice.File;

                using (StreamReader streamReader = new StreamReader(searchPath + softDevice.SignatureFile))
                {
                    infSoftdevice.signatureString = streamReader.ReadToEnd();
                }
                
                // If the probe found AT mode, enter the boot loader at the target baud. Both ret
                // and needsBootUpgrade take the outcome, so a failure here also skips the firmware
                // write.
                if( !needsBootUpgrade)
                {
                    serialPort.Open();
                    ret = needsBootUpgrade = EnterBoot(serialPort, baud);
                    serialPort.Close();
                }

                if (ret)
                {
                    OutWriter.WriteLine("Updating SoftDevice.");
                    // A failed SoftDevice upgrade leaves ret false, which skips the firmware write
                    // below.
                    ret = (hideProgress == 1) ? flashLoader.upgrade(serialPort, needsBootUpgrade, filenameSoftDevice, infSoftdevice, null) : flashLoader.upgrade(serialPort, needsBootUpgrade, filenameSoftDevice, infSoftdevice, ShowProgress);
                }
                else
                {
                    OutWriter.WriteLine("Could not enter boot loader.");
                }
                
            }
            
            // Version guards compare the container's ConnectivitySoftware version with what the
            // device reports. In AT mode the version comes from AT+GMR and the hardware revision
            // from ATI0. In boot mode the version is parsed from the "l" reply, with a 10 s wait,
            // and the hardware revision stays -1.
            if (_ninaW1Family.Contains(deviceName))
            {
                var connectivityFile = container.getFileInformationbyLabel("ConnectivitySoftware");
                var connectivityVersion = ExtractFirmwareVersion(connectivityFile.Version);
                FirmwareVersion deviceVersion = null;
                int hardwareVersion = -1;
                serialPort.Open();
                if (!needsBootUpgrade)
                {
                    deviceVersion = ExtractFirmwareVersion(AtCommand(serialPort, "AT+GMR"));
                    hardwareVersion = ExtractHardwareVersion(AtCommand(serialPort, "ATI0"));
                } else {
                    BootCommand(serialPort, "e 0x001E0000 0x0001FFFF");
                    deviceVersion = ExtractFirmwareVersion(BootCommand(serialPort, "l", 10000));
                }
                serialPort.Close();
                // For example, image version 2.4.0 on a device whose ATI0 reply gives revision 2
                // is refused. With revision -1 (boot mode or an unparsable reply) this guard never
                // fires.
                if (connectivityVersion != null && connectivityVersion.Major < 3 && hardwareVersion > 1)
                {
                    ret = false;
                    OutWriter.WriteLine("Can not downgrade Espressif module below version 3.0.0, reason:");
                    OutWriter.WriteLine("Chip hardware revision is equal to or greater than 2.");
                }
                // Major 0 is treated as pre-release: device 1.0.0 with image 0.9.0, or the
                // reverse, is refused. If either version could not be read, both clauses are false
                // and the guard is skipped.
                if (((deviceVersion != null && deviceVersion.Major >= 1 && connectivityVersion?.Major < 1) ||
                    (deviceVersion?.Major < 1 && connectivityVersion != null && connectivityVersion.Major >= 1)))
                {
                    ret = false;
                    OutWriter.WriteLine("Can not mix pre-release and release firmware for Espressif modules.");
                }
                var partitionTableFile = container.getFileInformationbyLabel("PartitionTable");
                // The partition table is written only when no guard failed, the device is in boot
                // mode, --updateAllImages=TRUE, and the returned entry really carries the
                // "PartitionTable" label.
                if (ret && needsBootUpgrade && updateAllImages && "PartitionTable".Equals(partitionTableFile.Label))
                {
                    FlashLoader.fWInformation infPartitionTable = new FlashLoader.fWInformation(false, baud);
                    infPartitionTable.address = partitionTableFile.Address;
                    infPartitionTable.fwName = partitionTableFile.File;
                    string filenamePartitionTable = searchPath + partitionTableFile.File;
                    OutWriter.WriteLine("Writing partition table.");
                    serialPort.Open();
                    if (hideProgress == 1)
                    {
                        ret = flashLoader.updateBinaryBlob(serialPort, filenamePartitionTable, infPartitionTable, null);
                    }
                    else
                    {
                        ret = flashLoader.updateBinaryBlob(serialPort, filenamePartitionTable, infPartitionTable, ShowProgress);
                    }
                    serialPort.Close();
                }
            }
            
            // Final firmware write, reached only while ret is still true. An exception thrown by
            // upgrade is turned into failure.
            if (ret)
            {
                OutWriter.WriteLine("Updating Firmware.");
                Thread.Sleep(500);
                try
                {
                    ret = (hideProgress == 1) ? flashLoader.upgrade(serialPort, needsBootUpgrade, filename, inf, null) : flashLoader.upgrade(serialPort, needsBootUpgrade, filename, inf, ShowProgress);
                }
                catch
                {
                    ret = false;
                }
            }

            if (!ret)
            {
                OutWriter.WriteLine("Device firmware could not be updated.");
                return 1;
            }

            OutWriter.WriteLine("Device firmware successfully updated.");
            return 0;
        }

        /// <summary>
        /// The rate is set while the port is closed, then the port is reopened. RTS handshake is
        /// switched on only for flowControl 1 and is otherwise left as it was. Both buffers are
        /// cleared so no leftover bytes are read.
        /// </summary>
        private static void ChangeBaudrate(SerialPort port, int baud, int flowControl=0)
        {
            port.Close();
            port.BaudRate = baud;
            if (flowControl == 1) {
                port.Handshake = Handshake.RequestToSend;
            }
            port.Open();
            port.DiscardInBuffer();
            port.DiscardOutBuffer();
        }

        /// <summary>
        /// Tries every rate with RTS handshake first, then repeats the whole list without it.
        /// Returns the first port that answered AT, already closed.
        /// </summary>
        private SerialPort FindSerialPortAt(string port, params int[] bauds)
        {
            OutWriter.WriteLine("Checking uConnect");
            var serialPort = FindSerialPort(
                port, 
                Handshake.RequestToSend,
                CheckAt,
                2000,
                bauds);
            if (serialPort != null) return serialPort;
            return FindSerialPort(
                port,
                Handshake.None,
                CheckAt,
                2000,
                bauds);
        }

        /// <summary>
        /// The same search as FindSerialPortAt, but for the boot prompt, trying no handshake before
        /// RTS.
        /// </summary>
        private SerialPort FindSerialPortBoot(string port, params int[] baudRates)
        {
            OutWriter.WriteLine("Checking boot mode");
            var serialPort = FindSerialPort(
                port,
                Handshake.None,
                CheckBootMode,
                2000,
                baudRates);
            if (serialPort != null) return serialPort;
            return FindSerialPort(
                port,
                Handshake.RequestToSend,
                CheckBootMode,
                2000,
                baudRates);
        }

        /// <summary>
        /// One SerialPort is reused for every rate: it is opened, probed at most twice, drained and
        /// closed. It is returned closed but still set to the matching rate and handshake, and null
        /// means no rate answered.
        /// </summary>
        private SerialPort FindSerialPort(string portName, Handshake flowControl, Func<SerialPort, bool> checkMethod, int timeout, params int[] baudRates) {
            var port = new SerialPort(portName) {
                DataBits = 8,
                Handshake = flowControl,
                Parity = Parity.None,
                ReadTimeout = timeout,
                Encoding = Encoding.UTF8
            };
            foreach (var baud in baudRates)
            {
                OutWriter.WriteLine("Trying baud rate {0}, flow: {1}", baud, flowControl);
                port.BaudRate = baud;
                port.Open();
                port.DiscardInBuffer();
                port.DiscardOutBuffer();

                // Unreliable contact with device. One reason is that the device creates and invalid response to characters it does not understand.
                // Therefore the characters \r z are misinterpreted.
                // Our work around is retry the sending of command to device.

                var checkResult = checkMethod(port) || checkMethod(port);
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                port.Close();
                if (checkResult)
                {
                    return port;
                }
            }
            return null;
        }

        private void ShowHelp()
        {
            OutWriter.WriteLine("Usage: FlashTool.exe [OPTION] FILE");
            OutWriter.WriteLine();
            OutWriter.WriteLine("Valid options:");
            OutWriter.WriteLine("--port=PORT\tPORT should be set to a valid COM port, e.g. COM1 (default).");
            OutWriter.WriteLine("--baud=BAUD\tBAUD should be set to a valid baud rate, e.g. 460800 (default).");
            OutWriter.WriteLine("\t\tValid values: 9600, 19200, 38400, 57600, 115200, 230400");
            OutWriter.WriteLine("\t\t460800, 921600, 3000000");
            OutWriter.WriteLine("--deviceName=DEVICENAME\tDEVICENAME should be set to a valid name or the parameter can be omitted, e.g. NINA-W1.");
            OutWriter.WriteLine();
            OutWriter.WriteLine("Example:");
            OutWriter.WriteLine("FlashTool.exe --port=COM1 --baud=115200 firmware.bin");
            OutWriter.WriteLine("FlashTool.exe --port=COM1 --baud=115200 --deviceName=NINA-W1 --secureBootEnabled=TRUE --updateAllImages=TRUE Secureboot.json");
        }

        /// <summary>
        /// Rewrites the same console line, with sizes in whole KB by integer division. For example,
        /// position 153600 of 1048576 prints 150KB/1024KB.
        /// </summary>
        private void ShowProgress(long length, long position)
        {
            OutWriter.Write("\r");
            OutWriter.Write((position/1024) + "KB/" + (length/1024) + "KB");
        }

        private bool CheckBaud(int baud)
        {
            foreach (var value in _baudrates)
            {
                if( value == baud )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Toggles DTR: high on open, low after 80 ms, a 2.5 s wait, five 80 ms high/low pulses,
        /// then a 2 s wait. Every line is then echoed until one contains StartupString. A silent
        /// device makes ReadLine throw TimeoutException after 10 s, and finally still closes the
        /// port.
        /// </summary>
        private void RestoreDtr(string port)
        {
            SerialPort serialPort = new SerialPort(port, 115200);
            serialPort.ReadTimeout = 10000;
            serialPort.Handshake = Handshake.RequestToSend;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.DtrEnable = true;
            try
            {
                serialPort.Open();
                Thread.Sleep(80);
                serialPort.DtrEnable = false;
                Thread.Sleep(2500);
                for (int index = 0; index < 5; ++index)
                {
                    serialPort.DtrEnable = true;
                    Thread.Sleep(80);
                    serialPort.DtrEnable = false;
                    Thread.Sleep(80);
                }
                Thread.Sleep(2000);
                string line;
                do
                {
                    line = serialPort.ReadLine();
                    OutWriter.WriteLine(line);
                }
                while (!line.Contains(StartupString));
            }
            finally
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// Each ';'-separated command gets a carriage return, and its reply lines are echoed until
        /// one contains OK or ERROR. A command that answers with neither waits until the 10 s read
        /// timeout throws.
        /// </summary>
        public void RunCommands(string port, string commands, int baudRate = 115200, bool flowControl = true)
        {
            var serialPort = new SerialPort(port, baudRate)
            {
                Handshake = flowControl ? Handshake.RequestToSend : Handshake.None,
                ReadTimeout = 10000,
                Parity = Parity.None,
                StopBits = StopBits.One
            };
            try
            {
                serialPort.Open();
                foreach (var command in commands.Split(';'))
                {
                    serialPort.Write(command + "\r");
                    string line;
                    do
                    {
                        line = serialPort.ReadLine();
                        OutWriter.WriteLine(line);
                    } while (!line.Contains("OK") && !line.Contains("ERROR"));
                }
            }
            finally
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// Echoes lines until one contains text. If the text never arrives, ReadLine throws
        /// TimeoutException after timeout ms, and finally still closes the port.
        /// </summary>
        public void WaitForText(string port, string text, int baudRate = 115200, bool flowControl = true, int timeout = 10000)
        {
            var serialPort = new SerialPort(port, baudRate)
            {
                Handshake = flowControl ? Handshake.RequestToSend : Handshake.None,
                ReadTimeout = timeout,
                Parity = Parity.None,
                StopBits = StopBits.One
            };
            serialPort.Open();
            try
            {
                string line;
                do
                {
                    line = serialPort.ReadLine();
                    OutWriter.WriteLine(line);
                } while (!line.Contains(text));
            }
            finally
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// The command must already end with its carriage return, as both callers build it. Input
        /// is discarded first so an earlier OK cannot end the wait. Any exception, including a read
        /// timeout, gives false.
        /// </summary>
        private bool CheckCommandOk(SerialPort port, string command)
        {
            try
            {
                port.DiscardInBuffer();
                port.Write(command);

                string line;
                do
                {
                    line = port.ReadLine();
                } while (!line.Contains("OK"));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An ERROR reply also ends the wait in AtCommand, but it fails here because only OK
        /// counts.
        /// </summary>
        private bool CheckAt(SerialPort port) {
            string result = AtCommand(port, "AT");
            return result != null && result.Contains("OK");
        }

        /// <summary>
        /// The boot reply must contain OK by the time the prompt arrives; a prompt alone is not
        /// enough.
        /// </summary>
        private bool CheckBootMode(SerialPort port) {
            string result = BootCommand(port, "?");
            return result != null && result.Contains("OK");
        }

        /// <summary>
        /// Expects an open port in AT mode. After the boot request, the port is reopened at the new
        /// rate with no handshake, and the reply to "i" must show the "&gt; " prompt.
        /// </summary>
        private bool EnterBoot(SerialPort port, int baud) {
            OutWriter.WriteLine("Entering Boot loader and disabling watchdog timer.");
            string enterBootCommand = string.Format("AT+UFWUPD=1,{0}\r", baud);
            port.Write(enterBootCommand);
            Thread.Sleep(200);
            port.Close();
            port.BaudRate = baud;
            port.Handshake = Handshake.None;
            port.Open();
            string result = BootCommand(port, "i");
            return result != null && result.Contains("> ");
        }

        /// <summary>
        /// The boot loader takes the rate in hexadecimal, so 460800 is sent as "r 70800". The local
        /// port switches either way; if the command fails it drops to 115200 and returns that rate.
        /// Nothing is sent when the rate already matches.
        /// </summary>
        private int SetBootBaud(SerialPort port, int baud) {
            if (port.BaudRate != baud) {
                OutWriter.WriteLine(string.Format("Switching to baud rate: {0}.", baud));
                string boostBaud = string.Format("r {0:X}\r", baud);
                bool ok = CheckCommandOk(port, boostBaud);
                port.Close();
                port.BaudRate = baud;
                if (!ok) {
                    OutWriter.WriteLine("Failed to set baud rate " + baud + ".");
                    OutWriter.WriteLine("Continue with default baud rate 115200.");
                    baud = 115200;
                    port.BaudRate = baud;
                }
                port.Open();
            }
            return baud;
        }

        /// <summary>
        /// Sends the size and CRC32 for the boot loader to check, with a 5 s timeout. If no OK
        /// arrives, the port is reopened at 115200 and the same command is tried once more. Returns
        /// the rate that worked, or 0.
        /// </summary>
        private int VerifyAndPerformDualBankUpdate(SerialPort serialPort, FileInformation softDevice) {
            serialPort.ReadTimeout = 5000;
            var dualBankCommand = String.Format("c SOFTDEVICE {0} {1}\r", softDevice.Size, softDevice.Crc32);
            int baud = CheckCommandOk(serialPort, dualBankCommand) ? serialPort.BaudRate : 0;
            if (baud == 0)
            {
                serialPort.Close();
                serialPort.BaudRate = 115200;
                serialPort.Open();
                baud = CheckCommandOk(serialPort, dualBankCommand) ? serialPort.BaudRate : 0;
            }
            return baud;
        }

        /// <summary>
        /// Returns the raw accumulated reply, echo included, once an OK or ERROR line appears, or
        /// null after timeout ms.
        /// </summary>
        private string AtCommand(SerialPort port, string command, int timeout = 2000) {
            return Command(port, command, timeout, "\r\nOK\r\n", "\r\nERROR\r\n");
        }

        /// <summary>
        /// Boot-loader replies are complete once a new line followed by the "&gt; " prompt arrives.
        /// </summary>
        private string BootCommand(SerialPort port, string command, int timeout = 2000) {
            return Command(port, command, timeout, "\r\n> ");
        }

        /// <summary>
        /// Polls ReadExisting in a loop, appending whatever has arrived, until any marker is
        /// present. Elapsed time is checked before each read, so the method returns null once
        /// timeout ms pass without a marker. A marker split across reads still matches, because the
        /// whole text is searched each time.
        /// </summary>
        private string Command(SerialPort port, string command, int timeout, params string[] markers) {
            port.Write(string.Format("{0}\r", command));
            string response = "";
            DateTime start = DateTime.Now;
            while (!ContainsAny(response, markers)) {
                if ((DateTime.Now.Subtract(start).TotalMilliseconds > timeout)) return null;
                response += port.ReadExisting();
            }
            return response;
        }

        private bool ContainsAny(string text, string[] markers) {
            foreach (var marker in markers) {
                if (text.Contains(marker)) return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the first x.y.z match, with an optional build of at least three digits, and
        /// appends "-000" when the build is missing. A short build such as "1.2.3-45" matches only
        /// "1.2.3" and gives 1.2.3-000. No match, or a parse error, gives null.
        /// </summary>
        private FirmwareVersion ExtractFirmwareVersion(string containsVersion) {
            if (string.IsNullOrEmpty(containsVersion)) return null;
            Match match = Regex.Match(containsVersion, @"\d+\.\d+\.\d+(-\d{3}\d*)?");
            if (!match.Success) return null;
            string v = match.Value;
            if (!v.Contains("-")) {
                v += "-000";
            }
            try {
                return FirmwareVersion.Parse(v);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Reads the second non-empty line of the reply, takes its third '-'-separated piece and
        /// parses that piece's first two characters. For example, a line "AA-BB-02C" gives 2. A
        /// null reply, or any other shape, gives -1.
        /// </summary>
        private static int ExtractHardwareVersion(string reply) {
            int hardwareVersion;
            try {
                hardwareVersion = int.Parse(reply.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('-')[2].Remove(2));
            } catch {
                hardwareVersion = -1;
            }
            return hardwareVersion;
        }
    }
}
