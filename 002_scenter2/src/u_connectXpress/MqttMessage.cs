/*
 * Holds one timestamped MQTT payload and builds a one-line preview of it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace s_center2.u_connectXpress
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	public class
		MqttMessage
	{
		private const int MaxSummaryLength = 80;

		public MqttMessage(long timestamp, IList<byte> data)
		{
			Timestamp = timestamp;
			Data = data;
		}

		public long Timestamp { get; }

		public IList<byte> Data { get; }

		public string
		Summary
		{
			get
			{
				#pragma warning disable CS8604 // Possible null reference argument.
				// Whitespace runs become single spaces, and text past 80 characters is cut with
				// ...: a 100-character payload shows 80 characters plus the dots, 83 in all.
				var text = Regex.Replace(Utf8.GetString(Data, false), "\\s+", " ");
				if (text.Length > MaxSummaryLength)
					text = text.Remove(MaxSummaryLength) + "...";
				return text;
			}
		}
	}
}
