/*
 * Lets the user pick a .json or .bin file, then on Start loads a FlashConfiguration from it and
 * runs a FlashManager against the Device at the baud rate chosen in the combo box. The manager's
 * four events drive the UI. Started disables Start and resets the bar, messages update the status
 * line and log, progress moves the bar, and ended re-enables Start and flags failure. Each handler
 * queues its changes on the DispatcherQueue so they run on the UI thread.
 */
using CommunityToolkit.WinUI.UI.Controls.Primitives;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Shapes;
using s_center2.u_connectXpress;
using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;

namespace s_center2.ui {
    public sealed partial class FlashControl : UserControl {
        public FlashControl() {
            this.InitializeComponent();
        }

        public Device? Device { get; set; }
        public IFilePicker? FileDialog { get; set; }
        public IFileService? FileService { get; set; }

        private async void BrowseButton_OnClick(object sender, RoutedEventArgs e) {
            if (FileDialog is null)
                return;
            // The picked path goes straight into FileName, which Start reads later.
            var result = await FileDialog.Open(new[] { ".json", ".bin" });
            FileName.Text = result;
        }

        private void StartButton_OnClick(object sender, RoutedEventArgs e) {
            // Start does nothing without a device or a file name.
            if (Device == null || string.IsNullOrEmpty(FileName.Text))
                return;

            var config = new FlashConfiguration(FileName.Text);
            config.Load(FileService!);

            // Handlers are attached before Start so the started event cannot be missed.
            var manager = new FlashManager(FileService!, Device, config, GetBaud());
            manager.FlashStarted += Manager_FlashStarted;
            manager.FlashMessage += Manager_FlashMessage;
            manager.FlashProgress += Manager_FlashProgress;
            manager.FlashEnded += Manager_FlashEnded;

            manager.Start();
        }

        private void TextBlockMessage_OnPointerReleased(object sender, PointerRoutedEventArgs e) {
            // Clicking the status line shows or hides the full message log.
            TextBoxMessages.Visibility =
                TextBoxMessages.Visibility == Visibility.Visible ?
                Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Index 0 gives 3000000, and any index past 3, including -1 when nothing is selected,
        /// falls back to 115200.
        /// </summary>
        private int GetBaud() => ComboBoxBaud.SelectedIndex switch {
            0 => 3000000,
            1 => 921600,
            2 => 460800,
            3 => 230400,
            _ => 115200
        };

        private void Manager_FlashStarted(FlashManager manager) {
            DispatcherQueue.TryEnqueue(() => {
                StartButton.IsEnabled = false;
                this.ProgressBar.ShowError = false;
                this.ProgressBar.Value = 0;
            });
        }

        private void Manager_FlashMessage(FlashManager manager, string message) {
            if (string.IsNullOrWhiteSpace(message))
                return;
            DispatcherQueue.TryEnqueue(() => {
                // Messages containing "KB" only update the status line and are kept out of the
                // log.
                if (!message.Contains("KB"))
                    this.TextBoxMessages.Text += message + '\r';
                this.TextBlockMessage.Text = message;
            });
        }

        private void Manager_FlashProgress(FlashManager manager, double progress) {
            DispatcherQueue.TryEnqueue(() => this.ProgressBar.Value = progress);
        }

        private void Manager_FlashEnded(FlashManager manager, bool success) {
            DispatcherQueue.TryEnqueue(() => {
                this.StartButton.IsEnabled = true;
                // After a failed flash the bar stays in its error state until the next start
                // clears it.
                this.ProgressBar.ShowError = !success;
            });
        }
    }
}
