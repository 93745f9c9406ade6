/*
 * Shows either a parameter form or a connected summary: both grids bind Visibility to
 * Manager.Connected through ParameterVisibility and ConnectedVisibility, so exactly one is visible
 * at a time. Setting Product gets the MqttManager and CertificateManager from the device, and the
 * combo box lists root certificate names from the latter. Connect reads the form, turns on TLS if
 * a CA is chosen, then disconnects, sets parameters and TLS, and connects, in that order.
 */
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;
using WinRT;

namespace s_center2.ui;

public sealed partial class MqttConnectControl : UserControl, IWidgetContent
{
    public Size DefaultSize { get; } = new(400, 600);

    public MqttConnectControl()
    {
        InitializeComponent();
    }

    public MqttManager? Manager { get; private set; }

    public CertificateManager? Certificates { get; private set; }

    public IProduct? Product
    {
        get => Manager?.Device;
        set
        {
            // Any value that is not a Device sets both managers to null.
            Manager = (value as Device)?.GetManager<MqttManager>(this.DispatcherQueue);
            Certificates = (value as Device)?.GetManager<CertificateManager>(this.DispatcherQueue);
        }
    }

    public IServiceCollection? Services { get; set; }

    public void Dispose() { }

    public string GetDescription() => "MQTT connection";

    public bool AvailableForProduct(IProduct product) => product is Device;

    public Visibility ParameterVisibility(bool connected)
    {
        return connected ? Visibility.Collapsed : Visibility.Visible;
    }

    public Visibility ConnectedVisibility(bool connected)
    {
        return connected ? Visibility.Visible : Visibility.Collapsed;
    }

    public static IEnumerable<string> CaCertificates(IList<CertificateManager.Certificate> certificates)
    {
        var strings = new List<string>(
            certificates
               .Where(c => c.Type == CertificateManager.CertificateType.Root)
               .Select(c => c.Name)
        );

        // A blank first entry puts the root names from index 1 on; for example, roots A and B give
        // "", A, B.
        strings.Insert(0, "");

        return strings;
    }

    private void ComboBoxCa_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Picking the blank entry clears the selection to -1, so the box shows nothing and Connect
        // sends no CA.
        if (ComboBoxCa.SelectedIndex == 0)
        {
            ComboBoxCa.SelectedIndex = -1;
        }
    }

    private void ButtonCancel_OnClick(object sender, RoutedEventArgs e)
    {
        this.Root<WidgetControl>()?.Close();
    }
        
    private void ButtonConnect_OnClick(object sender, RoutedEventArgs e)
    {
        string address = Address.Text;
        int port = 0;
        // Text that is not a number or is out of int range is ignored, and the port stays 0.
        try
        {
            port = int.Parse(Port.Text);
        }
        catch
        {
            // ignore
        }
        string clientId = ClientId.Text;
        string username = Username.Text;
        string password = Password.Password;
        // Only an index above 0 gives a name, so both the blank entry and a cleared selection give
        // an empty caPath.
        string caPath = ComboBoxCa.SelectedIndex > 0 ? ComboBoxCa.SelectedItem.ToString() : "";
        string certPath = "";
        string keyPath = "";

        // The cert and key paths are always empty here, so secure is true only when a CA is
        // chosen.
        bool secure = !string.IsNullOrWhiteSpace(caPath) || !string.IsNullOrWhiteSpace(certPath) || !string.IsNullOrWhiteSpace(keyPath);

        this.Manager!.Disconnect();
        this.Manager.SetParameters(address, port, clientId, username, password);
        this.Manager.SetTls(secure, caPath, certPath, keyPath);
        this.Manager.Connect();
    }

    private void ButtonDisconnect_OnClick(object sender, RoutedEventArgs e)
    {
        this.Manager!.Disconnect();
    }

    private void ButtonTopics_OnClick(object sender, RoutedEventArgs e)
    {
        this.Services!.AddWidget("MqttTopicsControl", Product);
    }

    private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
    {
        // Unlike Cancel, which only closes the panel, Close disconnects before closing.
        this.Manager!.Disconnect();
        this.Root<WidgetControl>()?.Close();
    }
}
