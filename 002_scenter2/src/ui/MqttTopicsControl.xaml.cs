/*
 * Hosts a widget pane that binds to an MqttManager taken from the assigned product, so Product
 * must be set before the bindings read Manager. The add-topic buttons show and hide an inline
 * entry row. OK hands the typed name to the manager's GetTopic. Disconnect tells the manager to
 * disconnect and then closes the enclosing widget.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using s_center2.u_connectXpress;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace s_center2.ui;

public sealed partial class MqttTopicsControl: IWidgetContent
{
    public MqttTopicsControl()
    {
        InitializeComponent();
    }

    public MqttManager? Manager { get; private set; }
    public IProduct? Product
    {
        get => Manager?.Device;
        // A product that is not a Device leaves Manager null, and the Product getter then returns
        // null too.
        set => Manager = (value as Device)?.GetManager<MqttManager>(DispatcherQueue);
    }
    public IServiceCollection? Services { get; set; }
    public Size DefaultSize { get; } = new(400, 600);
    public void Dispose()
    {
    }
    public string GetDescription() => "MQTT Topics";
    
    /// <summary>
    /// Expects Unix milliseconds, so 0 renders as the 1970 epoch shifted to the local offset.
    /// </summary>
    public static string FullTimeStamp(long time)
    {
        // Convert time from Unix time to DateTimeOffset
        var dateTimeOffset = DateTimeOffset.FromUnixTimeMilliseconds(time);
        // Convert to local time
        dateTimeOffset = TimeZoneInfo.ConvertTime(dateTimeOffset, TimeZoneInfo.Local);
        // Format and return the time string
        return dateTimeOffset.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public bool AvailableForProduct(IProduct product)
    {
        // Reports no product as supported.
        return false;
    }

    private void ButtonDisconnect_OnClick(object sender, RoutedEventArgs e)
    {
        Manager!.Disconnect();
        this.Root<WidgetControl>()?.Close();
    }

    private void ButtonAddTopic_OnClick(object sender, RoutedEventArgs e)
    {
        TextBoxTopic.Text = "";
        SetIsAddTopic(true);
    }

    private void ButtonOkTopic_OnClick(object sender, RoutedEventArgs e)
    {
        // The text goes to GetTopic unchanged, including when it is empty.
        Manager!.GetTopic(TextBoxTopic.Text);
        SetIsAddTopic(false);
    }

    private void ButtonCancelTopic_OnClick(object sender, RoutedEventArgs e)
    {
        SetIsAddTopic(false);
    }

    /// <summary>
    /// Add is disabled while the entry row is visible, so the row cannot be cleared mid-entry.
    /// </summary>
    private void SetIsAddTopic(bool isAdding)
    {
        ButtonAddTopic.IsEnabled = !isAdding;
        var visibility = isAdding ? Visibility.Visible : Visibility.Collapsed;
        TextBoxTopic.Visibility = visibility;
        ButtonOkTopic.Visibility = visibility;
        ButtonCancelTopic.Visibility = visibility;
    }
}
