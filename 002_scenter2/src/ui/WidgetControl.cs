/*
 * A templated content control that hosts one widget's content with a title, a close request and an
 * optional menu button. Its pointer overrides forward presses, moves and releases to the parent
 * element when that parent implements IWidgetListener, which is how WidgetPanel drives dragging
 * and resizing. X and Y hold the requested position, which the parent reads when placing the
 * widget. The close and menu buttons are wired in OnApplyTemplate, so they respond only after a
 * template has been applied.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;

namespace s_center2.ui
{
    public class WidgetControl : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(WidgetControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ResizeMarginProperty = DependencyProperty.Register("ResizeMargin", typeof(double), typeof(WidgetControl), new PropertyMetadata(0.0));

        public WidgetControl()
        {
            DefaultStyleKey = typeof(WidgetControl);
            // These minimums are the floor that WidgetPanel's resizing and edge fitting never
            // shrink the widget below.
            MinHeight = 32;
            MinWidth = 32;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            // Null is stored as an empty string, so Title never reads back null.
            set => SetValue(TitleProperty, value ?? string.Empty);
        }

        public double ResizeMargin
        {
            get => (double)GetValue(ResizeMarginProperty);
            set => SetValue(ResizeMarginProperty, value);
        }
        public double X { get; set; } = 0;
        public double Y { get; set; } = 0;

        public event EventHandler Closing;

        public void Close()
        {
            // This only raises the event; removing the widget is left to whoever handles Closing.
            Closing?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            base.OnPointerPressed(e);
            OnListener(listener => listener.WidgetPointerPressed(this, e));
        }

        protected override void OnPointerReleased(PointerRoutedEventArgs e)
        {
            base.OnPointerReleased(e);
            OnListener(listener => listener.WidgetPointerReleased(this, e));
        }

        protected override void OnPointerMoved(PointerRoutedEventArgs e)
        {
            base.OnPointerMoved(e);
            OnListener(listener => listener.WidgetPointerMoved(this, e));
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var size = base.MeasureOverride(availableSize);
            // An unset Width or Height reads as NaN. Both are then pinned to the measured size so
            // the panel's resize code, which adds deltas to Width and Height, works on real
            // numbers.
            if (double.IsNaN(Height) || double.IsNaN(Width))
            {
                Height = size.Height;
                Width = size.Width;
            }
            return size;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            
            var closeButton = this.Find<Button>(f => f.Name == "CloseButton");
            if (closeButton != null)
            {
                closeButton.Click += (_, _) => { Close(); };
            }

            #nullable enable
            var menuButton = this.Find<Button>(f => f.Name == "MenuButton");
            var contextFlyout = (Content as UIElement)?.ContextFlyout;
            // The menu button is made visible and wired only when the content already has a
            // context flyout at template time.
            if (menuButton != null && contextFlyout != null)
            {
                menuButton.Visibility = Visibility.Visible;
                menuButton.Click += OpenContentContext;
            }
            #nullable restore
        }

        private static readonly FlyoutShowOptions ShowOptions = new()
        {
            Placement = FlyoutPlacementMode.BottomEdgeAlignedRight
        };
        private void OpenContentContext(object sender, RoutedEventArgs e)
        {
            // These conditions are checked again on each click because Content or its flyout may
            // have changed since the template was applied.
            if (!(Content is UIElement content && content.ContextFlyout != null && sender is Button senderButton)) return;
            content.ContextFlyout.ShowAt(senderButton, ShowOptions);
        }

        

        private void OnListener(Action<IWidgetListener> action)
        {
            // Only the direct Parent is consulted, so inside any other container the pointer
            // events reach no listener.
            if (Parent is IWidgetListener listener)
            {
                action.Invoke(listener);
            }
        }

        public interface IWidgetListener
        {
            public void WidgetPointerPressed(WidgetControl widget, PointerRoutedEventArgs e);
            public void WidgetPointerReleased(WidgetControl widget, PointerRoutedEventArgs e);
            public void WidgetPointerMoved(WidgetControl widget, PointerRoutedEventArgs e);
        }
    }
}
