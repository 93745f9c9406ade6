using System.Collections.Generic;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// The answer to one command: the information lines received before its final result code,
    /// and how it ended.
    /// </summary>
    public class AtResponse
    {
        readonly List<ResponseLine> lines;

        /// <summary>
        /// An answer without information text still gets one empty line, so response[0] is safe.
        /// </summary>
        public AtResponse(AtStatus status, string statusString, IList<ResponseLine> responseLines)
        {
            Status = status;
            StatusString = statusString;
            lines = new List<ResponseLine>(responseLines);
            if (lines.Count == 0)
                lines.Add(new ResponseLine(""));
        }

        public AtStatus Status { get; }
        /// <summary>
        /// The final result text as received ("OK", "ERROR"), or "TIMEOUT".
        /// </summary>
        public string StatusString { get; }
        public IList<ResponseLine> Lines => lines.AsReadOnly();
        public ResponseLine this[int i] => i >= 0 && i < lines.Count ? lines[i] : new ResponseLine("");
    }
}
