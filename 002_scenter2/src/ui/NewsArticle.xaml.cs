/*
 * Shows one news item. Assigning NewsObject fills in the header, body, local date, an optional
 * hyperlink and an optional image. A hyperlink click is forwarded through LinkClicked with the
 * current item's link. Update is async void, so the setter returns before the image has been
 * decoded and shown.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.Windows.ApplicationModel.Resources;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.Resources;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.Storage.Streams;

namespace s_center2.ui
{
    public sealed partial class NewsArticle : UserControl
    {
        private NewsObject news;

        public NewsArticle()
        {
            InitializeComponent();
            // The lambda reads news at click time, so it always reports the item shown now, or
            // null if none was ever set.
            Hyperlink.Click += (_, _) => OnLink(news?.Link);
        }

        public NewsObject NewsObject
        {
            get => news;

            set
            {
                news = value;
                Update();
            }
        }

        public event Action<string> LinkClicked; 
        
        private async void Update()
        {
            TextBlockHeader.Text = news.Header;
            TextBlockBody.Text = news.Content;
            // TimeStamp is read as Unix milliseconds and moved into the machine's local time zone
            // before the date is formatted, so the shown day can differ from the UTC day.
            var time = DateTimeOffset.FromUnixTimeMilliseconds(news.TimeStamp);
            time = TimeZoneInfo.ConvertTime(time, TimeZoneInfo.Local);
            // Only the date is shown; the time of day is dropped.
            TextBlockDate.Text = time.ToString("yyyy-MM-dd");
            var hasLink = !string.IsNullOrEmpty(news.Link);
            Hyperlink.Visibility = hasLink ? Visibility.Visible : Visibility.Collapsed;
            if (hasLink)
            {
                // Without link text, the raw link itself becomes the label.
                Hyperlink.Content = string.IsNullOrEmpty(news.LinkText) ? news.Link : news.LinkText;
            }

            // A null or zero-length image hides the image control, so a picture from an earlier
            // item does not remain visible.
            if (news.Image == null || news.Image.Length == 0)
            {
                ImageNews.Visibility = Visibility.Collapsed;
                return;
            }
            using (var stream = new InMemoryRandomAccessStream())
            {
                using (var writer = new DataWriter(stream))
                {
                    // The bytes are written into an in-memory stream because BitmapImage loads
                    // from a stream rather than from a byte array.
                    writer.WriteBytes(news.Image);
                    await writer.StoreAsync();
                    await writer.FlushAsync();
                    // Detaching keeps the stream open when the writer is disposed, since the
                    // bitmap still has to read it.
                    writer.DetachStream();
                    // Writing leaves the position at the end, so it is rewound for the decoder.
                    stream.Seek(0);
                    var bitmapImage = new BitmapImage();
                    await bitmapImage.SetSourceAsync(stream);
                    ImageNews.Visibility = Visibility.Visible;
                    ImageNews.Source = bitmapImage;
                }
            }
        }

        private void OnLink(string link) => LinkClicked?.Invoke(link);
    }
}
