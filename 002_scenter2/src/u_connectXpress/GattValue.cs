/*
 * Abstract base for GATT entries that carry a string value, a bounded maximum length, and read and
 * write security, all raising property changes. FormattedValue is a view over Value, and setting
 * it to a different value also calls the subclass hook OnFormattedSet.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	public abstract class
		GattValue : GattEntry
	{
		private string value;
		private int maxLength;
		private GattEncryption readSecurity;
		private GattEncryption writeSecurity;

		protected abstract int MaximumLength { get; }

		protected abstract void OnFormattedSet();

		protected
		GattValue()
		{
			value = "00";
		}

		public GattEncryption
		ReadSecurity
		{
			get => readSecurity;
			set => Ref.Set(ref readSecurity, value, OnPropertyChanged);
		}

		public GattEncryption
		WriteSecurity
		{
			get => writeSecurity;
			set => Ref.Set(ref writeSecurity, value, OnPropertyChanged);
		}

		public string
		Value
		{
			get => value;
			set
			{
				// Null or empty input is stored as 00, the constructor's default. FormattedValue
				// is announced alongside Value only when Ref.Set reports a change.
				if (Ref.Set(ref this.value, string.IsNullOrEmpty(value) ? "00" : value, OnPropertyChanged))
					OnPropertyChanged(nameof(FormattedValue));
			}
		}

		public int
		MaxLength
		{
			get => maxLength;
			// Clamped to the subclass bound: with MaximumLength 512, setting 600 stores 512 and -1
			// stores 0.
			set => Ref.Set(ref maxLength, Math.Clamp(value, 0, MaximumLength), OnPropertyChanged);
		}

		[JsonIgnore]
		public string
		FormattedValue
		{
			get => ToFormatted(Value);
			set
			{
				var raw = ToRaw(value);
				if (raw == Value) return;

				Value = raw;
				OnFormattedSet();
			}
		}

		private static string ToFormatted(string raw)
		{
			return raw;
		}

		private static string ToRaw(string formatted)
		{
			return formatted;
		}
	}
}
