/*
 * One-way binding converter that is Collapsed for null or empty strings and Visible for non-empty
 * strings and for any other non-null value.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace s_center2.ui
{
    public class NullOrEmptyToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is string s && !string.IsNullOrEmpty(s)
                ? Visibility.Visible
                : value == null || value is string
                    ? Visibility.Collapsed
                    : Visibility.Visible;

        /// <summary>
        /// Only one-way bindings are supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
            => throw new NotSupportedException();
    }
}
