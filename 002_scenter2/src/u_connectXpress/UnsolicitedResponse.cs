/*
 * Wraps one ResponseLine that has been recognised as an unsolicited event, passing its name and
 * values through. From accepts a byte frame only if it starts and ends with the terminator byte
 * followed by the formatter byte. It parses the bytes between those markers and keeps the line
 * only when its name starts with "+UU" or "+UE". Every other input returns null.
 */
using System.Collections.Generic;


namespace s_center2.u_connectXpress
{
    public class UnsolicitedResponse
    {
        public UnsolicitedResponse(ResponseLine line)
        {
            ResponseLine = line;
        }


        public ResponseLine ResponseLine
        { get; }


        public string Name
        {
            get { return ResponseLine.Name; }
        }

        public AtValue this[int i]
        {
            get { return ResponseLine[i]; }
        }


        public override string ToString()
        {
            return $"\r\n{ResponseLine}\r\n";
        }


        public static UnsolicitedResponse From(IList<byte> bytes, byte commandTerminator, byte responseFormatter)
        {
            // A count above 4 leaves at least one byte between the two-byte markers at each end.
            if (bytes.Count > 4 &&
                bytes[0] == commandTerminator &&
                bytes[1] == responseFormatter &&
                bytes[bytes.Count - 2] == commandTerminator &&
                bytes[bytes.Count - 1] == responseFormatter)
            {
                ResponseLine line = ResponseLine.From(new Slice<byte>(bytes, 2, bytes.Count - 4));

                // A line that parsed with no name and a single value is rebuilt from that value's
                // text before its name is checked.
                if (string.IsNullOrEmpty(line.Name) && line.Values.Count == 1)
                {
                    line = new ResponseLine(line[0].ToString());
                }

                if (!line.Name.StartsWith("+UU") &&
                    !line.Name.StartsWith("+UE"))
                {
                    return null;
                }

                return new UnsolicitedResponse(line);
            }
            else
            {
                return null;
            }
        }
    }
}
