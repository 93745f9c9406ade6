/*
 * Edits the Preferences: theme, how often to look for updates, developer mode. Every setter of
 * Preferences rewrites the file, so nothing is written while SetPreferences fills the controls.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui
{
    public sealed partial class SettingsPage : UserControl
    {
        /// <summary>
        /// Index i of the theme combo box stands for Themes[i], so the box's items must stay in
        /// this order; SetPreferences goes the other way with Array.IndexOf.
        /// </summary>
        private static readonly ElementTheme[] Themes = { ElementTheme.Default, ElementTheme.Light, ElementTheme.Dark };

        /// <summary>
        /// Update intervals in milliseconds; "Never" is so long that only a forced scan runs.
        /// </summary>
        private static readonly long[] Intervals = { 0, 24L * 3600 * 1000, 7L * 24 * 3600 * 1000, long.MaxValue };

        private Preferences preferences;
        /// <summary>
        /// True only while SetPreferences sets the controls from code, which raises their change
        /// handlers; each handler returns early while it is set.
        /// </summary>
        private bool filling;

        public SettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the update button.
        /// </summary>
        public event Action Update;

        /// <summary>
        /// Raised by the close button.
        /// </summary>
        public event Action Close;

        public void SetPreferences(Preferences preferences)
        {
            // Unsubscribing from the previous Preferences stops it from still driving the
            // last-update text after it is replaced.
            if (this.preferences != null)
                this.preferences.Changed -= Preferences_Changed;
            this.preferences = preferences;
            preferences.Changed += Preferences_Changed;
            filling = true;
            // A value that is not in the array gives IndexOf -1, which leaves the box with no
            // selection. For example, an UpdateInterval of 3600000 matches no entry, so nothing is
            // shown until the user picks one, and the handlers' SelectedIndex < 0 check ignores
            // the empty state.
            ComboBoxTheme.SelectedIndex = Array.IndexOf(Themes, preferences.Theme);
            ComboBoxUpdateInterval.SelectedIndex = Array.IndexOf(Intervals, preferences.UpdateInterval);
            ToggleDeveloperMode.IsOn = preferences.DeveloperMode;
            // Cleared before ShowLastUpdate so that any later user change is written to
            // Preferences again.
            filling = false;
            ShowLastUpdate();
        }

        private void Preferences_Changed(string property)
        {
            // Only LastUpdate affects this page. The text is set through the DispatcherQueue so it
            // runs on the UI thread, whichever thread raised Changed.
            if (property == nameof(Preferences.LastUpdate))
                DispatcherQueue.TryEnqueue(ShowLastUpdate);
        }

        private void ShowLastUpdate()
        {
            // LastUpdate holds Unix milliseconds, and 0 means no check has happened yet; any other
            // value is shown in local time to the minute.
            TextBlockLastUpdate.Text = preferences.LastUpdate == 0
                ? "Never checked for updates"
                : "Last checked " + DateTimeOffset.FromUnixTimeMilliseconds(preferences.LastUpdate).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
        }

        private void ComboBoxTheme_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check covers selection events raised before SetPreferences has given the
            // page any Preferences.
            if (filling || preferences == null || ComboBoxTheme.SelectedIndex < 0)
                return;
            preferences.Theme = Themes[ComboBoxTheme.SelectedIndex];
        }

        private void ComboBoxUpdateInterval_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (filling || preferences == null || ComboBoxUpdateInterval.SelectedIndex < 0)
                return;
            preferences.UpdateInterval = Intervals[ComboBoxUpdateInterval.SelectedIndex];
        }

        private void ToggleDeveloperMode_OnToggled(object sender, RoutedEventArgs e)
        {
            if (filling || preferences == null)
                return;
            preferences.DeveloperMode = ToggleDeveloperMode.IsOn;
        }

        private void ButtonUpdate_OnClick(object sender, RoutedEventArgs e)
        {
            Update?.Invoke();
        }

        private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
        {
            Close?.Invoke();
        }
    }
}
