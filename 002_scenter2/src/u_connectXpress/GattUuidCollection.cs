/*
 * Holds three lookup tables of GATT UUIDs and their names, each parsed by LoadFrom from YAML
 * bytes. Every document is read as a top-level uuids list of items with uuid and name keys, and
 * other keys are ignored. Loading strips a leading 0x so stored UUIDs are bare. The NameOf lookups
 * return the first exact match or an empty string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace s_center2.u_connectXpress
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	public class
		GattUuidCollection
	{
		private readonly List<Entry> services;
		private readonly List<Entry> characteristics;
		private readonly List<Entry> descriptors;

		private GattUuidCollection(
			List<Entry> services,
			List<Entry> characteristics,
			List<Entry> descriptors)
		{
			this.services = services;
			this.characteristics = characteristics;
			this.descriptors = descriptors;
		}

		public static GattUuidCollection
		LoadFrom(IList<byte> servicesData,
			IList<byte> characteristicData,
			IList<byte> descriptorData)
		{
			var ss = Load(servicesData);
			var cs = Load(characteristicData);
			var ds = Load(descriptorData);
			return new GattUuidCollection(ss, cs, ds);
		}

		public IList<Entry>
		Services => services.AsReadOnly();

		public IList<Entry>
		Characteristics => characteristics.AsReadOnly();

		public IList<Entry>
		Descriptors => descriptors.AsReadOnly();

		public string NameOfService(string uuid) => NameOf(services, uuid);

		public string
		NameOfCharacteristic(string uuid) => NameOf(characteristics, uuid);

		public string NameOfDescriptor(string uuid) => NameOf(descriptors, uuid);

		private static string NameOf(List<Entry> entries, string uuid)
		{
			// String equality is ordinal and case-sensitive, so callers must pass the bare form in
			// the same case: with 0x180F stored as 180F, only 180F matches.
			var e = entries.Find(e => e.Uuid == uuid);
			return e?.Name ?? "";
		}

		private static readonly IDeserializer
			Deserializer =
				new DeserializerBuilder()
					.IgnoreUnmatchedProperties()
					.WithNamingConvention(UnderscoredNamingConvention
						.Instance)
					.Build()
				;

		private static List<Entry>
		Load(IList<byte> data)
		{
			var content = Deserializer.Deserialize<YamlFormat>(Utf8.GetString(data, false));
			// A null deserialization result gives an empty table instead of an exception.
			var uuids = content?.Uuids ?? new List<Entry>();
			foreach (var uuid in uuids)
				if (uuid.Uuid.StartsWith("0x"))
					uuid.Uuid = uuid.Uuid.Substring(2);
			return uuids;
		}

		public class
		Entry
		{
			public string Uuid { get; set; }
			public string Name { get; set; }

			public override string ToString() => Uuid + ": " + Name;
		}

		private class
		YamlFormat
		{
			public List<Entry> Uuids { get; set; }
		}
	}
}
