/*
 * Widget content for a Locate device. Its two buttons ask the host's services to open the areas
 * and anchors widgets for the same Locate. The widget is offered only for Locate products and
 * opens at 700 by 660.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_Locate;

namespace s_center2.ui
{
    public sealed partial class LocateDescriptionWidget : UserControl, IWidgetContent
    {
        /// <summary>
        /// Null when the assigned product is not a Locate, because Product uses an as cast.
        /// </summary>
        private Locate locate;

        public LocateDescriptionWidget()
        {
            this.InitializeComponent();
        }

        public IProduct Product
        {
            get => locate;
            set => locate = value as Locate;
        }

        public IServiceCollection Services
        {
            get;
            set;
        }

        public Windows.Foundation.Size DefaultSize => new(700, 660);

        public string GetDescription()
        {
            return "uLocate";
        }

        public bool AvailableForProduct(IProduct product)
        {
            return product is Locate;
        }

        public void Dispose()
        {
            
        }

        private void AreasExecute_OnClick(object sender, RoutedEventArgs e)
        {
            OpenWidget("GetAreasControl");
        }

        private void AnchorsExecute_OnClick(object sender, RoutedEventArgs e)
        {
            OpenWidget("GetAnchorsControl");
        }

        private void OpenWidget(string content)
        {
            // Services must be set by the host before a button is clicked.
            Services.AddWidget(content, locate);
        }
    }
}
