/*
 * Reads and writes plain text on the system clipboard through the static Clipboard class.
 */
using System.Windows;

namespace s_center2 {
    public class SystemClipboard : IClipBoard {
        public string Text {
            get => Clipboard.GetText();
            set => Clipboard.SetText(value);
        }
    }
}
