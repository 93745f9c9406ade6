using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Describes a descriptor of a service
    /// </summary>
    public class GattServerDescriptor : GattValue
    {
        /// <summary>
        /// Upper bound on the value length of a descriptor.
        /// </summary>
        public const int MaximumMaxLength = 23;

        protected override int MaximumLength => MaximumMaxLength;

        /// <summary>
        /// Parent characteristic; not serialized
        /// </summary>
        [JsonIgnore]
        public GattServerCharacteristic Characteristic { get; set; }

        protected override void OnFormattedSet()
        {
            // Only descriptors reached through a client-side characteristic and service are
            // written to the remote device.
            Characteristic?.Service?.Client?.Write(this);
        }
    }
}
