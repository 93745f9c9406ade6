/*
 * Shows the authentication choices for one scanned access point, collects the matching credentials
 * and hands them to the first Wi-Fi station of the device. Setup must be called with a scan result
 * before the control loads; it builds the security list and records which combo index belongs to
 * which panel. Selecting an entry shows that panel, and its Connect button stores the credentials
 * on the station before Continue sets the SSID, DHCP addressing and connects. Back, or loading
 * without Setup, replaces this widget with the scan widget.
 */
using System.Collections.Generic;
using s_center2.u_connectXpress;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui;

public sealed partial class WiFiCredentialControl : UserControl, IWidgetContent
{
    /// <summary>
    /// Stays null if Product is given anything other than a Device.
    /// </summary>
    private WiFiStationManager manager;

    /// <summary>
    /// Combo box positions of each security option, filled by Setup; -2 marks an option that is
    /// absent.
    /// </summary>
    private int openIndex;
    private int wpaIndex;
    private int eapTlsIndex;
    private int peapIndex;

    private string ssid;

    public WiFiCredentialControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Runs once. An empty ssid here means Setup was never called, so the user is sent back to
        // the scan list.
        Loaded -= OnLoaded;

        if (string.IsNullOrEmpty(ssid))
        {
            Abort();
        }
    }

    public void Setup(WiFiScanResult result)
    {
        ssid = result.Ssid;

        TextBlockSsid.Text = $"Authenticate with '{ssid}' access point";
        TextBlockSecurity.Text = "";

        // The value is -2 rather than -1 because the combo box reports -1 when nothing is
        // selected, and that must not show any panel.
        openIndex = -2;
        wpaIndex = -2;
        eapTlsIndex = -2;
        peapIndex = -2;

        int index = 0;
        List<string> sec = [];

        // Open is offered only when no suite flag is set at all, since any flag means credentials
        // are needed.
        if (result.AuthenticationSuites == AuthenticationSuite.None)
        {
            openIndex = index++;
            sec.Add("Open");

            TextBlockSecurity.Text = "Open";
        }

        // WPA is offered for a pre-shared key or any WPA version bit.
        if ((result.AuthenticationSuites & (AuthenticationSuite.PreSharedKey | AuthenticationSuite.Wpa
                                            | AuthenticationSuite.Wpa2 | AuthenticationSuite.Wpa3)) != 0)
        {
            List<int> version = [];
            if ((result.AuthenticationSuites & AuthenticationSuite.Wpa3) != 0)
            {
                version.Add(3);
            }

            if ((result.AuthenticationSuites & AuthenticationSuite.Wpa2) != 0)
            {
                version.Add(2);
            }

            if ((result.AuthenticationSuites & AuthenticationSuite.Wpa) != 0)
            {
                version.Add(1);
            }

            // Versions are added newest first, so the label names the highest one: Wpa2 with
            // PreSharedKey gives WPA2-PSK, Wpa3 with Wpa2 gives WPA3, and a bare PSK gives WPA-PSK.
            string suite = version.Count > 0 ? $"WPA{version[0]}" : "WPA";

            if ((result.AuthenticationSuites & AuthenticationSuite.PreSharedKey) != 0)
            {
                suite += "-PSK";
            }

            wpaIndex = index++;
            sec.Add(suite);

            TextBlockSecurity.Text = suite;
        }

        if ((result.AuthenticationSuites & AuthenticationSuite.Ieee8021XEapUnspecified)
            != 0)
        {
            // EAP offers two methods on consecutive indices. With a WPA entry at 0, these become 1
            // for EAP-TLS and 2 for PEAP.
            eapTlsIndex = index++;
            peapIndex = index;
            sec.Add("EAP-TLS");
            sec.Add("PEAP");
        }

        ComboBoxSecurity.ReplaceItems(sec);

        // A single option needs no choice, so only its name is shown as text.
        ComboBoxSecurity.Visibility = sec.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        TextBlockSecurity.Visibility = sec.Count > 1 ? Visibility.Collapsed : Visibility.Visible;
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

            // Uses the first station of the manager bound to this control's dispatcher queue.
            manager = device.GetManager<WiFiConnectionManager>(DispatcherQueue).Stations[0];
        }
    }

    public IServiceCollection Services { get; set; }

    public Size DefaultSize => new Size(600, 400);

    public void Dispose()
    {
    }

    public string GetDescription()
    {
        return "Provide credentials to access point";
    }

    public bool AvailableForProduct(IProduct product)
    {
        // Returns false for every product; the scan control creates this widget by name instead.
        return false;
    }

    private void ComboBoxSecurity_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int index = ComboBoxSecurity.SelectedIndex;

        StackPanelOpen.Visibility = index == openIndex ? Visibility.Visible : Visibility.Collapsed;
        StackPanelWpa.Visibility = index == wpaIndex ? Visibility.Visible : Visibility.Collapsed;
        StackPanelEapTls.Visibility = index == eapTlsIndex ? Visibility.Visible : Visibility.Collapsed;
        StackPanelPeap.Visibility = index == peapIndex ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ButtonOpen_OnClick(object sender, RoutedEventArgs e)
    {
        manager.SecurityOpen();
        Continue();
    }

    private void PasswordWpa_OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        ButtonWpa.IsEnabled = PasswordWpa.Password.Length > 0;
    }

    private void ButtonWpa_OnClick(object sender, RoutedEventArgs e)
    {
        manager.SecurityWpa(PasswordWpa.Password, false);
        Continue();
    }

    private void CaEapTls_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        EnableButtonEapTls();
    }

    private void ClientEapTls_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        EnableButtonEapTls();
    }

    private void KeyEapTls_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        EnableButtonEapTls();
    }

    private void EnableButtonEapTls()
    {
        // All three certificate fields are required. The PEAP CA field is optional and is never
        // checked.
        ButtonEapTls.IsEnabled = CaEapTls.Text.Length > 0 && ClientEapTls.Text.Length > 0 && KeyEapTls.Text.Length > 0;
    }

    private void ButtonEapTls_OnClick(object sender, RoutedEventArgs e)
    {
        manager.SecurityEapTls(CaEapTls.Text, ClientEapTls.Text, KeyEapTls.Text);
        Continue();
    }

    private void UserPeap_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        EnableButtonPeap();
    }

    private void PasswordPeap_OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        EnableButtonPeap();
    }

    private void EnableButtonPeap()
    {
        ButtonPeap.IsEnabled = UserPeap.Text.Length > 0 && PasswordPeap.Password.Length > 0;
    }

    private void ButtonPeap_OnClick(object sender, RoutedEventArgs e)
    {
        manager.SecurityPeap(UserPeap.Text, PasswordPeap.Password, CaPeap.Text);
        Continue();
    }

    private void Abort()
    {
        // Parent is null when this control is not hosted in a WidgetControl, and then nothing is
        // closed.
        WidgetControl widgetControl = Parent as WidgetControl;

        Services.AddWidget("WiFiScanControl", Product, widgetControl);
        widgetControl?.Close();
    }

    /// <summary>
    /// The caller has already stored the credentials. The station widget is opened in this widget's
    /// place, then the SSID, DHCP addressing and Connect are sent in that order before this widget
    /// closes.
    /// </summary>
    private void Continue()
    {
        WidgetControl widgetControl = Parent as WidgetControl;

        Services.AddWidget("WiFiStationControl", Product, widgetControl);
        manager.SetSsid(ssid);
        manager.AddressDhcp();
        manager.Connect();
        widgetControl?.Close();
    }

    private void ButtonBack_OnClick(object sender, RoutedEventArgs e)
    {
        Abort();
    }
}
