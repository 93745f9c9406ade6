/*
 * Code-behind for a panel bound to one MqttTopic through Topic, whose received and published
 * collections feed the two XAML lists. The handlers clear both lists, remove the topic, publish
 * the input text as UTF-8, or copy a row's payload, and each one reads Topic, so it must be set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;

using s_center2.u_connectXpress;

namespace s_center2.ui;

public sealed partial class MqttTopicControl : UserControl
{
    public static DependencyProperty TopicProperty = DependencyProperty.Register(
        nameof(Topic),
        typeof(MqttTopic),
        typeof(MqttTopicControl),
        new PropertyMetadata(default(MqttTopic)));


    public MqttTopicControl()
    {
        InitializeComponent();
    }

    public MqttTopic Topic
    {
        get => (MqttTopic)GetValue(TopicProperty);
        set => SetValue(TopicProperty, value);
    }

    /// <summary>
    /// Turns Unix milliseconds into local 24-hour clock time, dropping the date; for example, 0 in
    /// a UTC+1 zone shows as 01:00:00.
    /// </summary>
    public static string ShortTimeStamp(long time){
        var datetime = DateTimeOffset.FromUnixTimeMilliseconds(time);
        datetime = TimeZoneInfo.ConvertTime(datetime, TimeZoneInfo.Local);
        return datetime.ToString("HH:mm:ss");
    }

    private void NavigationView_OnSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        // Any selection other than exactly "Published", including none, shows the received list.
        var isReceived = (sender.SelectedItem as NavigationViewItem)?.Content?.ToString() != "Published";

        ReceiveList.Visibility = isReceived ? Visibility.Visible : Visibility.Collapsed;
        PublishList.Visibility = !isReceived ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ButtonClear_OnClick(object sender, RoutedEventArgs e)
    {
        Topic.PublishedMessages.Clear();
        Topic.ReceivedMessages.Clear();
    }

    private void ButtonDelete_OnClick(object sender, RoutedEventArgs e)
    {
        Topic.Remove();
    }

    private void ButtonCopy_OnClick(object sender, RoutedEventArgs e)
    {
        // The message is read from the list row holding the clicked button, so one handler serves
        // both lists.
        var message = (sender as Button)?.Root<DetailListViewItem>()?.Content as MqttMessage;

        this.Root<MqttTopicsControl>()!.Services.ClipBoard.Text = Utf8.GetString(message.Data);
    }

    private void ButtonPublish_OnClick(object sender, RoutedEventArgs e)
    {
        var message = Utf8.GetBytes(PublishInput.Text);
        // Sends with the topic's own QualityOfService and leaves the input box unchanged.
        Topic.Publish(message, Topic.QualityOfService);
    }
}
