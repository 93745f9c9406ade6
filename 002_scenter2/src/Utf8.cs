/*
 * Converts between strings and UTF-8 bytes with no byte-order mark. Non-empty strings are encoded
 * strictly, which throws on invalid text. Decoding replaces bad bytes by default and throws on
 * them only when strict is requested.
 */
using System.Collections.Generic;
using System.Text;

namespace s_center2 {
    /// <summary>
    /// Convenience conversion from/to actual UTF8
    /// </summary>
    public static class Utf8 {
        public static readonly UTF8Encoding Strict = new UTF8Encoding(false, true);
        public static readonly UTF8Encoding Lax = new UTF8Encoding(false, false);

        public static IList<byte> GetBytes(string str) {
            return string.IsNullOrEmpty(str) ? System.Array.Empty<byte>() : Strict.GetBytes(str);
        }

        public static string GetString(IList<byte> bytes, bool strict = false) {
            if (bytes == null)
                return string.Empty;
            return !strict ? Lax.GetString(ListToBytes(bytes)) : Strict.GetString(ListToBytes(bytes));
        }

        private static byte[] ListToBytes(IList<byte> bytes) {
            // A byte array is passed through as is, and any other list is copied first.
            return bytes is byte[] b ? b : new List<byte>(bytes).ToArray();
        }
    }
}
