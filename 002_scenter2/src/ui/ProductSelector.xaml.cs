/*
 * Shows one button per product in Panel, shows only the buttons of Device or Locate products whose
 * state is Open, and keeps SelectedProduct pointing at an open product where it can, raising
 * PropertyChanged whenever it changes. SetProductList fills the control and must be called before
 * anything appears. It also moves the state-change handlers from the old products to the new ones.
 * State changes arrive through those handlers, are queued onto the UI thread, and then
 * CheckSelected updates Expander, the selection and the button for that product. productList and
 * Panel.Children are kept in the same order, and the code relies on that match by index.
 */
#nullable enable

using System.Collections.Generic;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using s_center2.u_connectXpress;
using s_center2.u_Locate;

namespace s_center2.ui;

public sealed partial class ProductSelector : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// Defaults to null, which leaves the buttons with their default style; it is read only while
    /// SetProductList builds buttons, so changing it later does not restyle existing ones.
    /// </summary>
    public static DependencyProperty ButtonStyleProperty = DependencyProperty.Register(nameof(ButtonStyle), typeof(Style), typeof(ProductSelector), new PropertyMetadata(null));

    public Style? ButtonStyle
    {
        get => (Style?)GetValue(ButtonStyleProperty);
        set => SetValue(ButtonStyleProperty, value);
    }

    /// <summary>
    /// Changed only through SelectProduct, so every change raises PropertyChanged.
    /// </summary>
    public IProduct? SelectedProduct { get; private set; }

    /// <summary>
    /// Entry n is the product for Panel.Children[n]; CheckSelected finds a product's button by this
    /// index.
    /// </summary>
    private readonly List<IProduct> productList;

    public ProductSelector()
    {
        InitializeComponent();
        productList = new List<IProduct>();
    }

    /// <summary>
    /// A null argument clears everything and selects null; otherwise the current selection is kept
    /// if it appears in the new list, else the first open product is chosen, else null.
    /// </summary>
    public void SetProductList(IEnumerable<IProduct>? products)
    {
        // Remove all of the listeners we added
        foreach (IProduct product in productList)
        {
            Device? device = product as Device;
            if (device != null)
            {
                device.StateChange -= Device_OnStateChange;
            }
            else
            {
                Locate? locate = product as Locate;
                if (locate != null)
                {
                    locate.StateChange -= Locate_OnStateChange;
                }
            }
        }

        // Both collections are cleared together so their indices stay aligned.
        productList.Clear();
        Panel.Children.Clear();
        Expander.Visibility = Visibility.Collapsed;

        if (products == null)
        {
            SelectProduct(null);
            return;
        }

        IProduct? selected = null;
        foreach (IProduct product in products)
        {
            bool visible = false;
            Device? device = product as Device;
            if (device != null)
            {
                device.StateChange += Device_OnStateChange;
                visible = device.State() == Device.States.Open;
            }
            else
            {
                Locate? locate = product as Locate;
                if (locate != null)
                {
                    locate.StateChange += Locate_OnStateChange;
                    visible = locate.State() == Locate.States.Open;
                }
            }

            Button productButton = new Button();
            productButton.Tag = "\uE721";
            // The lambda captures this iteration's product, so each button selects its own
            // product.
            productButton.Click += (_, _) => SelectProduct(product);
            productButton.Content = product.ToString();
            productButton.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            if (ButtonStyle != null)
            {
                productButton.Style = ButtonStyle;
            }

            // The current selection wins even if it is not open. For example, with SelectedProduct
            // B closed and the list A (open), B, the candidate first becomes A, then B.
            if (product == SelectedProduct)
            {
                selected = product;
            }
            else
            {
                if (selected == null && visible)
                {
                    selected = product;
                }
            }

            productList.Add(product);

            Panel.Children.Add(productButton);
        }

        SetVisibility();

        SelectProduct(selected);
    }

    /// <summary>
    /// Only a Device or Locate in the Open state counts, so a list with no such product keeps
    /// Expander collapsed.
    /// </summary>
    private void SetVisibility()
    {
        int visCount = 0;

        foreach (IProduct product in productList)
        {
            if (!(product is Device device && device.State() == Device.States.Open) &&
                !(product is Locate locate && locate.State() == Locate.States.Open))
            {
                continue;
            }

            visCount++;
        }

        Expander.Visibility = visCount > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private void SelectProduct(IProduct? product)
    {
        // Skipping an unchanged selection avoids a redundant PropertyChanged.
        if (product == SelectedProduct) return;
        SelectedProduct = product;
        OnPropertyChanged(nameof(SelectedProduct));
    }

    private void Locate_OnStateChange(Locate locate, Locate.States state)
    {
        // State changes are marshalled to the UI thread before touching the panel.
        DispatcherQueue.TryEnqueue(() => { CheckSelected(locate, locate.State() == Locate.States.Open); });
    }

    private void Device_OnStateChange(Device device, Device.States state)
    {
        DispatcherQueue.TryEnqueue(() => { CheckSelected(device, device.State() == Device.States.Open); });
    }

    /// <summary>
    /// Nothing selected and check now open means check is selected. If the selected product closed,
    /// the first open product in list order is selected, or null if there is none. Any other case
    /// leaves the selection alone.
    /// </summary>
    private void CheckSelected(IProduct check, bool visible)
    {
        SetVisibility();

        if (SelectedProduct == null && visible)
        {
            SelectProduct(check);
        }
        else if (SelectedProduct == check && !visible)
        {
            foreach (IProduct product in productList)
            {
                if (!(product is Device device && device.State() == Device.States.Open) &&
                    !(product is Locate locate && locate.State() == Locate.States.Open))
                {
                    continue;
                }

                SelectProduct(product);
                return;
            }

            SelectProduct(null);
        }

        // Every entry is checked, so a product listed twice has both buttons updated; a product no
        // longer in the list matches nothing.
        for (int n = 0; n < productList.Count; n++)
        {
            if (productList[n] == check)
            {
                Panel.Children[n].Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// With no argument, CallerMemberName supplies the calling member's name.
    /// </summary>
    private void OnPropertyChanged([CallerMemberName] string? propertyName = default!)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
