/*
 * Flashes firmware onto a serial-port module through FlashTool and reports progress through
 * events. Start builds command-line arguments from the device, baud rate and configuration, then
 * raises FlashStarted. It runs the tool on a background task inside the port's HoldWhile and
 * finally raises FlashEnded with whether the exit code was zero. Text the tool writes goes through
 * an EventWriter into WriteEvent, which raises FlashMessage and, for the tool's progress text
 * ("5KB/20KB"), FlashProgress in percent.
 */
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace s_center2.u_connectXpress
{
    public class FlashManager
    {
        private readonly IFileService fileService;
        private readonly Device device;
        private readonly FlashConfiguration configuration;
        private readonly int baud;

        public FlashManager(IFileService fileService, Device device, FlashConfiguration configuration, int baud)
        {
            this.fileService = fileService;
            this.device = device;
            this.configuration = configuration;
            this.baud = baud;
        }

        public async void Start()
        {
            // Other device kinds return at once, so neither FlashStarted nor FlashEnded is raised
            // for them.
            if (!(device is SerialPortDevice serialPort)) return;

            var eventWriter = new EventWriter();
            eventWriter.WriteEvent += WriteEvent;

            var flash = new FlashTool.FlashTool(eventWriter);
            var arguments = GetArguments();

            OnStart();
            var exitCode = await serialPort.HoldWhile(() => Task.Run(() =>
            {
                try
                {
                    return flash.Run(arguments);
                }
                catch
                {
                    eventWriter.Write("Flashing was unexpectedly interrupted");
                    // int.MinValue is never zero, so an exception reports failure just like a
                    // non-zero exit code.
                    return int.MinValue;
                }
            }));

            OnEnded(exitCode == 0);
        }

        private void WriteEvent(EventWriter writer, string text, bool newline)
        {
            OnMessage(text);

            var match = ProgressPattern.Match(text);
            // Other texts, even with two numbers such as the line naming the firmware file, are
            // passed on only as messages; so is "0KB/0KB" (an image under 1 KB).
            if (!match.Success || match.Groups[2].Value == "0") return;

            var current = double.Parse(match.Groups[1].Value);
            var total = double.Parse(match.Groups[2].Value);

            // In percent, the range of the progress bar in FlashControl: "5KB/20KB" yields 25.
            OnProgress(100 * current / total);
        }

        /// <summary>
        /// Port name and baud come first and the configuration file last. For example, a NINA-B3
        /// package adds --deviceName=NINA-B3, --secureBootEnabled and --updateAllImages=TRUE. A
        /// NORA-W36 package adds --xmodemType=1k instead, and ODIN-W2 gets no device options.
        /// </summary>
        private string[] GetArguments()
        {
            var args = new List<string>();

            args.Add("--port=" + device.Name);
            args.Add($"--baud={baud}");

            var model = GetModel();
            if (model != "ODIN-W2")
            {
                args.Add("--deviceName=" + model);
                if (!model.Equals("NORA-W36"))
                {
                    args.Add("--secureBootEnabled=" + (IsSecureBoot() ? "TRUE" : "FALSE"));
                    args.Add("--updateAllImages=TRUE");
                }
                else
                {
                    args.Add("--xmodemType=1k");
                }
            }

            args.Add(configuration.FileName);
            return args.ToArray();
        }

        /// <summary>
        /// Searches the configuration file's raw text for each known name in list order; the first
        /// hit wins, and a file naming none is taken as NORA-W36.
        /// </summary>
        private string GetModel()
        {
            string[] models = new[] { "ANNA-B1", "ANNA-B4", "NINA-B1", "NINA-B2", "NINA-B3", "NINA-B4", "NINA-W13", "NINA-W15", "ODIN-W2" };

            var content = Utf8.GetString(fileService.Read(configuration.FileName));

            foreach(var model in models)
            {
                if (content.Contains(model)) return model;
            }

            return "NORA-W36";
        }

        private bool IsSecureBoot()
        {
            // Secure boot is judged from the entry labelled ConnectivitySoftware only; if there is
            // no such entry, the result is false.
            var file = configuration.Files.Find(f => f.Label == "ConnectivitySoftware");
            return file?.IsSecureBoot() ?? false;
        }

        public event FlashStartedHandler FlashStarted;

        public event FlashMessageHandler FlashMessage;

        public event FlashProgressHandler FlashProgress;

        public event FlashEndedHandler FlashEnded;

        protected void OnStart()
        {
            FlashStarted?.Invoke(this);
        }

        protected void OnMessage(string message)
        {
            FlashMessage?.Invoke(this, message);
        }

        protected void OnProgress(double progress)
        {
            FlashProgress?.Invoke(this, progress);
        }

        protected void OnEnded(bool success)
        {
            FlashEnded?.Invoke(this, success);
        }

        private static readonly Regex ProgressPattern = new Regex(@"^(\d+)KB/(\d+)KB$");

        public delegate void FlashStartedHandler(FlashManager manager);

        public delegate void FlashMessageHandler(FlashManager manager, string message);

        public delegate void FlashProgressHandler(FlashManager manager, double progress);

        public delegate void FlashEndedHandler(FlashManager manager, bool success);
    }
}
