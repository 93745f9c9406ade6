/*
 * Keeps named workspaces, each with a timestamp, a product list and a layout list, and saves them
 * as indented JSON bytes. WorkSpace raises PropertyChanged for Name, TimeStamp, Products and
 * Layout. WorkSpaceStore subscribes to every workspace it adds and forwards any such change as its
 * single Changed event, so a listener can re-save with ToBytes. Saving splits products by concrete
 * type into three lists, and loading appends them back as serial, socket, then locate. The
 * original mixed order is therefore lost, and products of other IProduct types are not saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace s_center2.ui
{
    public class WorkSpace : INotifyPropertyChanged
    {
        public WorkSpace(string name, long timeStamp, IList<IProduct> products, IList<Layout> layout)
        {
            this.name = name;
            this.timeStamp = timeStamp;
            // Both lists are copied, so later changes to the caller's lists do not reach the
            // workspace.
            this.products = new(products);
            this.layouts = new(layout);
        }

        public WorkSpace(string name) : this(name, 0, Array.Empty<IProduct>(), Array.Empty<Layout>())
        {
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                // A null name is stored as "", so it is never null after going through this
                // setter.
                value ??= "";
                if (value.Equals(name))
                    return;
                name = value;
                OnPropertyChanged();
            }
        }

        private long timeStamp;
        public long TimeStamp
        {
            get => timeStamp;
            set
            {
                // Negative values clamp to 0. For example, -5 is stored as 0, and if the timestamp
                // is already 0 no event fires.
                value = value < 0 ? 0 : value;
                if (timeStamp.Equals(value))
                    return;
                timeStamp = value;
                OnPropertyChanged();
            }
        }

        private readonly List<IProduct> products;
        /// <summary>
        /// A read-only wrapper over the live list, so it reflects later changes. Edits go through
        /// AddProduct and RemoveProduct so that an event fires.
        /// </summary>
        public IList<IProduct> Products => products.AsReadOnly();
        public void AddProduct(IProduct product)
        {
            // Re-adding the same instance changes nothing.
            if (products.Contains(product))
                return;
            // Any product with the same Id is replaced and the new one goes to the end. For
            // example, [A(id 1), B(id 2)] plus C(id 1) gives [B, C].
            products.RemoveAll(d => d.Id == product.Id);
            products.Add(product);
            OnPropertyChanged(nameof(Products));
        }

        public void RemoveProduct(IProduct product)
        {
            // An event is raised only when something was actually removed.
            if(!products.Remove(product))
                return;
            OnPropertyChanged(nameof(Products));
        }

        private readonly List<Layout> layouts;
        public IList<Layout> Layout
        {
            get => layouts.AsReadOnly();
            set
            {
                // Setting null clears all layouts instead of throwing, and the change event is
                // raised even when the contents end up equal.
                // Copied first, since value may be this workspace's own read-only view.
                var copy = value?.ToList();
                layouts.Clear();
                if(copy != null)
                    layouts.AddRange(copy);
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class WorkSpaceStore
    {
        private readonly List<WorkSpace> workSpaces;
        public WorkSpaceStore()
        {
            workSpaces = new List<WorkSpace>();
        }

        public IList<WorkSpace> WorkSpaces => workSpaces.AsReadOnly();

        public void AddWorkSpace(WorkSpace workSpace)
        {
            workSpace.PropertyChanged += WorkSpace_Changed;
            workSpaces.Add(workSpace);
            OnChanged();
        }

        public void RemoveWorkSpace(WorkSpace workSpace)
        {
            // Unknown workspaces are ignored. Detaching the handler stops a removed workspace's
            // later edits from raising Changed.
            if(!workSpaces.Contains(workSpace))
                return;
            workSpace.PropertyChanged -= WorkSpace_Changed;
            workSpaces.Remove(workSpace);
            OnChanged();
        }

        public IList<byte> ToBytes()
        {
            var result = new List<WorkSpaceJson>();
            foreach(var workspace in workSpaces)
            {
                var products = workspace.Products;
                result.Add(new()
                {
                    Name = workspace.Name,
                    TimeStamp = workspace.TimeStamp,
                    SerialPortDevices = new(products.OfType<s_center2.u_connectXpress.SerialPortDevice>()),
                    SocketDevices = new(products.OfType<s_center2.u_connectXpress.SocketDevice>()),
                    LocateProducts = new(products.OfType<s_center2.u_Locate.Locate>()),
                    Layout = new(workspace.Layout),
                });
            }
            // Uses Newtonsoft.Json, so each product class's public properties decide what is
            // stored for it.
            var str = Newtonsoft.Json.JsonConvert.SerializeObject(result, Newtonsoft.Json.Formatting.Indented);
            return Utf8.GetBytes(str);
        }

        public static WorkSpaceStore FromBytes(IList<byte> bytes)
        {
            var workSpaceJsons = new List<WorkSpaceJson>();
            try
            {
                workSpaceJsons.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<List<WorkSpaceJson>>(Utf8.GetString(bytes, false)));
            } 
            catch { }
            var wss = new WorkSpaceStore();
            foreach (var wsj in workSpaceJsons)
            {
                var iProducts = new List<IProduct>();
                iProducts.AddRange(wsj.SerialPortDevices);
                iProducts.AddRange(wsj.SocketDevices);
                iProducts.AddRange(wsj.LocateProducts);
                // Each add raises Changed, but the new store has no subscribers yet.
                wss.AddWorkSpace(new WorkSpace(wsj.Name, wsj.TimeStamp, iProducts, wsj.Layout));
            }
            return wss;
        }

        /// <summary>
        /// The shape of the saved JSON. Lists default to empty, so a key missing from older data
        /// loads as an empty list.
        /// </summary>
        private class WorkSpaceJson
        {
            public string Name { get; set; } = default!;
            public long TimeStamp { get; set; }
            public List<s_center2.u_connectXpress.SerialPortDevice> SerialPortDevices { get; set; } = new();
            public List<s_center2.u_connectXpress.SocketDevice> SocketDevices { get; set; } = new();
            public List<s_center2.u_Locate.Locate> LocateProducts { get; set; } = new();
            public List<ui.Layout> Layout { get; set; } = new();
        }

        public event Action<WorkSpaceStore>? Changed;
        protected void OnChanged()
        {
            Changed?.Invoke(this);
        }

        /// <summary>
        /// The property name is ignored, so any workspace change produces one store-level Changed.
        /// </summary>
        private void WorkSpace_Changed(object sender, PropertyChangedEventArgs e)
        {
            OnChanged();
        }
    }
}
