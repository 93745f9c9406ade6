using System;
using System.Collections.Generic;
using System.Linq;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// An immutable AT command parameter or AT response value.
    /// </summary>
    public sealed class AtValue : IEquatable<AtValue>
    {
        /// <summary>
        /// How to handle raw byte conversion.
        /// </summary>
        public enum ByteConversion
        {
            /// <summary>
            /// No raw byte conversion. Raw byte values are copied.
            /// </summary>
            None,
            /// <summary>
            /// Convert bytes into a hex string.
            /// </summary>
            Hex
        }

        /// <summary>
        /// The ASCII codes for the upper case hex digits, indexed by nibble value.
        /// </summary>
        private static readonly byte[] HexLookup = new byte[]
        {
            0x30, 0x31, 0x32, 0x33,
            0x34, 0x35, 0x36, 0x37,
            0x38, 0x39, 0x41, 0x42,
            0x43, 0x44, 0x45, 0x46,
        };

        /// <summary>
        /// Never exposed mutably, because Raw wraps this list in a read-only view, so the value
        /// stays immutable.
        /// </summary>
        private readonly List<byte> value;

        private AtValue(List<byte> raw)
        {
            value = raw;
        }

        /// <summary>
        /// Gets an empty AT value.
        /// </summary>
        public static AtValue Empty { get; } = new(new List<byte>());

        /// <summary>
        /// Creates an AT value from the given raw bytes.
        /// </summary>
        /// <param name="raw">The raw bytes.</param>
        /// <param name="conversion">How to handle raw byte conversion.</param>
        /// <returns>An AT value.</returns>
        public static AtValue From(IEnumerable<byte> raw,
            ByteConversion conversion = ByteConversion.None)
        {
            // Null or known-empty input returns the shared Empty instance. A lazy empty sequence
            // is caught later by the count check.
            if (raw == null || (raw is ICollection<byte> c && c.Count == 0))
            {
                return Empty;
            }

            var bytes = conversion switch
            {
                // convert the raw bytes into a hex string
                ByteConversion.Hex => ConvertToHex(raw),
                // for no conversion, just copy the values
                _ => new List<byte>(raw),
            };

            if (bytes.Count == 0)
            {
                return Empty;
            }

            return new AtValue(bytes);
        }

        /// <summary>
        /// Converts the raw bytes into a hex string.
        /// </summary>
        /// <param name="raw">The raw bytes.</param>
        /// <returns>The hex value bytes as a string.</returns>
        private static List<byte> ConvertToHex(IEnumerable<byte> raw)
        {
            var bytes = new List<byte>();
            foreach (var b in raw)
            {
                // Each byte becomes two ASCII hex digits, high nibble first, so 0x3C gives "3C".
                bytes.Add(HexLookup[(b >> 4) & 0xF]);
                bytes.Add(HexLookup[b & 0xF]);
            }

            return bytes;
        }

        /// <summary>
        /// Creates an AT value from the given string.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <returns>An AT value.</returns>
        public static AtValue From(string value)
        {
            return From(Utf8.GetBytes(value));
        }

        /// <summary>
        /// Creates an AT value from the given integer.
        /// </summary>
        /// <param name="i">The integer.</param>
        /// <returns>An AT value.</returns>
        public static AtValue From(int i)
        {
            return From($"{i}");
        }

        /// <summary>
        /// Creates an AT hex value from the given flags.
        /// </summary>
        /// <param name="flags">The flags to encode.</param>
        /// <returns>An AT value.</returns>
        public static AtValue From(IEnumerable<bool> flags)
        {
            var bytes = FlagsToBytes(flags);
            return From(bytes, ByteConversion.Hex);
        }

        /// <summary>
        /// Converts the given flags to bytes.
        /// </summary>
        /// <param name="flags">The flags.</param>
        /// <returns>The bytes.</returns>
        private static List<byte> FlagsToBytes(IEnumerable<bool> flags)
        {
            // A copy, so the padding below leaves the caller's own list as it was.
            var values = new List<bool>(flags);

            // we pad the bit array if needed
            var padding = values.Count % 8;
            var size = padding == 0 ? 0 : 8 - padding;
            for (var i = 0; i < size; i++)
            {
                values.Add(false);
            }

            // then move the bits into each a byte
            var bytes = new List<byte>();
            // Flags are read from the end, so the last byte's worth of flags becomes the first
            // byte. Inside each byte, higher flag indexes land in higher bits, and flag 0 ends up
            // as bit 0 of the last byte.
            for (var i = values.Count - 1; i >= 0; i -= 8)
            {
                var b = 0;
                for (var j = 0; j < 8; j++)
                {
                    // Shifts left and adds the next flag, so the flag at i lands in bit 7 and the
                    // flag at i-7 lands in bit 0.
                    b = (b << 1) + (values[i - j] ? 1 : 0);
                }
                bytes.Add((byte)b);
            }
            return bytes;
        }

        /// <summary>
        /// Gets the raw bytes.
        /// </summary>
        public IList<byte> Raw => value.AsReadOnly();

        /// <summary>
        /// Converts the raw value to raw bytes.
        /// </summary>
        /// <returns>The raw bytes.</returns>
        public List<byte> ToBytes()
        {
            // something is wrong if there is an uneven number of input bytes
            if (Raw.Count % 2 != 0)
            {
                return new List<byte>(Raw);
            }
            var bytes = new List<byte>();
            for (var i = 1; i < Raw.Count; i += 2)
            {
                var high = ConvertFromHex(Raw[i - 1]);
                var low = ConvertFromHex(Raw[i]);
                // if the values don't contain hex bytes, bail out
                if (high == -1 || low == -1)
                {
                    return new List<byte>(Raw);
                }
                bytes.Add((byte)((high << 4) | low));
            }

            return bytes;
        }

        /// <summary>
        /// Converts from hex.
        /// </summary>
        /// <param name="value">The byte to convert.</param>
        /// <returns>A nibble (a half byte).</returns>
        private static int ConvertFromHex(byte value) => value switch
        {
            >= 0x30 and <= 0x39 => value - 0x30,
            >= 0x41 and <= 0x46 => value - 0x41 + 0xA,
            >= 0x61 and <= 0x66 => value - 0x61 + 0xA,
            _ => -1,
        };

        public override string ToString() => Utf8.GetString(value.ToArray());

        /// <summary>
        /// A string representation of the value that is unquoted.
        /// 
        /// <para>AT commands and responses may receive quoted values, e.g. "OK".
        /// To easily access this value unquoted we wrap this functionality here,
        /// e.g. OK.</para>
        /// </summary>
        /// <returns>An unquoted string.</returns>
        public string ToUnquotedString()
        {
            var text = ToString();
            // if the string is surrounded by quotes, remove them
            if (text.StartsWith('"') && text.EndsWith('"') && text.Length > 1)
            {
                text = text[1..^1];
            }

            return text;
        }

        /// <summary>
        /// Converts the value into an integer.
        /// </summary>
        /// <param name="otherwise">
        /// What to return if the value doesn't represent a valid integer.
        /// </param> 
        /// <returns>An integer number.</returns>
        public int ToInt(int otherwise = 0)
        {
            try
            {
                // Any parse failure, including overflow, returns the fallback value.
                return int.Parse(ToUnquotedString());
            }
            catch
            {
                return otherwise;
            }
        }

        /// <summary>
        /// Converts the value into a bit array.
        /// </summary>
        /// <returns>The extracted flags.</returns>
        public List<bool> ToFlags()
        {
            return BytesToFlags(ToBytes());
        }

        /// <summary>
        /// Converts the bytes into a list of bits.
        /// </summary>
        /// <param name="bytes">The list of bytes.</param>
        /// <returns>The bits.</returns>
        private static List<bool> BytesToFlags(List<byte> bytes)
        {
            var flags = new List<bool>();
            for (var i = bytes.Count - 1; i >= 0; i--)
            {
                var b = bytes[i];
                flags.Add((b & (1 << 0)) != 0);
                flags.Add((b & (1 << 1)) != 0);
                flags.Add((b & (1 << 2)) != 0);
                flags.Add((b & (1 << 3)) != 0);
                flags.Add((b & (1 << 4)) != 0);
                flags.Add((b & (1 << 5)) != 0);
                flags.Add((b & (1 << 6)) != 0);
                flags.Add((b & (1 << 7)) != 0);
            }

            return flags;
        }

        public override bool Equals(object obj) => Equals(obj as AtValue);

        /// <summary>
        /// Hashes the UTF-8 text, so values that compare equal byte for byte always hash the same.
        /// </summary>
        public override int GetHashCode() => ToString().GetHashCode();

        public bool Equals(AtValue other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (value.Count != other.value.Count)
            {
                return false;
            }
            for (var i = 0; i < value.Count; i++)
            {
                if (value[i] != other.value[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
