/*
 * Lists one GATT service's characteristics and descriptors on two tabs and sends read requests for
 * the row whose button was clicked. The Service property feeds both lists through one-way bindings
 * in the markup, and the value box of each characteristic row calls IsReadonly.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;

namespace s_center2.ui;

public sealed partial class GattClientServiceControl : UserControl
{
    public static DependencyProperty ServiceProperty = DependencyProperty.Register(
        nameof(Service), typeof(GattServerService), typeof(GattClientServiceControl),
        new PropertyMetadata(null));

    public GattServerService? Service
    {
        get => (GattServerService?)GetValue(ServiceProperty);
        set => SetValue(ServiceProperty, value);
    }

    public GattClientServiceControl()
    {
        this.InitializeComponent();
        // The handler returns early while the control is unloaded, so the first tab's visibility
        // comes from the markup defaults.
        NavigationView.SelectedItem = NavigationView.MenuItems[0];
    }

    /// <summary>
    /// With write and writeWithoutResponse both false the value is read-only; if either is true it
    /// stays editable.
    /// </summary>
    public static bool IsReadonly(bool write, bool writeWithoutResponse)
    {
        return !write && !writeWithoutResponse;
    }

    private void NavigationView_OnSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (!sender.IsLoaded)
        {
            return;
        }

        if (args.SelectedItem is not NavigationViewItem item)
        {
            return;
        }

        // Compares the tab's label text, so renaming "Descriptors" in markup would stop the lists
        // from switching.
        var isDescriptors = item.Content.ToString() == "Descriptors";
        CharacteristicList.Visibility = isDescriptors ? Visibility.Collapsed : Visibility.Visible;
        DescriptorList.Visibility = isDescriptors ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ButtonReadCharacteristic_OnClick(object sender, RoutedEventArgs e)
    {
        // Walks up from the clicked button to its row to get the bound characteristic.
        if ((sender as DependencyObject).Root<DetailListViewItem>()?.Content is not GattServerCharacteristic characteristic)
        {
            return;
        }

        // If Service or Client is null, nothing is sent.
        characteristic.Service?.Client?.Read(characteristic);
    }
    
    private void ButtonReadDescriptor_OnClick(object sender, RoutedEventArgs e)
    {
        if ((sender as DependencyObject).Root<DetailListViewItem>()?.Content is not GattServerDescriptor descriptor)
        {
            return;
        }
        descriptor.Characteristic.Service?.Client?.Read(descriptor);
    }
}
