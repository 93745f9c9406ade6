/*
 * Models one AT command as a name, a list of AtValue arguments and an optional binary payload, and
 * turns it into bytes or builds it from text. GetRaw writes the name, then '=' and the values
 * separated by commas, then, when a payload exists, a header byte, a two-byte length and the
 * payload. From works from text only: it splits at '=' and then at commas, passing the quote byte
 * to ListSplitter, and never attaches a payload. ToString renders the same bytes as Raw without
 * the payload.
 */
using System;
using System.Collections.Generic;

namespace s_center2.u_connectXpress
{
    public class AtCommand
    {
        readonly List<AtValue> values;
        readonly List<byte> additional;

        public AtCommand(string name, params AtValue[] atValues) : this(name, null, atValues) { }
        /// <summary>
        /// A null name becomes "". The values and payload are copied into this instance's own
        /// lists, so later changes to the caller's array or list do not alter the command.
        /// </summary>
        public AtCommand(string name, IList<byte> payload, params AtValue[] atValues)
        {
            Name = name ?? "";
            values = new List<AtValue>();
            foreach (var value in atValues)
                values.Add(value);
            additional = new List<byte>();
            if (payload != null)
                additional.AddRange(payload);
        }

        public string Name { get; }
        public bool Matches(string name) => Name.Equals(name, StringComparison.OrdinalIgnoreCase);
        public IList<AtValue> Values => values.AsReadOnly();
        /// <summary>
        /// Any exception from the list lookup, such as an index past the end, is caught, and
        /// AtValue.Empty is returned instead of throwing.
        /// </summary>
        public AtValue this[int i]
        {
            get
            {
                try 
                { 
                    return values[i];
                }
                catch
                {
                    return AtValue.Empty;
                }
            }
        }
        public IList<byte> Payload => additional.AsReadOnly();

        const byte BinaryHeader = 0x01;
        public IList<byte> Raw => GetRaw();
        /// <summary>
        /// The length goes high byte first. For example, a 300-byte payload is written as 0x01,
        /// 0x01, 0x2C and then the 300 bytes. With no values, the name is written alone and no '='
        /// is added.
        /// </summary>
        IList<byte> GetRaw(bool includePayload = true)
        {
            List<byte> result = new List<byte>();
            result.AddRange(Utf8.GetBytes(Name));
            if (values.Count > 0)
            {
                result.Add((byte)'=');
                result.AddRange(values[0].Raw);
            }
            for (int i = 1; i < values.Count; i++)
            {
                result.Add((byte)',');
                result.AddRange(values[i].Raw);
            }
            if (includePayload && (additional.Count > 0))
            {
                result.Add(BinaryHeader);
                result.Add((byte)(additional.Count >> 8));
                result.Add((byte)additional.Count);
                result.AddRange(additional);
            }
            return result.AsReadOnly();
        }

        static readonly byte[] Quote = new byte[] { (byte)'\"' };
        static readonly byte[] Comma = new byte[] { (byte)',' };
        static readonly byte[] Equal = new byte[] { (byte)'=' };

        /// <summary>
        /// Only the first two pieces of the '=' split are read: piece 0 is the name and piece 1
        /// holds the comma-separated values. Values are converted with ByteConversion.None.
        /// </summary>
        public static AtCommand From(string command)
        {
            var splitEquals = ListSplitter.Split(Utf8.GetBytes(command), Equal, Quote);
            string name = Utf8.GetString(splitEquals[0], false);
            var values = new List<AtValue>();
            if (splitEquals.Count > 1)
            {
                var splitCommas = ListSplitter.Split(splitEquals[1], Comma, Quote);
                foreach (var value in splitCommas)
                    values.Add(AtValue.From(value, AtValue.ByteConversion.None));
            }
            return new AtCommand(name, values.ToArray());
        }

        /// <summary>
        /// Passes false to GetRaw, so the binary payload never shows up in the text form.
        /// </summary>
        public override string ToString() => Utf8.GetString(GetRaw(false), false);
    }
}
