/*
 * The description panel of a product widget: a header and text about the product, its picture
 * (whose look comes from the ProductImage style) and a navigation area of up to six entries, each
 * with a header, a text and a button. Button n raises ClickButtonn. A NavigationnVisibility of
 * "Collapsed" hides entry n.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace s_center2.ui
{
    public sealed partial class ProductDescriptionControl : UserControl
    {
        public ProductDescriptionControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A plain property, not a dependency property: setting it raises no change notification,
        /// so anything reading it must do so after it has been set.
        /// </summary>
        public IProduct Product { get; set; }

        /// <summary>
        /// Holds a whole Style rather than an image source, so the picture's look can be swapped as
        /// one unit.
        /// </summary>
        public Style ProductImage { get => (Style)GetValue(ProductImageProperty); set => SetValue(ProductImageProperty, value); }
        /// <summary>
        /// Owned by this control with a null default, so the picture has no style of its own until
        /// one is set.
        /// </summary>
        public static readonly DependencyProperty ProductImageProperty = DependencyProperty.Register(
            nameof(ProductImage), typeof(Style), typeof(ProductDescriptionControl), new PropertyMetadata(null));

        public string DescriptionHeader { get => (string)GetValue(DescriptionHeaderProperty); set => SetValue(DescriptionHeaderProperty, value); }
        /// <summary>
        /// Registered through Text, so its default is the empty string rather than null, like every
        /// other text property here.
        /// </summary>
        public static readonly DependencyProperty DescriptionHeaderProperty = Text(nameof(DescriptionHeader), "");
        public string DescriptionText { get => (string)GetValue(DescriptionTextProperty); set => SetValue(DescriptionTextProperty, value); }
        public static readonly DependencyProperty DescriptionTextProperty = Text(nameof(DescriptionText), "");
        /// <summary>
        /// Heading of the navigation area as a whole, separate from the per-entry headers that
        /// follow.
        /// </summary>
        public string NavigationAreaHeader { get => (string)GetValue(NavigationAreaHeaderProperty); set => SetValue(NavigationAreaHeaderProperty, value); }
        public static readonly DependencyProperty NavigationAreaHeaderProperty = Text(nameof(NavigationAreaHeader), "");
        /// <summary>
        /// Kept as a string, not a Visibility, with default "Visible". ToVisibility turns it into a
        /// Visibility, so only the exact text "Collapsed" hides entry 1.
        /// </summary>
        public string Navigation1Visibility { get => (string)GetValue(Navigation1VisibilityProperty); set => SetValue(Navigation1VisibilityProperty, value); }
        public static readonly DependencyProperty Navigation1VisibilityProperty = Text(nameof(Navigation1Visibility), "Visible");
        public string Navigation1Header { get => (string)GetValue(Navigation1HeaderProperty); set => SetValue(Navigation1HeaderProperty, value); }
        public static readonly DependencyProperty Navigation1HeaderProperty = Text(nameof(Navigation1Header), "");
        public string Navigation1Text { get => (string)GetValue(Navigation1TextProperty); set => SetValue(Navigation1TextProperty, value); }
        public static readonly DependencyProperty Navigation1TextProperty = Text(nameof(Navigation1Text), "");
        public string NavigationButton1Content { get => (string)GetValue(NavigationButton1ContentProperty); set => SetValue(NavigationButton1ContentProperty, value); }
        public static readonly DependencyProperty NavigationButton1ContentProperty = Text(nameof(NavigationButton1Content), "");
        /// <summary>
        /// Entries 2 to 6 repeat entry 1's four properties with the same defaults: visibility
        /// "Visible" and the other three empty.
        /// </summary>
        public string Navigation2Visibility { get => (string)GetValue(Navigation2VisibilityProperty); set => SetValue(Navigation2VisibilityProperty, value); }
        public static readonly DependencyProperty Navigation2VisibilityProperty = Text(nameof(Navigation2Visibility), "Visible");
        public string Navigation2Header { get => (string)GetValue(Navigation2HeaderProperty); set => SetValue(Navigation2HeaderProperty, value); }
        public static readonly DependencyProperty Navigation2HeaderProperty = Text(nameof(Navigation2Header), "");
        public string Navigation2Text { get => (string)GetValue(Navigation2TextProperty); set => SetValue(Navigation2TextProperty, value); }
        public static readonly DependencyProperty Navigation2TextProperty = Text(nameof(Navigation2Text), "");
        public string NavigationButton2Content { get => (string)GetValue(NavigationButton2ContentProperty); set => SetValue(NavigationButton2ContentProperty, value); }
        public static readonly DependencyProperty NavigationButton2ContentProperty = Text(nameof(NavigationButton2Content), "");
        public string Navigation3Visibility { get => (string)GetValue(Navigation3VisibilityProperty); set => SetValue(Navigation3VisibilityProperty, value); }
        public static readonly DependencyProperty Navigation3VisibilityProperty = Text(nameof(Navigation3Visibility), "Visible");
        public string Navigation3Header { get => (string)GetValue(Navigation3HeaderProperty); set => SetValue(Navigation3HeaderProperty, value); }
        public static readonly DependencyProperty Navigation3HeaderProperty = Text(nameof(Navigation3Header), "");
        public string Navigation3Text { get => (string)GetValue(Navigation3TextProperty); set => SetValue(Navigation3TextProperty, value); }
        public static readonly DependencyProperty Navigation3TextProperty = Text(nameof(Navigation3Text), "");
        public string NavigationButton3Content { get => (string)GetValue(NavigationButton3ContentProperty); set => SetValue(NavigationButton3ContentProperty, value); }
        public static readonly DependencyProperty NavigationButton3ContentProperty = Text(nameof(NavigationButton3Content), "");
        public string Navigation4Visibility { get => (string)GetValue(Navigation4VisibilityProperty); set => SetValue(Navigation4VisibilityProperty, value); }
        public static readonly DependencyProperty Navigation4VisibilityProperty = Text(nameof(Navigation4Visibility), "Visible");
        public string Navigation4Header { get => (string)GetValue(Navigation4HeaderProperty); set => SetValue(Navigation4HeaderProperty, value); }
        public static readonly DependencyProperty Navigation4HeaderProperty = Text(nameof(Navigation4Header), "");
        public string Navigation4Text { get => (string)GetValue(Navigation4TextProperty); set => SetValue(Navigation4TextProperty, value); }
        public static readonly DependencyProperty Navigation4TextProperty = Text(nameof(Navigation4Text), "");
        public string NavigationButton4Content { get => (string)GetValue(NavigationButton4ContentProperty); set => SetValue(NavigationButton4ContentProperty, value); }
        public static readonly DependencyProperty NavigationButton4ContentProperty = Text(nameof(NavigationButton4Content), "");
        public string Navigation5Visibility { get => (string)GetValue(Navigation5VisibilityProperty); set => SetValue(Navigation5VisibilityProperty, value); }
        public static readonly DependencyProperty Navigation5VisibilityProperty = Text(nameof(Navigation5Visibility), "Visible");
        public string Navigation5Header { get => (string)GetValue(Navigation5HeaderProperty); set => SetValue(Navigation5HeaderProperty, value); }
        public static readonly DependencyProperty Navigation5HeaderProperty = Text(nameof(Navigation5Header), "");
        public string Navigation5Text { get => (string)GetValue(Navigation5TextProperty); set => SetValue(Navigation5TextProperty, value); }
        public static readonly DependencyProperty Navigation5TextProperty = Text(nameof(Navigation5Text), "");
        public string NavigationButton5Content { get => (string)GetValue(NavigationButton5ContentProperty); set => SetValue(NavigationButton5ContentProperty, value); }
        public static readonly DependencyProperty NavigationButton5ContentProperty = Text(nameof(NavigationButton5Content), "");
        /// <summary>
        /// Entry 6 is the last one. NavigationButton_OnClick has no case past tag "6", so a further
        /// entry would need its own event and case as well as these properties.
        /// </summary>
        public string Navigation6Visibility { get => (string)GetValue(Navigation6VisibilityProperty); set => SetValue(Navigation6VisibilityProperty, value); }
        public static readonly DependencyProperty Navigation6VisibilityProperty = Text(nameof(Navigation6Visibility), "Visible");
        public string Navigation6Header { get => (string)GetValue(Navigation6HeaderProperty); set => SetValue(Navigation6HeaderProperty, value); }
        public static readonly DependencyProperty Navigation6HeaderProperty = Text(nameof(Navigation6Header), "");
        public string Navigation6Text { get => (string)GetValue(Navigation6TextProperty); set => SetValue(Navigation6TextProperty, value); }
        public static readonly DependencyProperty Navigation6TextProperty = Text(nameof(Navigation6Text), "");
        public string NavigationButton6Content { get => (string)GetValue(NavigationButton6ContentProperty); set => SetValue(NavigationButton6ContentProperty, value); }
        public static readonly DependencyProperty NavigationButton6ContentProperty = Text(nameof(NavigationButton6Content), "");

        /// <summary>
        /// Registers a string dependency property owned by this control under the given name, with
        /// value as its default. Every Header, Text, ButtonContent and Visibility field above is
        /// created through this one call, so they differ only in name and default.
        /// </summary>
        private static DependencyProperty Text(string name, string value) => DependencyProperty.Register(
            name, typeof(string), typeof(ProductDescriptionControl), new PropertyMetadata(value));

        /// <summary>
        /// One event per navigation button. NavigationButton_OnClick chooses which one to raise
        /// from the clicked button's Tag.
        /// </summary>
        public event RoutedEventHandler ClickButton1;
        public event RoutedEventHandler ClickButton2;
        public event RoutedEventHandler ClickButton3;
        public event RoutedEventHandler ClickButton4;
        public event RoutedEventHandler ClickButton5;
        public event RoutedEventHandler ClickButton6;

        /// <summary>
        /// The comparison is exact and case-sensitive: "Collapsed" gives Collapsed, while
        /// "collapsed", "Hidden", "" or null all give Visible. A mistyped value therefore leaves
        /// the entry shown rather than hiding it.
        /// </summary>
        private Visibility ToVisibility(string visibility) =>
            visibility == nameof(Visibility.Collapsed) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Shared click handler for the six buttons. The sender's Tag, read as a string, selects
        /// the event, which is raised with this control as sender and the original event arguments
        /// passed through.
        /// </summary>
        private void NavigationButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A sender that is not a Button, or a Tag that is not a string, gives null and matches
            // no case, as does any tag outside "1" to "6"; in those cases no event is raised.
            switch ((sender as Button)?.Tag as string)
            {
                // For example, a button with Tag "3" raises ClickButton3. An event with no
                // subscribers is skipped by the null-conditional call, so clicking an unhandled
                // button does nothing.
                case "1": ClickButton1?.Invoke(this, e); break;
                case "2": ClickButton2?.Invoke(this, e); break;
                case "3": ClickButton3?.Invoke(this, e); break;
                case "4": ClickButton4?.Invoke(this, e); break;
                case "5": ClickButton5?.Invoke(this, e); break;
                case "6": ClickButton6?.Invoke(this, e); break;
            }
        }
    }
}
