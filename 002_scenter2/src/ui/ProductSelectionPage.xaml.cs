/*
 * Shown on an empty workspace: the choice of the first product's kind, the same two kinds
 * AddProductPage offers.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui
{
    public sealed partial class ProductSelectionPage : UserControl
    {
        public enum ProductSelection
        {
            SerialEvk,
            Locate
        }

        public ProductSelectionPage()
        {
            InitializeComponent();
        }

        public event Action<ProductSelection> ProductSelected;

        private void ButtonSerialEvk_OnClick(object sender, RoutedEventArgs e)
        {
            ProductSelected?.Invoke(ProductSelection.SerialEvk);
        }

        private void ButtonLocate_OnClick(object sender, RoutedEventArgs e)
        {
            ProductSelected?.Invoke(ProductSelection.Locate);
        }
    }
}
