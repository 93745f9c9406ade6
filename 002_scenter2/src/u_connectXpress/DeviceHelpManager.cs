/*
 * Keeps a list of help links for the connected module's model, and rebuilds it whenever the model
 * becomes known. A successful model query response sets Device.Description and calls UpdateLinks.
 * AssignCache does the same when a description is already present. UpdateLinks reads the model's
 * help metadata from the cache and raises PropertyChanged for Links, so bound views refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Microsoft.UI.Xaml.Media.Imaging;

using System;
using System.Collections.Generic;

namespace s_center2.u_connectXpress
{
    public class DeviceHelpManager : DeviceManager, INotifyPropertyChanged
    {
        private Cache cache;

        /// <summary>
        /// Must be called before a model response arrives, because UpdateLinks uses the cache field
        /// directly.
        /// </summary>
        public void AssignCache(Cache cache)
        {
            this.cache = cache;

            if (!string.IsNullOrEmpty(Device.Description)) UpdateLinks();
        }

        public IList<(string type, string url)> Links => links.AsReadOnly();

        protected override Device.CommandResponseHandler CommandResponse => OnResponse;

        /// <summary>
        /// Only successful AT+GMM or AT+CGMM responses are used; the first parameter of the first
        /// response line becomes the description.
        /// </summary>
        void OnResponse(Device d, AtCommand command, AtResponse response)
        {
            if (response.Status != AtStatus.Ok) return;
            if (!command.Matches("AT+GMM") && !command.Matches("AT+CGMM")) return;

            Device.Description = response[0][0].ToUnquotedString();
            UpdateLinks();
        }

        /// <summary>
        /// Runs without being awaited by its callers. For example, a description of NORA-W36 is
        /// lowered and then mapped to nora-w3 before it is used as the product key for the cache
        /// lookup.
        /// </summary>
        async void UpdateLinks()
        {
            var description = (Device.Description ?? "").ToLower();
            if ("nora-W36".Equals(description, StringComparison.OrdinalIgnoreCase)) description = "nora-w3";

            var content = await cache.Get("products", description, "help", "metadata.json");

            var metadata = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MetaJson>>(Utf8.GetString(content));
            // When the metadata is null, the previous links stay in place, but a change is still
            // raised.
            if (metadata == null)
            {
                OnPropertyChanged(nameof(Links));
                return;
            }

            links.Clear();
            foreach (var entry in metadata)
            {
                // Entries missing either Item or Url are skipped; Type and Product are not used.
                if (!string.IsNullOrEmpty(entry.Item) && !string.IsNullOrEmpty(entry.Url)) links.Add((entry.Item, entry.Url));
            }
            OnPropertyChanged(nameof(Links));
        }

        readonly List<(string type, string url)> links = new List<(string type, string url)>();

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private class MetaJson
        {
            public string Type { get; set; }

            public string Product { get; set; }

            public string Item { get; set; }

            public string Url { get; set; }
        }
    }
}
