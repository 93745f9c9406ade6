/*
 * Inverse mapping: true gives Collapsed and anything else, including null, gives Visible;
 * converting back, only Collapsed gives true.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace s_center2.ui;

public class BooleanToVisibilityReverseConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        return value is true ? Visibility.Collapsed : Visibility.Visible;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        return value is Visibility visibility && visibility == Visibility.Collapsed;
    }
}
