/*
 * A ListViewItem subclass that looks up a default style keyed to its own type and adds a
 * DetailContentTemplate dependency property, null by default.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui
{
    public class DetailListViewItem : ListViewItem
    {
        public DetailListViewItem()
        {
            // Without this key the item would pick up the plain ListViewItem style instead of one
            // for this type.
            DefaultStyleKey = typeof(DetailListViewItem); 
        }
        
        public DataTemplate DetailContentTemplate 
        {
            get => (DataTemplate) GetValue(DetailContentTemplateProperty);
            set => SetValue(DetailContentTemplateProperty, value);
        }

        public static DependencyProperty DetailContentTemplateProperty =
            DependencyProperty.Register(
                nameof(DetailContentTemplate), 
                typeof(DataTemplate), 
                typeof(DetailListViewItem),
                new(default(DataTemplate)));
    }
}
