/*
 * A TextWriter that forwards text written through its string Write and WriteLine overloads to
 * WriteEvent subscribers. A flag tells whether a line ended.
 */
using System.IO;
using System.Text;

namespace s_center2.u_connectXpress
{
    public class EventWriter : TextWriter
    {
        public override Encoding Encoding => Utf8.Lax;

        public WriteEventHandler WriteEvent;

        public override void Write(string value) => OnWrite(value, false);

        public override void WriteLine(string value) => OnWrite(value, true);

        protected void OnWrite(string text, bool newLine)
        {
            // Nothing is buffered; text written with no subscriber is dropped.
            WriteEvent?.Invoke(this, text, newLine);
        }

        public delegate void WriteEventHandler(EventWriter writer, string text, bool newLine);

    }
}
