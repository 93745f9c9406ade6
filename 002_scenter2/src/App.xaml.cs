using System;
using System.Collections.Generic;

using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using s_center2.ui;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace s_center2 {
    /// <summary>
    ///     Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public partial class App : Application {
        /// <summary>
        /// Kept in a field so the activated window stays referenced for the app's lifetime.
        /// </summary>
        private Window mainWindow;

        /// <summary>
        ///     Initializes the singleton application object.  This is the first line of authored code
        ///     executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App() {
            InitializeComponent();
            // Turns off the system's automatic high-contrast color adjustment, so the app's own
            // colors are kept.
            HighContrastAdjustment = ApplicationHighContrastAdjustment.None;
        }

        /// <summary>
        ///     Invoked when the application is launched normally by the end user.  Other entry points
        ///     will be used such as when the application is launched to open a specific file.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected override void OnLaunched(LaunchActivatedEventArgs args) {
            // The services are built once here and handed to the main window, so every page shares
            // the same instances and overrides.
            var fileService = new FileService();
            // Overrides are registered before the window is created. A matching URL is answered
            // from bundled data, and any other URL still goes to the network.
            var webService = new OverrideWebService(new WebService());
            // The bundled items are read once, at launch. A missing asset file gives an empty
            // list, because FileService.Read returns an empty array on failure.
            webService.SetOverride("https://welranix.com/api/s-center2/news", FakeNews(fileService));
            webService.SetOverride("https://welranix.com/api/s-center2/at-manual.yaml", LoadBundledManual(fileService));
            webService.SetOverride(
                "https://bitbucket.org/bluetooth-SIG/public/raw/main/assigned_numbers/uuids/service_uuids.yaml",
                LoadServiceUuids(fileService));
            webService.SetOverride(
                "https://bitbucket.org/bluetooth-SIG/public/raw/main/assigned_numbers/uuids/characteristic_uuids.yaml",
                LoadCharacteristicUuids(fileService));
            webService.SetOverride(
                "https://bitbucket.org/bluetooth-SIG/public/raw/main/assigned_numbers/uuids/descriptors.yaml",
                LoadDescriptorUuids(fileService));
            var installer = new MsixInstaller();
            var browser = new StandardBrowser();
            var clipboard = new SystemClipboard();
            mainWindow = new MainWindow(fileService, webService, installer, browser, clipboard);
            mainWindow.Activate();
        }

        /// <summary>
        /// Builds a one-item news feed as UTF-8 JSON. The timestamp is the launch time, so the item
        /// always looks current.
        /// </summary>
        private IList<byte> FakeNews(IFileService fileService) {
            // If the image asset can't be read, this is an empty byte array. The cast only yields
            // null if Read returns some other IList type.
            var image = fileService.Read(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets",
                "NORA-W36.png")) as byte[];
            var news = new List<NewsObject> {
                new() {
                    TimeStamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    Header = "Meet the NORA-W36 series modules",
                    Content = "The NORA-W3 series is a compact dual-band Wi-Fi and Bluetooth modules with u-connectXpress. It boasts with Dual-band Wi-Fi 4 and Bluetooth Low Energy 5.3 and has a wide range of embedded security features. NORA-W36 series has a small footprint and multiple antenna options.",
                    Image = image,
                    Link = "https://www.welranix.com/en/product/nora-w36-series",
                    LinkText = "Find out more about NORA-W36"
                }
            };
            // Serialized with default Newtonsoft settings, so the property names match NewsObject
            // as declared.
            return Utf8.GetBytes(JsonConvert.SerializeObject(news));
        }

        /// <summary>
        /// Assets are resolved against the executable's folder, not the working directory, so
        /// launching from another folder still finds them.
        /// </summary>
        private IList<byte> LoadBundledManual(IFileService fileService) {
            var manual = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "compiled_product.yaml");
            return fileService.Read(manual);
        }

        private IList<byte> LoadServiceUuids(IFileService fileService) {
            var uuids = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "service_uuids.yaml");
            return fileService.Read(uuids);
        }

        private IList<byte> LoadCharacteristicUuids(IFileService fileService) {
            var uuids = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets",
                "characteristic_uuids.yaml");
            return fileService.Read(uuids);
        }

        private IList<byte> LoadDescriptorUuids(IFileService fileService) {
            var uuids = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets",
                "descriptors.yaml");
            return fileService.Read(uuids);
        }
    }
}
