using System.Collections.Generic;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// One line of a module answer, "NAME:v1,v2,...", split at the first ':' and then at ','
    /// outside quotes. Values keep their quotes.
    /// </summary>
    public class ResponseLine
    {
        readonly List<AtValue> values = new List<AtValue>();
        readonly string text;

        /// <summary>
        /// A text without ':' is all name, so a bare "+UU..." keeps its name.
        /// </summary>
        public ResponseLine(string text) : this(Utf8.GetBytes(text), true) { }

        ResponseLine(IList<byte> raw, bool named)
        {
            text = Utf8.GetString(raw, false);
            var splitColon = ListSplitter.Split(raw, Colon, Quote);
            IList<byte> rest = raw;
            Name = "";
            if (splitColon.Count > 1)
            {
                Name = Utf8.GetString(splitColon[0], false);
                rest = new Slice<byte>(raw, splitColon[0].Count + 1, raw.Count - splitColon[0].Count - 1);
            }
            else if (named)
            {
                Name = text;
                return;
            }
            foreach (var value in ListSplitter.Split(rest, Comma, Quote))
                values.Add(AtValue.From(value, AtValue.ByteConversion.None));
        }

        /// <summary>
        /// A line without ':' has no name; its comma-separated parts are the values.
        /// </summary>
        public static ResponseLine From(IList<byte> raw) => new ResponseLine(raw, false);

        public string Name { get; }
        public IList<AtValue> Values => values.AsReadOnly();
        /// <summary>
        /// Out-of-range indexes return AtValue.Empty, as in AtCommand.
        /// </summary>
        public AtValue this[int i] => i >= 0 && i < values.Count ? values[i] : AtValue.Empty;

        static readonly byte[] Quote = new byte[] { (byte)'\"' };
        static readonly byte[] Comma = new byte[] { (byte)',' };
        static readonly byte[] Colon = new byte[] { (byte)':' };

        public override string ToString() => text;
    }
}
