/*
 * Wi-Fi connection widget that works through a WiFiConnectionManager taken from a Device. Setting
 * Product fetches the manager and subscribes to its PropertyChanged, and Dispose removes that
 * subscription. Until Product is set, the manager is null, so the button handlers need it set
 * first. Scan results fill the combo box, the selected result fills the detail labels and SSID
 * box, and connect and disconnect act on the first station.
 */
using System;
using System.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;
using Windows.Foundation;

namespace s_center2.ui;

public sealed partial class WiFiConnectionControl : UserControl, IWidgetContent, IDisposable
{
    private WiFiConnectionManager manager;

    public WiFiConnectionControl()
    {
        InitializeComponent();

        // Passing nulls works here because SelectedIndex is -1 at this point, so only the label
        // prefixes are set and the manager is never used.
        ScanResults_OnSelectionChanged(null, null);
    }

    public IProduct Product
    {
        get => manager?.Device;
        set
        {
            // A value that is not a Device leaves the current manager as it is.
            if (value is not Device device)
            {
                return;
            }

            manager = device.GetManager<WiFiConnectionManager>(DispatcherQueue);
            manager.PropertyChanged += OnScan;
        }
    }

    public IServiceCollection Services { get; set; }

    public Size DefaultSize => new(600, 213);

    /// <inheritdoc />
    public string GetDescription() => "Wi-Fi Connections";

    public bool AvailableForProduct(IProduct product) => product is Device;

    public void Dispose()
    {
        if (manager != null) manager.PropertyChanged -= OnScan;
    }

    private void ButtonConnect_OnClick(object sender, RoutedEventArgs e)
    {
        var station = manager.Stations[0];

        station.SetSsid(SsidTextBox.Text);
        station.AddressDhcp();

        // An empty password gives an open network; any other password gives WPA with that
        // password.
        if (string.IsNullOrEmpty(PasswordBoxWpa.Password))
        {
            station.SecurityOpen();
        }
        else
        {
            station.SecurityWpa(PasswordBoxWpa.Password, false);
        }

        station.Connect();
    }

    private void ButtonDisconnect_OnClick(object sender, RoutedEventArgs e) => manager.Stations[0].Disconnect();

    private void ButtonScan_OnClick(object sender, RoutedEventArgs e) => manager.Scan();

    private void ScanResults_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ScanResults.SelectedIndex == -1)
        {
            ResultBssid.Text = "Physical Address:";
            ResultAuthentication.Text = "Suites:";
            ResultCipher1.Text = "Unicast Ciphers:";
            ResultCipher2.Text = "Group Ciphers:";
            return;
        }

        // The combo box items are added in the same order as manager.ScanResults, so the selected
        // index picks the matching result.
        var scanResult = manager.ScanResults[ScanResults.SelectedIndex];

        // Copying the SSID here means Connect uses whichever result was picked last.
        SsidTextBox.Text = scanResult.Ssid;
        ResultBssid.Text = "Physical Address: " + scanResult.Bssid;
        ResultAuthentication.Text = "Suites: " + scanResult.AuthenticationSuitesString;
        ResultCipher1.Text = "Unicast Ciphers: " + scanResult.UnicastCiphersString;
        ResultCipher2.Text = "Group Ciphers: " + scanResult.GroupCiphersString;
    }

    private void OnScan(object sender, PropertyChangedEventArgs e)
    {
        // Only a new result list rebuilds the combo box. The list is rebuilt through the
        // dispatcher queue; items are cleared first so indices keep matching manager.ScanResults.
        if (e.PropertyName != nameof(WiFiConnectionManager.ScanResults))
        {
            return;
        }

        DispatcherQueue.TryEnqueue(() =>
        {
            ScanResults.Items.Clear();
            foreach (var result in manager.ScanResults)
            {
                ScanResults.Items.Add(new ComboBoxItem { Content = result.ToString() });
            }

            // Setting index 0 raises the selection handler, which shows the first result and fills
            // in its SSID.
            if (manager.ScanResults.Count > 0)
            {
                ScanResults.SelectedIndex = 0;
            }
        });
    }
}
