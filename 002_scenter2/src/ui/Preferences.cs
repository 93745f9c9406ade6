/*
 * User settings for window layout, theme, update interval, last update time and developer mode.
 * Every property setter raises Changed with the property's name, even when the value is the same
 * as before. ToBytes stores the settings as indented JSON text converted through Utf8. FromBytes
 * restores them and falls back to defaults instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Windows.Foundation;
using Windows.Graphics;

namespace s_center2.ui
{
    public class Preferences
    {
        /// <summary>
        /// X and Y are left at zero, so only the size is set.
        /// </summary>
        public static readonly RectInt32 DefaultLayout = new()
        {
            Width = 1600,
            Height = 900,
        };
        
        private RectInt32 layout;
        private ElementTheme theme;
        private long updateInterval;
        private long lastUpdate;
        private bool developerMode;

        public Preferences()
        {
            // Newtonsoft.Json calls this constructor before it fills in properties, so stored JSON
            // without a Layout still ends up with the default size.
            layout = DefaultLayout;
        }

        public RectInt32 Layout
        {
            get => layout;
            set
            {
                layout = value;
                OnChanged(nameof(Layout));
            }
        }

        public ElementTheme Theme
        {
            get => theme;
            set
            {
                theme = value;
                OnChanged(nameof(Theme));
            }
        }

        public long UpdateInterval
        {
            get => updateInterval;
            set
            {
                updateInterval = value;
                OnChanged(nameof(UpdateInterval));
            }
        }

        public long LastUpdate
        {
            get => lastUpdate;
            set
            {
                lastUpdate = value;
                OnChanged(nameof(LastUpdate));
            }
        }

        public bool DeveloperMode
        {
            get => developerMode;
            set
            {
                developerMode = value;
                OnChanged(nameof(DeveloperMode));
            }
        }

        public IList<byte> ToBytes()
        {
            // JSON serialization reads the public properties, so all five settings are stored
            // under their property names.
            return Utf8.GetBytes(JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        public static Preferences FromBytes(IList<byte> bytes)
        {
            try
            {
                // JSON text of null deserializes to null, which the ?? turns into defaults.
                return JsonConvert.DeserializeObject<Preferences>(Utf8.GetString(bytes, false)) ?? new Preferences();
            }
            catch
            {
                // Any failure while decoding or parsing gives fresh defaults, so a damaged stored
                // file costs the saved settings rather than raising an exception.
                return new Preferences();
            }
        }

        /// <summary>
        /// Handlers receive the name of the property that was assigned, for example "Theme".
        /// </summary>
        public event Action<string> Changed;

        protected void OnChanged(string propertyName)
        {
            Changed?.Invoke(propertyName);
        }
    }
}
