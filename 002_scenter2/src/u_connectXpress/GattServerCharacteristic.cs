/*
 * Models one characteristic and its descriptors for both GATT roles. On the client side, changes
 * to ConfigureNotify or ConfigureIndicate are sent as a CCCD write, and OnFormattedSet sends a
 * write, through Service.Client. On the server side, a new Value goes through Service.Manager. It
 * is pushed to each subscribed connection as a notification or indication, or just stored on the
 * device when nobody is subscribed. Both reactions fire only once a handle is assigned, so an
 * unassigned entry can be edited without any device traffic.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Holds information about a characteristic of a service running on a remote device
    /// </summary>
    public class GattServerCharacteristic : GattValue
    {
        /// <summary>
        /// Cap reported as MaximumLength. It is also the MaxLength fallback when a define command
        /// read back by the server manager carries no length.
        /// </summary>
        public const int MaximumMaxLength = 244;
        protected override int MaximumLength => MaximumMaxLength;
        public GattServerCharacteristic()
        {
            subscriptions = new();
            Cccd = UnassignedHandle;
            Descriptors = new();
            Descriptors.CollectionChanged += Descriptors_OnCollectionChanged;
            // The instance listens to its own events, so the property setters are what drive the
            // device reactions below.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Reacts to local changes
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Handle == UnassignedHandle)
                return;
            if (e.PropertyName == nameof(Value))
                ValueChanged();
            if (e.PropertyName == nameof(ConfigureNotify) || e.PropertyName == nameof(ConfigureIndicate))
                SubscriptionChanged();
        }

        // React to changes in our value
        private void ValueChanged()
        {
            // Each subscription carries one connection handle. One with both flags gets both a
            // notification and an indication.
            foreach (var subscription in subscriptions)
            {
                if (subscription.Notify)
                    Service?.Manager?.Notify(this, subscription.Handle);
                if (subscription.Indicate)
                    Service?.Manager?.Indicate(this, subscription.Handle);
            }
            // With no subscribers the value is only stored on the device. Host-controlled
            // characteristics send nothing in that case.
            if (subscriptions.Count == 0 && !HostControlled)
                Service?.Manager?.UpdateValue(this);
        }

        // React to changes in our notification/indication options
        private void SubscriptionChanged()
        {
            // Both flags are sent together, so clearing one keeps the other's current state on the
            // remote side.
            Service?.Client?.Subscribe(this, subNotify, subIndicate);
        }

        // Properties
        private bool broadcast, read, writeWithoutResponse, write, notify, indicate, authenticatedSignedWrites, hostControlled;

        public bool Broadcast { get => broadcast;
            set => Ref.Set(ref broadcast, value, OnPropertyChanged); }

        public bool Read { get => read;
            set => Ref.Set(ref read, value, OnPropertyChanged); }

        public bool WriteWithoutResponse { get => writeWithoutResponse;
            set => Ref.Set(ref writeWithoutResponse, value, OnPropertyChanged); }

        public bool Write { get => write;
            set => Ref.Set(ref write, value, OnPropertyChanged); }

        public bool Notify { get => notify;
            set => Ref.Set(ref notify, value, OnPropertyChanged); }

        public bool Indicate { get => indicate;
            set => Ref.Set(ref indicate, value, OnPropertyChanged); }

        public bool AuthenticatedSignedWrites { get => authenticatedSignedWrites;
            set => Ref.Set(ref authenticatedSignedWrites, value, OnPropertyChanged); }

        public bool HostControlled { get => hostControlled;
            set => Ref.Set(ref hostControlled, value, OnPropertyChanged); }
        public ObservableCollection<GattServerDescriptor> Descriptors { get; }
        
        [JsonIgnore]
        public int Cccd { get; private set; }
        
        /// <summary>
        /// Client side - set when we discover this object (not serialized)
        /// </summary>
        [JsonIgnore]
        public GattServerService Service { get; set; }

        /// <summary>
        /// Client side - teaches us the properties of this characteristic
        /// </summary>
        /// <param name="properties">Properties bits</param>
        public void SetAllProperties(IList<bool> properties)
        {
            // Index order is the property bit order also used by GattServerManager.Activate, from
            // 0 for broadcast to 6 for authenticated signed writes. A three-entry list leaves
            // Write and all later flags false. HostControlled is not touched.
            Broadcast = GetOrFalse(properties, 0);
            Read = GetOrFalse(properties, 1);
            WriteWithoutResponse = GetOrFalse(properties, 2);
            Write = GetOrFalse(properties, 3);
            Notify = GetOrFalse(properties, 4);
            Indicate = GetOrFalse(properties, 5);
            AuthenticatedSignedWrites = GetOrFalse(properties, 6);
        }

        // Returns the flag at the given index, or false if the list is too short
        private static bool GetOrFalse(IList<bool> booleans, int index)
            => index < booleans.Count && booleans[index];

        /// <summary>
        /// Client-side subscription wishes, separate from Notify and Indicate, which describe what
        /// the characteristic itself supports.
        /// </summary>
        private bool subNotify, subIndicate;

        /// <summary>
        /// Subscribe to notifications by setting this property to true
        /// </summary>
        [JsonIgnore]
        public bool ConfigureNotify { get => subNotify; set => Ref.Set(ref subNotify, value, OnPropertyChanged); }
        /// <summary>
        /// Subscribe to indications by setting this property to true
        /// </summary>
        [JsonIgnore]
        public bool ConfigureIndicate { get => subIndicate; set => Ref.Set(ref subIndicate, value, OnPropertyChanged); }

        /// <summary>
        /// Identifies a CCCD if discovered or defined here
        /// </summary>
        /// <param name="handle">cccd handle</param>
        public void AssignCccd(int handle)
        {
            // Only the first assignment counts until FreeHandle resets it to UnassignedHandle.
            if (Cccd != UnassignedHandle)
                return;
            Cccd = handle;
            OnPropertyChanged(nameof(Cccd));
        }

        public class Subscription
        {
            public int Handle { get; }
            public bool Notify { get; }
            public bool Indicate { get; }

            public Subscription(int handle, IList<byte> value)
            {
                // Only the first byte counts: 1 means notify, 2 means indicate and 3 means both. A
                // value of 0, an empty value or any other byte means neither.
                int v = value.Count > 0 ? value[0] : 0;
                Handle = handle;
                Notify = v is 1 or 3;
                Indicate = v is 2 or 3;
            }
        }

        // Server-side subscriptions, initialized by the constructor
        private readonly List<Subscription> subscriptions;
        
        // Server-side - applies a subscription request
        public void SetSubscription(int handle, IList<byte> value)
        {
            // A connection has at most one entry, because a new write replaces the old one. A
            // value with neither flag, such as 0, just removes the connection's subscription.
            subscriptions.RemoveAll(s => s.Handle == handle);
            var subscription = new Subscription(handle, value);
            if (subscription.Notify || subscription.Indicate)
                subscriptions.Add(subscription);
        }
        public override void FreeHandle()
        {
            // Descriptors lose their handles along with their characteristic. Subscriptions are
            // cleared only if a CCCD had been assigned.
            base.FreeHandle();
            foreach (var d in Descriptors)
                d.FreeHandle();
            if (Cccd == UnassignedHandle)
                return;
            Cccd = UnassignedHandle;
            subscriptions.Clear();
            OnPropertyChanged(nameof(Cccd));
        }

        protected override void OnFormattedSet()
        {
            // Sends this characteristic to the remote server only if it belongs to a service with
            // a client, that is, one found by discovery.
            Service?.Client?.Write(this);
        }

        private void Descriptors_OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                // Assumes a single added or replacing item, read at NewStartingIndex.
                var newDescriptor = Descriptors[e.NewStartingIndex];
                // Links the descriptor back, so its writes can reach the client through this
                // characteristic and its changes are reported here.
                newDescriptor.Characteristic = this;
                newDescriptor.PropertyChanged += Descriptor_OnPropertyChanged;
            }

            // Removed or replaced items are detached, so they no longer report into this
            // characteristic.
            if (e.OldItems != null)
                foreach (var o in e.OldItems)
                    if (o is GattServerDescriptor oldDescriptor)
                    {
                        oldDescriptor.PropertyChanged -= Descriptor_OnPropertyChanged;
                        oldDescriptor.Characteristic = null;
                    }

            // Any change to the list, and through Descriptor_OnPropertyChanged any edit inside a
            // descriptor, is reported as a change of Descriptors.
            OnPropertyChanged(nameof(Descriptors));
        }

        private void Descriptor_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(Descriptors));
        }
    }
}
