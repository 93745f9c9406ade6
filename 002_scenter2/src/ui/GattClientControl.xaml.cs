/*
 * Hosts a GATT client widget for a Device product: setting Product fetches a GattClientManager
 * tied to this control's dispatcher queue, and the XAML binds to that manager's Address and
 * Services. The connect, disconnect and discover buttons forward to the manager, and do nothing
 * while no manager is set. Whether Address is empty decides which panels are shown.
 */
using System;
using System.Net.Http;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using s_center2.u_connectXpress;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using CommunityToolkit.WinUI.UI.Controls;
using Application = Microsoft.UI.Xaml.Application;

namespace s_center2.ui;

public sealed partial class GattClientControl : UserControl, IWidgetContent, IDisposable
{
    private const string RootUuidWeb = "https://bitbucket.org/bluetooth-SIG/public/raw/main/assigned_numbers/uuids/";

    GattClientManager manager;

    public GattClientControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Loads the known UUIDs (answered from bundled files by the App's overrides) once per manager,
    /// so discovered services and characteristics get their names.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (manager == null) return;
        manager.KnownUuids ??= GattUuidCollection.LoadFrom(
            await Services.WebService.Get(RootUuidWeb + "service_uuids.yaml"),
            await Services.WebService.Get(RootUuidWeb + "characteristic_uuids.yaml"),
            await Services.WebService.Get(RootUuidWeb + "descriptors.yaml"));
    }

    public void Dispose()
    {
    }

    public string GetDescription()
    {
        return "Bluetooth LE GATT Client";
    }

    public bool AvailableForProduct(IProduct product)
    {
        return product is Device;
    }

    public IProduct Product
    {
        get => manager?.Device;
        // A non-Device value, including null, leaves manager null, so Product then reads back
        // null.
        set => manager = (value as Device)?.GetManager<GattClientManager>(this.DispatcherQueue);
    }

    public IServiceCollection Services { get; set; }

    public Size DefaultSize => new Size(400, 500);

    /// <summary>
    /// Called from x:Bind: an empty or null address counts as disconnected.
    /// </summary>
    private Visibility IsConnected(string address)
    {
        return !string.IsNullOrEmpty(address) ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Exact inverse of IsConnected, so exactly one of the setup and status panels is visible.
    /// </summary>
    private Visibility IsDisconnected(string address)
    {
        return !string.IsNullOrEmpty(address) ? Visibility.Collapsed : Visibility.Visible;
    }

    private void ButtonConnect_OnClick(object sender, RoutedEventArgs e)
    {
        manager?.Connect(TextBoxAddress.Text);
    }

    private void ButtonDisconnect_OnClick(object sender, RoutedEventArgs e)
    {
        manager?.Disconnect();
    }

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
    {
        // Discover button handler; the button shows only while an address is set.
        manager?.Discover();
    }
}
