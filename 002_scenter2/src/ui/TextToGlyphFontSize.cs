using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace s_center2.ui
{
    /// <summary>
    /// Gives the font size of a glyph shown from a text (a button's Tag): the icon size when there
    /// is text; otherwise the size stays unset (the style also collapses the empty glyph).
    /// </summary>
    public class TextToGlyphFontSize : IValueConverter
    {
        private const double GlyphSize = 16.0;

        public object Convert(object value, Type targetType, object parameter, string language) =>
            string.IsNullOrEmpty(value as string) ? DependencyProperty.UnsetValue : GlyphSize;

        public object ConvertBack(object value, Type targetType, object parameter, string language)
            => throw new NotSupportedException();
    }
}
