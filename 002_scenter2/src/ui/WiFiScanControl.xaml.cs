/*
 * Lists the access points found by the device's Wi-Fi connection manager and opens the credential
 * widget for the one the user picks. Setting Product subscribes to the manager and the device. The
 * first scan starts as soon as the device is open, either at load or on its later Open state
 * change, and both triggers are then dropped. Every manager property change redraws the list,
 * which stays frozen while a scan runs. On load the control also adds an AT command terminal below
 * itself if the panel has none.
 */
using System.Collections.Generic;
using System.ComponentModel;
using s_center2.u_connectXpress;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui;

public sealed partial class WiFiScanControl : UserControl, IWidgetContent
{
    private WiFiConnectionManager manager;

    public WiFiScanControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Loaded += CheckTerminal;
    }

    private void CheckTerminal(object sender, RoutedEventArgs e)
    {
        // Runs once, and only acts when hosted in a WidgetControl inside a WidgetPanel.
        Loaded -= CheckTerminal;
        if (Parent is not WidgetControl widgetControl ||
            widgetControl.Parent is not WidgetPanel widgetPanel)
        {
            return;
        }

        foreach (WidgetControl widget in widgetPanel.Widgets)
        {
            if (widget.Content is AtCommandTerminal)
            {
                return;
            }
        }

        // Places the new terminal directly under this widget, past its bottom margin.
        var terminal = Services.AddWidget("AtCommandTerminal", Product, null);
        terminal.X = widgetControl.X;
        terminal.Y = widgetControl.Y + widgetControl.Height + widgetControl.Margin.Bottom;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Product must be set before load, since manager is dereferenced here.
        if (manager.Device.State() == Device.States.Open)
        {
            InitializeState();
        }
    }

    public IProduct Product
    {
        get => manager?.Device;
        set
        {
            if (value is not Device device)
            {
                return;
            }

            manager = device.GetManager<WiFiConnectionManager>(DispatcherQueue);
            manager.PropertyChanged += Manager_PropertyChanged;
            device.StateChange += DeviceOnStateChange;

            UpdateResults();
        }
    }

    private void DeviceOnStateChange(Device device, Device.States state)
    {
        if (state == Device.States.Open)
        {
            InitializeState();
        }
    }

    private void InitializeState()
    {
        // Both triggers are removed so that the automatic scan happens only once.
        Loaded -= OnLoaded;
        manager.Device.StateChange -= DeviceOnStateChange;
        manager.Scan();
    }

    public IServiceCollection Services { get; set; }

    public Size DefaultSize => new Size(600, 400);

    public string GetDescription()
    {
        return "Choose Access Point";
    }

    public bool AvailableForProduct(IProduct product)
    {
        return product is Device;
    }

    public void Dispose()
    {
        // InitializeState may already have unhooked StateChange and Loaded; removing a handler
        // again is harmless for C# events.
        manager.PropertyChanged -= Manager_PropertyChanged;
        manager.Device.StateChange -= DeviceOnStateChange;
        Loaded -= OnLoaded;
    }

    private void Manager_PropertyChanged(object source, PropertyChangedEventArgs args)
    {
        UpdateResults();
    }

    private void UpdateResults()
    {
        ButtonScan.IsEnabled = !manager.IsScanning;

        ProgressRing.IsActive = manager.IsScanning;
        ProgressRing.Visibility = manager.IsScanning ? Visibility.Visible : Visibility.Collapsed;

        // During a scan the old results stay listed; the list is rebuilt only once scanning ends.
        if (manager.IsScanning)
        {
            return;
        }

        ListView.Items.Clear();
        foreach (WiFiScanResult result in manager.ScanResults)
        {
            // Entries without an SSID are skipped because there is nothing to show or join.
            if (string.IsNullOrEmpty(result.Ssid))
            {
                continue;
            }

            ListView.Items.Add(result);
        }
    }

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
    {
        WiFiScanResult result = GetClickedItem(sender);
        if (result == null ||
            Parent is not WidgetControl widgetControl)
        {
            return;
        }

        // Setup runs right after the widget is created so that the credential control has its SSID
        // before its own Loaded check.
        if (Services.AddWidget("WiFiCredentialControl", Product, widgetControl)
            .Content is WiFiCredentialControl credentialControl)
        {
            credentialControl.Setup(result);
        }

        widgetControl.Close();
    }

    private WiFiScanResult GetClickedItem(object sender)
    {
        // The button in an item's template has that item as its DataContext.
        return (sender as FrameworkElement)?.DataContext as WiFiScanResult;
    }

    private void ButtonScan_OnClick(object sender, RoutedEventArgs e)
    {
        manager.Scan();
    }
}
