/*
 * A ListView whose rows are DetailListViewItems. Each row's Content is its data item, so handlers
 * inside a row reach it with Root<DetailListViewItem>().Content, and each row gets
 * DetailItemTemplate as its DetailContentTemplate, which the row's template shows under the row.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui
{
    public sealed partial class DetailListView : ListView
    {
        public DetailListView()
        {
            this.InitializeComponent();
        }

        public DataTemplate DetailItemTemplate
        {
            get => (DataTemplate) GetValue(DetailItemTemplateProperty);
            set => SetValue(DetailItemTemplateProperty, value);
        }

        /// <summary>
        /// Handed to the rows as they are prepared, so a change reaches only rows built afterwards.
        /// </summary>
        public static DependencyProperty DetailItemTemplateProperty =
            DependencyProperty.Register(
                nameof(DetailItemTemplate),
                typeof(DataTemplate),
                typeof(DetailListView),
                new(default(DataTemplate)));

        protected override DependencyObject GetContainerForItemOverride() => new DetailListViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is DetailListViewItem;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is DetailListViewItem row) row.DetailContentTemplate = DetailItemTemplate;
        }
    }
}
