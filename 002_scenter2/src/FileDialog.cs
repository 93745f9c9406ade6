using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Windows.Storage.Pickers;

namespace s_center2 {
    /// <summary>
    /// Shows the system's open and save dialogs over the given window. Endings look like ".yaml";
    /// "*" allows any file when opening. A cancelled dialog gives null.
    /// </summary>
    public class FileDialog : IFilePicker {
        private readonly Window window;

        public FileDialog(Window window) {
            this.window = window;
        }

        public async Task<string> Open(params string[] fileEndings) {
            var picker = new FileOpenPicker();
            WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(window));
            foreach (var ending in fileEndings)
                picker.FileTypeFilter.Add(ending);
            if (picker.FileTypeFilter.Count == 0)
                picker.FileTypeFilter.Add("*");
            var file = await picker.PickSingleFileAsync();
            return file?.Path;
        }

        public async Task<string> Save(string suggestedName = null, params string[] fileEndings) {
            var picker = new FileSavePicker();
            WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(window));
            // The save dialog takes no "*": the first real ending names the file type.
            var endings = fileEndings.Where(e => e != "*").ToList();
            if (endings.Count == 0)
                endings.Add(".txt");
            picker.FileTypeChoices.Add(endings[0], endings);
            if (suggestedName != null)
                picker.SuggestedFileName = suggestedName;
            var file = await picker.PickSaveFileAsync();
            return file?.Path;
        }
    }
}
