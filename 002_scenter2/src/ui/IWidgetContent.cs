using System;
using Windows.Foundation;

namespace s_center2.ui
{
    /// <summary>
    /// The content of a widget on the board. WidgetFactory finds implementers by this name, so each
    /// needs a public parameterless constructor.
    /// </summary>
    public interface IWidgetContent : IDisposable
    {
        IProduct Product { get; set; }
        IServiceCollection Services { get; set; }

        /// <summary>
        /// Size.Empty lets the widget size itself.
        /// </summary>
        Size DefaultSize { get; }

        string GetDescription();

        bool AvailableForProduct(IProduct product);
    }
}
