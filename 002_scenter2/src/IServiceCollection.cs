using System.Threading.Tasks;
using s_center2.u_connectXpress;
using s_center2.ui;

namespace s_center2
{
    /// <summary>
    /// The services the main window hands to its pages and widgets.
    /// </summary>
    public interface IServiceCollection
    {
        IFilePicker FilePicker { get; }
        IFileService FileService { get; }
        IWebService WebService { get; }
        IBrowser Browser { get; }
        IClipBoard ClipBoard { get; }

        Task<AtManual> GetManualFor(Device device);

        /// <summary>
        /// Adds a widget of the given type for the product to the board; null when the type is unknown.
        /// </summary>
        WidgetControl? AddWidget(string type, IProduct product, WidgetControl? template = null);
    }
}
