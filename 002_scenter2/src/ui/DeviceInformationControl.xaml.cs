/*
 * Shows a device's application name, model, version, serial number and radio addresses, read from
 * a DeviceInformationManager that the device supplies. Setting Product fetches the manager,
 * subscribes to its property changes, and replays one change per public property so the text
 * blocks fill at once. The first refresh, Refresh(false), runs once. It runs either when the
 * control loads while the device is open or when the device later reaches Open, whichever comes
 * first. Tapping a field copies its text to the clipboard, and the menu item refreshes with true.
 */
using System;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using s_center2.u_connectXpress;

namespace s_center2.ui;

public sealed partial class DeviceInformationControl : UserControl, IWidgetContent, IDisposable
{
    /// <summary>
    /// This stays null until Product is set to a Device. OnLoaded and Dispose read it without a
    /// check, so Product must be assigned before the control loads.
    /// </summary>
    private DeviceInformationManager manager;

    public DeviceInformationControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (manager.Device.State() == Device.States.Open)
        {
            InitializeState();
        }
    }

    public IProduct Product
    {
        // Returns null while no manager has been set.
        get => manager?.Device;
        set
        {
            // Anything that is not a Device is ignored, and the previous manager stays in place.
            if (value is not Device device)
            {
                return;
            }
            manager = device.GetManager<DeviceInformationManager>(DispatcherQueue);
            manager.PropertyChanged += manager_PropertyChanged;
            device.StateChange += DeviceOnStateChange;
            // Every public property name is replayed through the change handler. Names it does not
            // test for, such as Device, match none of its branches, so only the text fields are
            // set.
            foreach (var propertyInfo in manager.GetType().GetProperties())
            {
                manager_PropertyChanged(manager, propertyInfo.Name);
            }
        }
    }

    private void DeviceOnStateChange(Device device, Device.States state)
    {
        if (state != Device.States.Open)
        {
            return;
        }
        InitializeState();
    }

    private void InitializeState()
    {
        // Both triggers are detached here, so whichever comes first runs the initial
        // Refresh(false), and the other one never repeats it.
        Loaded -= OnLoaded;
        manager.Device.StateChange -= DeviceOnStateChange;
        manager.Refresh(false);
    }

    public IServiceCollection Services { get; set; }
    public Windows.Foundation.Size DefaultSize => new(400, 300);

    public string GetDescription()
    {
        return "Device Information";
    }

    public bool AvailableForProduct(IProduct product)
    {
        return product is Device;
    }

    public void Dispose()
    {
        manager.PropertyChanged -= manager_PropertyChanged;
        manager.Device.StateChange -= DeviceOnStateChange;
        Loaded -= OnLoaded;
    }

    private void Refresh()
    {
        // The manual refresh passes true, unlike the false used when the device first opens.
        manager.Refresh(true);
    }

    /// <summary>
    /// Each branch compares the name against nameof, so each name matches at most one branch, and
    /// renaming a manager property still keeps this mapping compiling.
    /// </summary>
    private void manager_PropertyChanged(DeviceInformationManager m, string property)
    {
        if (property == nameof(DeviceInformationManager.ApplicationName))
        {
            TextBlockApplication.Text = manager.ApplicationName;
        }
        if (property == nameof(DeviceInformationManager.Model))
        {
            TextBlockModel.Text = manager.Model;
        }
        if (property == nameof(DeviceInformationManager.Version))
        {
            TextBlockVersion.Text = manager.Version;
        }
        if (property == nameof(DeviceInformationManager.SerialNumber))
        {
            TextBlockSerial.Text = manager.SerialNumber;
        }
        if (property == nameof(DeviceInformationManager.BluetoothAddress))
        {
            TextBlockBluetooth.Text = manager.BluetoothAddress;
        }
        if (property == nameof(DeviceInformationManager.WiFiAddress))
        {
            TextBlockWiFi.Text = manager.WiFiAddress;
        }
        if (property == nameof(DeviceInformationManager.AccessPointAddress))
        {
            TextBlockAp.Text = manager.AccessPointAddress;
        }
    }

    private void TextBlockModel_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockModel.Text);
    }

    private void TextBlockVersion_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockVersion.Text);
    }

    private void TextBlockApplication_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockApplication.Text);
    }

    private void TextBlockSerial_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockSerial.Text);
    }

    private void TextBlockBluetooth_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockBluetooth.Text);
    }

    private void TextBlockWiFi_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockWiFi.Text);
    }

    private void TextBlockAp_OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        CopyToClipBoard(TextBlockAp.Text);
    }

    private void CopyToClipBoard(string text)
    {
        // Null or empty fields are not copied, so tapping a blank entry leaves the clipboard
        // unchanged. Services must be set before any non-empty field is tapped.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        Services.ClipBoard.Text = text;
    }

    private void RefreshMenuFlyoutItem_OnClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        Refresh();
    }
}
