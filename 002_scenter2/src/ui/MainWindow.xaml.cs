/*
 * Main window that wires the injected services into every page and switches between the start,
 * settings, workspace board, add-product, configuration and product-selection pages through a
 * NavigationManager. The constructor loads preferences and the workspace store from JSON files and
 * writes each file back whenever its Changed event fires. Opening a workspace rebuilds two views
 * from it: the board of widgets, placed from the saved Layout entries, and the left list of
 * per-product connect controls. Adding, closing or retitling widgets records the board back into
 * the workspace's Layout. The first activation restores the saved window bounds and starts an
 * update scan, and closing stores the final bounds in preferences.
 */
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using s_center2.u_connectXpress;
using s_center2.u_Locate;
using Windows.ApplicationModel;
using Windows.Devices.Display;
using Windows.Devices.Enumeration;
using Windows.Graphics;
using Windows.System;
using Windows.UI;
using NetDevice = s_center2.u_connectXpress.Device;

namespace s_center2.ui
{
    public sealed partial class MainWindow : Window, IServiceCollection
    {
        // Application global paths
        private static readonly string HomeDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "welranix", "s-center 2");
        /// <summary>
        /// Scratch area under the system temp folder; downloaded updates go into a subfolder of it.
        /// </summary>
        private static readonly string TemporaryDirectory = Path.Combine(Path.GetTempPath(), "welranix", "s-center 2");
        private static readonly string InstallDirectory = Path.Combine(TemporaryDirectory, "updates");
        private static readonly string PreferencesFile = Path.Combine(HomeDirectory, "Preferences.json");
        private static readonly string WorkspaceStoreFile = Path.Combine(HomeDirectory, "Workspaces.json");
        private static readonly string CacheRoot = Path.Combine(HomeDirectory, "cache");

        /// <summary>
        /// The start page is the null navigation state, so Navigation_CurrentChanged treats a null
        /// current value as going home.
        /// </summary>
        private const string HomeNavigation = null;
        private const string SettingsNavigation = "Settings";
        private const string WorkSpaceNavigation = "WorkSpace";
        private const string NewDeviceNavigation = "NewDevice";
        private const string ConfigureNavigation = "Configure";

        private const string WebRoot = "https://downloads.vendor.example";

        private readonly InstallationManager installationManager;
        private readonly Preferences preferences;
        private readonly WorkSpaceStore workspaces;
        private readonly WidgetFactory widgetFactory;
        private readonly NavigationManager navigation;

        /// <summary>
        /// AtManual loaded on first request by GetManualFor and then reused for every device.
        /// </summary>
        private AtManual? manual;

        /// <summary>
        /// Null until a workspace is opened from the start page; most handlers return early while
        /// it is null.
        /// </summary>
        private WorkSpace? currentWorkSpace;
        /// <summary>
        /// Activated fires every time the window gains focus, so this flag limits window placement
        /// and the update scan to the first activation.
        /// </summary>
        private bool layoutDone;

        /// <summary>
        /// Set by ScanForUpdate; a null or empty value hides the upgrade link and makes the upgrade
        /// click do nothing.
        /// </summary>
        private string? latestUpdateLocation;

        private readonly Cache cache;

        /// <summary>
        /// Services must be assigned before the pages are set up, because the pages and TabbedPanel
        /// receive them or this window as their service collection.
        /// </summary>
        public MainWindow(IFileService fileService, IWebService webService, IInstaller installer, IBrowser browser, IClipBoard clipBoard)
        {
            InitializeComponent();
            // NavigationView_OnSelectionChanged ignores selections made before the control is
            // loaded, so this only marks the General tab without switching the panel.
            NavigationView.SelectedItem = GeneralTab;
            FileService = fileService;
            WebService = webService;
            installationManager = new InstallationManager(InstallDirectory, fileService, webService, installer);
            Browser = browser;
            ClipBoard = clipBoard;
            cache = new Cache(WebService, FileService, WebRoot, CacheRoot);

            preferences = Preferences.FromBytes(fileService.Read(PreferencesFile));
            // Every change rewrites the whole preferences file.
            preferences.Changed += _ => fileService.Write(PreferencesFile, preferences.ToBytes());
            // Applies the saved theme at once, because Changed has not fired yet. The theme
            // handler is subscribed further down, after the save handler, so on each change the
            // file is written before the theme is applied.
            Preferences_Changed(nameof(Preferences.Theme));

            workspaces = WorkSpaceStore.FromBytes(fileService.Read(WorkspaceStoreFile));
            // Every change to the store rewrites the whole workspace file.
            workspaces.Changed += _ => fileService.Write(WorkspaceStoreFile, workspaces.ToBytes());

            FilePicker = new FileDialog(this);

            widgetFactory = new WidgetFactory();
            navigation = new NavigationManager();
            navigation.CurrentChanged += Navigation_CurrentChanged;
            // Any change on the board is recorded into the open workspace's layout.
            WorkSpacePage.WidgetsChanged += Panel_WidgetsChanged;
            StartPage.WorkSpaceStore = workspaces;
            StartPage.LoadNewsFrom(webService, browser);
            SettingsPage.SetPreferences(preferences);
            preferences.Changed += Preferences_Changed;
            DeviceConfigurationPage.Flash.FileDialog = FilePicker;
            DeviceConfigurationPage.Flash.FileService = fileService;
            // The configuration page asks for ports and is answered with the serial ports not
            // already used by a product in the workspace.
            DeviceConfigurationPage.RequestComPorts += (_, _) => { DeviceConfigurationPage.UpdateComPortList(GetPorts()); };
            DeviceConfigurationPage.ReassignComPort += ReassignComPort;
            TabbedPanel.Setup(this, cache);

            AppWindow.Title = "s-center 2";
            AppWindow.SetIcon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "ShortRange.ico"));
            var v = Package.Current.Id.Version;
            TextBlockVersion.Text = $"s-center 2 v{v.Major}.{v.Minor}.{v.Build}";
        }

        public IFilePicker FilePicker { get; }
        public IFileService FileService { get; }
        public IWebService WebService { get; }
        public IBrowser Browser { get; }
        public IClipBoard ClipBoard { get; }

        /// <summary>
        /// The device argument is not used: the same manual is returned for every device. The first
        /// call downloads and parses the YAML, and later calls return the stored instance.
        /// </summary>
        public async Task<AtManual> GetManualFor(Device device)
        {
            return manual ?? (manual = AtManual.From(await WebService.Get("https://welranix.com/api/s-center2/at-manual.yaml")));
        }

        /// <summary>
        /// Only theme changes are handled here. The theme is applied only when the window content
        /// is a FrameworkElement.
        /// </summary>
        private void Preferences_Changed(string property)
        {
            if (property == nameof(Preferences.Theme) && Content is FrameworkElement content)
                content.RequestedTheme = preferences.Theme;
        }

        /// <summary>
        /// Rebuilds the layout list from scratch on each call. Widgets whose content is not an
        /// IWidgetContent, or whose product has no Id, are left out, so markdown pop-up widgets are
        /// never saved. The stored type is the content's class name, which SetCurrentWorkSpace
        /// later passes back to the factory to recreate the widget.
        /// </summary>
        private void Panel_WidgetsChanged()
        {
            if (currentWorkSpace == null)
                return;
            var layout = new List<Layout>();
            foreach (WidgetControl widget in WorkSpacePage.Widgets)
            {
                var productId = (widget.Content as IWidgetContent)?.Product?.Id;
                if (productId != null)
                    layout.Add(new Layout(widget.Content.GetType().Name, productId, widget.X, widget.Y, widget.Width, widget.Height));
            }
            currentWorkSpace.Layout = layout;
        }

        /// <summary>
        /// Looked up again on every access from the native window handle rather than cached.
        /// </summary>
        private AppWindow AppWindow
        {
            get {
                var wndId = Win32Interop.GetWindowIdFromWindow(WinRT.Interop.WindowNative.GetWindowHandle(this));
                return AppWindow.GetFromWindowId(wndId);
            }
        }

        /// <summary>
        /// Runs only on the first activation. It sums the native resolutions of all monitors to get
        /// a rough desktop extent for clamping the saved position.
        /// </summary>
        private async void MainWindow_OnActivated(object sender, WindowActivatedEventArgs args)
        {
            if (layoutDone)
                return;
            layoutDone = true;
            var desktopWidth = 0;
            var desktopHeight = 0;
            foreach (var deviceInformation in await DeviceInformation.FindAllAsync(DisplayMonitor.GetDeviceSelector()))
            {
                var monitor = await DisplayMonitor.FromInterfaceIdAsync(deviceInformation.Id);
                if (monitor != null)
                {
                    // Two 1920x1080 monitors give a width of 3840 and a height of 2160, so a saved
                    // X of 5000 is clamped to 3840.
                    desktopWidth += monitor.NativeResolutionInRawPixels.Width;
                    desktopHeight += monitor.NativeResolutionInRawPixels.Height;
                }
            }
            var x = Math.Clamp(preferences.Layout.X, Preferences.DefaultLayout.X, desktopWidth);
            var y = Math.Clamp(preferences.Layout.Y, Preferences.DefaultLayout.Y, desktopHeight);
            // A width or height of zero means no size was ever saved, so the default is used.
            var width = preferences.Layout.Width == 0 ? Preferences.DefaultLayout.Width : preferences.Layout.Width;
            var height = preferences.Layout.Height == 0 ? Preferences.DefaultLayout.Height : preferences.Layout.Height;
            AppWindow.MoveAndResize(new RectInt32(x, y, width, height));
            // The scan starts only after placement, and only once for each run of the window.
            ScanForUpdate();
        }

        /// <summary>
        /// Stores the last position and size in preferences so the next activation can restore
        /// them.
        /// </summary>
        private void MainWindow_OnClosed(object sender, WindowEventArgs args)
        {
            var position = AppWindow.Position;
            var size = AppWindow.Size;
            preferences.Layout = new Windows.Graphics.RectInt32(position.X, position.Y, size.Width, size.Height);
        }

        private void SetCurrentWorkSpace(WorkSpace workSpace)
        {
            // Unhooks the previous workspace so its later property changes no longer refresh the
            // view.
            if (currentWorkSpace != null)
                currentWorkSpace.PropertyChanged -= WorkSpaceUpdate;
            currentWorkSpace = workSpace;

            // Reset widgets
            foreach (var w in new List<WidgetControl>(WorkSpacePage.Widgets))
                RemoveWidget(w);

            // Add widgets
            foreach (var p in currentWorkSpace.Products)
            {
                // A layout entry is used for a product when the entry's ProductId equals the
                // product's Id. Entries without a ProductId are skipped.
                foreach (var l in currentWorkSpace.Layout)
                {
                    if (l.ProductId == null)
                        continue;
                    if (l.ProductId != p.Id)
                        continue;
                    // A null result means the factory does not know the saved type, and that entry
                    // is dropped.
                    var w = AddWidget(l.Type, p);
                    if (w != null)
                    {
                        w.X = l.X;
                        w.Y = l.Y;
                        w.Width = l.Width;
                        w.Height = l.Height;
                    }
                }
            }

            // Subscribes only after the board is rebuilt, then refreshes the tab name and the
            // product list directly.
            currentWorkSpace.PropertyChanged += WorkSpaceUpdate;
            WorkSpaceNameChanged();
            WorkSpaceProductsChanged();
        }

        private void WorkSpaceUpdate(object? sender, PropertyChangedEventArgs e)
        {
            // Events from any workspace other than the open one are ignored.
            if (sender != currentWorkSpace)
                return;
            if (e.PropertyName == nameof(WorkSpace.Name))
                WorkSpaceNameChanged();
            if (e.PropertyName == nameof(WorkSpace.Products))
                WorkSpaceProductsChanged();
        }

        private void WorkSpaceNameChanged() {
            TextBlockFakeTab.Text = currentWorkSpace!.Name;
        }

        /// <summary>
        /// Disposes the old controls before clearing the list so their device hooks are released.
        /// It then builds one control per product: DeviceConnectControl for a NetDevice and
        /// LocateConnectControl for a Locate. Products of any other kind get no control.
        /// </summary>
        private void WorkSpaceProductsChanged() {
            // Dispose all widgets
            foreach (var child in DeviceControlList.Children)
                (child as IDisposable)?.Dispose();
            // Clear the panel and add products to it
            DeviceControlList.Children.Clear();
            foreach (var product in currentWorkSpace!.Products)
            {
                if (product is NetDevice device)
                {
                    var devicePanel = new DeviceConnectControl(device);
                    devicePanel.Remove += DeviceConnectControl_Remove;
                    // A device edit writes the whole workspace store straight to disk.
                    devicePanel.Update += (_, _) => FileService.Write(WorkspaceStoreFile, workspaces.ToBytes());
                    devicePanel.Configure += (_, d) => {
                        // Configuration is allowed only while the device is closed; otherwise the
                        // click is ignored.
                        if (d.State() != Device.States.Closed)
                            return;
                        DeviceConfigurationPage.Device = d;
                        DeviceConfigurationPage.UpdateComPortList(GetPorts());
                        navigation.NavigateTo(ConfigureNavigation);
                    };
                    devicePanel.ShowMenu += WidgetMenu;
                    DeviceControlList.Children.Add(devicePanel);
                }
                else if (product is Locate locate)
                {
                    var locatePanel = new LocateConnectControl(locate)
                    {
                        Services = this,
                        IsNew = locate.IsNewProduct
                    };
                    locatePanel.Remove += LocateConnectControl_Remove;
                    locatePanel.ShowMenu += WidgetMenu;
                    DeviceControlList.Children.Add(locatePanel);
                }
            }
            ProductSelector.SetProductList(currentWorkSpace.Products);
            ShowProductButtons();
        }

        /// <summary>
        /// Returns the system's serial port names minus any name used as the Id of a product in the
        /// open workspace. For example, ports COM3 and COM4 with a device whose Id is COM3 give the
        /// list COM4.
        /// </summary>
        private List<string> GetPorts()
        {
            var ports = new List<string>(SerialPort.GetPortNames());
            var devices = new List<IProduct>();
            if (currentWorkSpace != null)
            {
                devices.AddRange(currentWorkSpace.Products);
            }
            ports.RemoveAll(s => { return devices.Exists(d => d.Id == s); });
            return ports;
        }

        /// <summary>
        /// Builds a flyout with one entry per widget kind the factory offers for the product.
        /// Choosing an entry adds that widget at its default size and records the layout.
        /// </summary>
        private void WidgetMenu(object sender, IProduct product)
        {
            if (sender is not DependencyObject senderAsDependencyObject)
                return;
            var menu = new MenuFlyout();
            foreach (var kind in widgetFactory.AvailableWidgetsFor(product))
            {
                var item = new MenuFlyoutItem { Text = kind.GetDescription() };
                item.Click += (_, _) => {
                    // The key is the kind's class name, the same string CreateWidget hands to the
                    // factory.
                    AddWidget(kind.GetType().Name, product, null);
                    Panel_WidgetsChanged();
                };
                menu.Items.Add(item);
            }
            menu.ShowAt(senderAsDependencyObject, new Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions { Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.RightEdgeAlignedTop });
        }

        /// <summary>
        /// A template, when given, supplies the position and size. The result is null when the
        /// factory has no widget for the type.
        /// </summary>
        public WidgetControl? AddWidget(string type, IProduct product, WidgetControl? template = null)
        {
            var widget = CreateWidget(type, product);
            if (template != null)
            {
                widget.X = template.X;
                widget.Y = template.Y;
                widget.Width = template.Width;
                widget.Height = template.Height;
            }
            AddWidget(widget);
            return widget;
        }

        private void AddWidget(WidgetControl widget)
        {
            // Null widgets are ignored, and so is every widget while no workspace is open. The
            // Closing hook removes the widget and records the new layout.
            if (widget == null || currentWorkSpace == null)
                return;
            widget.Closing += (s, _) =>
            {
                RemoveWidget((s as WidgetControl)!);
                Panel_WidgetsChanged();
            };
            WorkSpacePage.Children.Add(widget);
        }

        /// <summary>
        /// Returns null when the type is unknown. An empty DefaultSize becomes NaN width and
        /// height, which lets the widget size itself.
        /// </summary>
        public WidgetControl CreateWidget(string type, IProduct product)
        {
            var w = widgetFactory.InstantiateWidgetContent(type);
            if (w == null)
                return null!;
            w.Services = this;
            w.Product = product;
            var size = w.DefaultSize.IsEmpty ? new Windows.Foundation.Size(double.NaN, double.NaN) : w.DefaultSize;
            return new WidgetControl
            {
                Title = $"{w.GetDescription()} - {product}",
                Content = w,
                Width = size.Width,
                Height = size.Height
            };
        }

        /// <summary>
        /// Takes the widget off the board before disposing its content.
        /// </summary>
        private void RemoveWidget(WidgetControl widget)
        {
            WorkSpacePage.Children.Remove(widget);
            (widget.Content as IDisposable)?.Dispose();
        }

        private void ButtonHome_OnClick(object sender, RoutedEventArgs e) { navigation.Home(); }

        /// <summary>
        /// Leaving the workspace for home closes every product's connection and hides the workspace
        /// controls. Leaving it for settings, add-product or configuration keeps connections open.
        /// Afterwards exactly one page is visible, the one matching the current state.
        /// </summary>
        private void Navigation_CurrentChanged(string? previous, string? current)
        {
            if (previous == WorkSpaceNavigation)
            {
                if (current == null)
                {
                    foreach (var p in currentWorkSpace!.Products)
                    {
                        (p as NetDevice)?.Close();
                        (p as Locate)?.Close();
                    }
                    ControlAddProduct.Visibility = Visibility.Collapsed;
                    DeviceControlScroll.Visibility = Visibility.Collapsed;
                    ProductSelector.SetProductList(null);
                    FakeTab.Visibility = Visibility.Collapsed;
                }
            }

            StartPage.Visibility = (current == HomeNavigation) ? Visibility.Visible : Visibility.Collapsed;
            SettingsPage.Visibility = (current == SettingsNavigation) ? Visibility.Visible : Visibility.Collapsed;
            WorkSpacePage.Visibility = (current == WorkSpaceNavigation) ? Visibility.Visible : Visibility.Collapsed;
            NewDevicePage.Visibility = (current == NewDeviceNavigation) ? Visibility.Visible : Visibility.Collapsed;
            DeviceConfigurationPage.Visibility = (current == ConfigureNavigation) ? Visibility.Visible : Visibility.Collapsed;
            ShowProductButtons();
        }

        private void StartPage_Open(object sender, WorkSpace workSpace)
        {
            // Stamps the open time in Unix milliseconds.
            workSpace.TimeStamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // The workspace is set before navigating, so the product-selection check done by the
            // navigation handler sees its products.
            SetCurrentWorkSpace(workSpace);
            navigation.NavigateTo(WorkSpaceNavigation);
            ControlAddProduct.Visibility = Visibility.Visible;
            DeviceControlScroll.Visibility = Visibility.Visible;
            FakeTab.Visibility = Visibility.Visible;
        }

        private void NewDeviceControl_OnAddClick(object sender, AddProductPage.ProductRoutedEventArgs e)
        {
            // Returns to the board before the product is added to the open workspace.
            navigation.Back();
            currentWorkSpace?.AddProduct(e.Product);
        }

        private void NewDeviceControl_OnRefreshClick(object sender, EventArgs e)
        {
            (sender as AddProductPage)?.SetComPortList(GetPorts());
        }

        private void NewDevicePage_OnCancelClick(object sender, EventArgs e) { navigation.Back(); }

        private void ButtonAddProduct_Click(object sender, RoutedEventArgs args)
        {
            NewDevicePage.SetComPortList(GetPorts());
            navigation.NavigateTo(NewDeviceNavigation);
        }

        public void DeviceConnectControl_Remove(DeviceConnectControl sender, Device device)
        {
            // The connection is closed before the product is removed from the workspace.
            device.Close();
            currentWorkSpace?.RemoveProduct(device);
        }

        public void LocateConnectControl_Remove(LocateConnectControl sender, Locate locate)
        {
            locate.Close();
            currentWorkSpace?.RemoveProduct(locate);
        }

        private void ButtonRename_OnClick(object sender, RoutedEventArgs e)
        {
            TextBoxFakeRename.Visibility = Visibility.Visible;
            TextBoxFakeRename.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Escape discards the edit and Enter commits it; all other keys leave the box open. An
        /// Enter with a blank name, or one equal to the current name, changes nothing.
        /// </summary>
        private void TextBoxFakeRename_OnKeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (currentWorkSpace == null)
            {
                TextBoxFakeRename.Text = "";
                TextBoxFakeRename.Visibility = Visibility.Collapsed;
                return;
            }

            if (e.Key == VirtualKey.Escape)
            {
                TextBoxFakeRename.Text = "";
                TextBoxFakeRename.Visibility = Visibility.Collapsed;
                return;
            }

            if (e.Key != VirtualKey.Enter)
                return;

            var newName = TextBoxFakeRename.Text;
            if (!string.IsNullOrWhiteSpace(newName) && newName != currentWorkSpace.Name)
                currentWorkSpace.Name = newName;

            TextBoxFakeRename.Text = "";
            TextBoxFakeRename.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Leaving the box without pressing Enter discards the typed name.
        /// </summary>
        private void TextBoxFakeRename_OnLostFocus(object sender, RoutedEventArgs e)
        {
            TextBoxFakeRename.Text = "";
            TextBoxFakeRename.Visibility = Visibility.Collapsed;
        }

        private void DeviceConfigurationPage_OnClose(object sender, EventArgs e) { navigation.Back(); }


        /// <summary>
        /// A download failure is shown in a dialog. Only failures from the install step are
        /// swallowed.
        /// </summary>
        private async void ButtonUpgrade_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(latestUpdateLocation))
                return;
            string? installer;
            try
            {
                installer = await installationManager.DownloadUpdate(latestUpdateLocation);
            }
            catch (Exception ex)
            {
                Dialog.ShowDialog(ButtonUpgrade, "Error", ex.Message);
                return;
            }
            if (installer == null)
            {
                Dialog.ShowDialog(ButtonUpgrade, "Error", "Could not download the update");
                return;
            }
            try
            {
                await installationManager.InstallUpdate(installer);
            }
            catch
            {
                // Process was asked to shutdown by upgrade process
            }
        }

        /// <summary>
        /// Passes the preferences, the current Unix time in milliseconds and the package version to
        /// the installation manager, together with the force flag. The result decides whether the
        /// upgrade link is shown.
        /// </summary>
        private async void ScanForUpdate(bool force = false)
        {
            latestUpdateLocation = await installationManager.ScanForUpdate(preferences, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Package.Current.Id.Version, force);
            ButtonUpgrade.Visibility = string.IsNullOrEmpty(latestUpdateLocation) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ButtonSettings_OnClick(object sender, RoutedEventArgs e)
        {
            navigation.NavigateTo(SettingsNavigation);
        }

        private void SettingsPage_OnUpdate()
        {
            // In developer mode the settings page starts a forced scan; otherwise it opens the
            // product web page in the browser.
            if (preferences.DeveloperMode)
                ScanForUpdate(true);
            else {
                // go to public web site
                Browser.Visit(@"https://www.vendor.example/en/product/s-center");
            }
        }

        private void SettingsPage_OnClose()
        {
            navigation.Back();
        }

        /// <summary>
        /// Shows the widget at once with placeholder text, then fills it from the cache, using the
        /// path segments given. Empty data shows a failure message. The content is not an
        /// IWidgetContent, so the widget is never saved in the layout.
        /// </summary>
        private async void DisplayEphemeralMarkdownWidget(string title, params string[] path)
        {
            var textBlock = new ReleaseNotesControl { MarkDown = "Loading..." };
            textBlock.LinkClicked += link => {
                Browser.Visit(link);
            };
            var widget = new WidgetControl
            {
                Content = textBlock,
                Title = title,
                Width = 300,
                Height = 400
            };
            AddWidget(widget);
            var data = await cache.Get(path);
            var markdown = data.Count == 0
                ? "Failed to load!" : Utf8.GetString(data, false);
            textBlock.MarkDown = markdown;
        }

        private void ReassignComPort(Device device, string newPort)
        {
            if (device is not SerialPortDevice serialPortDevice)
                return;
            // Only a closed serial-port device in an open workspace can be moved to another port.
            if (device.State() != Device.States.Closed || currentWorkSpace == null)
                return;
            serialPortDevice.ReassignPortName(newPort);

            // Update widget title
            foreach (WidgetControl widget in WorkSpacePage.Widgets)
            {
                var content = widget.Content as IWidgetContent;
                if (content is null || content.Product.Id != serialPortDevice.Id)
                    continue;
                widget.Title = $"{content.GetDescription()} - {device}";
            }
            // Rebuilds the device list, then records the layout again so the saved product ids
            // follow the new port.
            WorkSpaceProductsChanged();
            Panel_WidgetsChanged();
        }

        private void ShowProductButtons()
        {
            // The product selection page is shown only when the board is visible, the open
            // workspace has no products and the board holds no widgets.
            var show = (WorkSpacePage.Visibility == Visibility.Visible) &&
                       currentWorkSpace is { Products.Count: 0 } &&
                       !WorkSpacePage.Widgets.Any();
            ProductSelectionPage.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ProductSelectionPage_ProductSelected(ProductSelectionPage.ProductSelection selection)
        {
            if (selection == ProductSelectionPage.ProductSelection.Locate)
                NewDevicePage.SetLocate();
            else
                NewDevicePage.SetSerialEvk();
            // The add-product handler does not use its sender or arguments, so null is passed for
            // both.
            ButtonAddProduct_Click(null!, null!);
        }

        private void NavigationView_OnSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
        {
            // Skips selections made before the view is loaded, such as the one made in the
            // constructor.
            if (!sender.IsLoaded)
                return;
            // Any item other than Details or Help maps to the General tab.
            PanelTab tab = PanelTab.General;
            if (args.SelectedItem == DetailsTab)
                tab = PanelTab.Details;
            else if (args.SelectedItem == HelpTab)
                tab = PanelTab.Help;
            TabbedPanel.SetTab(tab);
            ProductSelector.Visibility = (tab == PanelTab.General) ? Visibility.Visible : Visibility.Collapsed;
            SupportLinks.Visibility = (tab == PanelTab.Help) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ButtonSupport_OnClick(object sender, RoutedEventArgs e) {
            Browser.Visit(@"https://portal.vendor.example/s/topic/short-range");
        }

        private void ButtonTerms_OnClick(object sender, RoutedEventArgs e)
        {
            DisplayEphemeralMarkdownWidget("Terms and conditions", "doc", "about", "license_agreement.md");
        }

        private void ButtonAbout_OnClick(object sender, RoutedEventArgs e)
        {
            DisplayEphemeralMarkdownWidget("About", "doc", "rn", "release_notes.md");
        }

        private void ButtonCollapsePanel_OnClick(object sender, RoutedEventArgs e)
        {
            TopNav.Visibility = Visibility.Collapsed;
            RightPanel.Visibility = Visibility.Collapsed;
            ExpandPanel.Visibility = Visibility.Visible;
            RightNav.Visibility = Visibility.Visible;
        }

        private void ButtonExpandPanel_OnClick(object sender, RoutedEventArgs e)
        {
            TopNav.Visibility = Visibility.Visible;
            RightPanel.Visibility = Visibility.Visible;
            ExpandPanel.Visibility = Visibility.Collapsed;
            RightNav.Visibility = Visibility.Collapsed;
        }

        private void ProductSelector_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the selected product are passed on to the tabbed panel.
            if (e.PropertyName != "SelectedProduct")
                return;
            TabbedPanel.Select(ProductSelector.SelectedProduct);
        }
    }
}
