/*
 * Extension that shows a modal message with a single OK button, attached to the element's XAML
 * root and using its current theme.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2 {
    public static class Dialog {
        /// <summary>
        /// This is async void, so callers cannot await the dialog and exceptions must be caught
        /// here.
        /// </summary>
        public static async void ShowDialog(this FrameworkElement element, string title, string message) {
            try {
                await new ContentDialog {
                    Title = title,
                    Content = message,
                    CloseButtonText = "OK",
                    XamlRoot = element.XamlRoot,
                    RequestedTheme = element.ActualTheme
                }.ShowAsync();
            }
            catch {
                // Already showing
            }
        }
    }
}
