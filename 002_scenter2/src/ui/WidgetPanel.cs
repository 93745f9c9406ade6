/*
 * A canvas that lets the user drag widgets by their top band and resize them from the right and
 * bottom edges, keeping each widget inside its bounds. WidgetControl forwards its pointer events
 * here. A press records the grabbed widget, the pointer position and which edge regions were hit;
 * each move applies the pointer delta to size or location; a release clears that state and raises
 * WidgetsChanged. A transparent rectangle fills the background so moves over empty space still
 * update the cursor.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI.Core;

namespace s_center2.ui
{
    public class WidgetPanel : Canvas, WidgetControl.IWidgetListener
    {
        private static readonly InputCursor CursorMove = InputCursor.CreateFromCoreCursor(new CoreCursor(CoreCursorType.SizeAll, 100));
        private static readonly InputCursor CursorResizeHorizontal = InputCursor.CreateFromCoreCursor(new CoreCursor(CoreCursorType.SizeWestEast, 101));
        private static readonly InputCursor CursorResizeVertical = InputCursor.CreateFromCoreCursor(new CoreCursor(CoreCursorType.SizeNorthSouth, 102));
        private static readonly InputCursor CursorResizeBoth = InputCursor.CreateFromCoreCursor(new CoreCursor(CoreCursorType.SizeNorthwestSoutheast, 103));

        /// <summary>
        /// This sits beneath every widget and is sized to the whole panel in ArrangeOverride,
        /// giving empty areas a hit-test target.
        /// </summary>
        private readonly Rectangle backingRectangle;
        /// <summary>
        /// Drag state is set on press and cleared on release: the grabbed widget, the last pointer
        /// position in panel coordinates, and the regions hit, where top means move and right or
        /// bottom mean resize.
        /// </summary>
        private WidgetControl selectedWidget;
        private Point point;
        private bool top;
        private bool bottom;
        private bool right;
        
        public WidgetPanel()
        {
            backingRectangle = new Rectangle
            {
                Fill = new SolidColorBrush(Colors.Transparent)
            };
            backingRectangle.PointerPressed += (_, args) =>
            {
                WidgetPointerPressed(null, args);
            };
            backingRectangle.PointerMoved += (_, args) =>
            {
                WidgetPointerMoved(null, args);
            };

            Children.Add(backingRectangle);
            // int.MinValue keeps it below the widgets, whose z-indices are only ever set to -1 and
            // 0.
            SetZIndex(backingRectangle, int.MinValue);
            SetLeft(backingRectangle, 0);
            SetTop(backingRectangle, 0);
        }
        
        public void WidgetPointerPressed(WidgetControl widget, PointerRoutedEventArgs e)
        {
            // Presses on the background rectangle arrive with a null widget and start nothing.
            if (widget == null) return;
            
            //Clear z index up 
            foreach (var widgetControl in Widgets)
            {
                // Every widget is reset to -1 and the pressed one raised to 0, which brings it to
                // the front without z-indices growing.
                SetZIndex(widgetControl, -1);
            }
            SetZIndex(widget, 0);

            point = e.GetCurrentPoint(this).Position;
            selectedWidget = widget;
            (top, right, bottom) = GetWithinRegions(widget, e);
        }

        public void WidgetPointerReleased(WidgetControl widget, PointerRoutedEventArgs e)
        {
            // WidgetsChanged fires only when a drag or resize was in progress, not on every
            // release.
            if (selectedWidget != null)
            {
                OnWidgetsChanged();
            }
            
            selectedWidget = null;
            top = false;
            bottom = false;
            right = false;
        }

        public void WidgetPointerMoved(WidgetControl widget, PointerRoutedEventArgs e)
        {
            // A move without the left button held ends any drag, so selectedWidget is null below
            // and only the cursor is updated.
            if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
            {
                WidgetPointerReleased(widget, e);
            }
            
            //Cursor update
            if (selectedWidget == null)
            {
                UpdateCursor(widget, e);
                return;
            }

            //Top & Left
            var currentPosition = e.GetCurrentPoint(this).Position;
            // Deltas are measured from the previous move, not from the press, because point is
            // advanced each time; for example, moving from (10,10) to (14,7) gives +4 and -3.
            var translationX = currentPosition.X - point.X;
            var translationY = currentPosition.Y - point.Y;
            point = currentPosition;
            
            //Size
            if (bottom)
            {
                // Sizes are clamped at the minimum. Top and right are never both set because they
                // test opposite sides of topMargin, while bottom may combine with either.
                selectedWidget.Height = Math.Max(selectedWidget.Height + translationY, selectedWidget.MinHeight);
            }
            if (right)
            {
                selectedWidget.Width = Math.Max(selectedWidget.Width + translationX, selectedWidget.MinWidth);
            }
            
            //Location
            if (top)
            {
                UpdateLocation(translationX, translationY);
            }
        }

        public IEnumerable<WidgetControl> Widgets
        {
            get
            {
                foreach (var candidate in Children)
                {
                    if (candidate is WidgetControl widget)
                    {
                        yield return widget;
                    }
                }
            }
        }
        
        public event Action WidgetsChanged;

        protected void OnWidgetsChanged()
        {
            WidgetsChanged?.Invoke();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            backingRectangle.Width = finalSize.Width;
            backingRectangle.Height = finalSize.Height;

            var size = base.ArrangeOverride(finalSize);
            foreach (var widget in Widgets)
            {
                SetLocationFor(widget, finalSize.Width, finalSize.Height);
            }
            return size;
        }

        private (bool top, bool right, bool bottom) GetWithinRegions(WidgetControl widget, PointerRoutedEventArgs e)
        {
            var point = e.GetCurrentPoint(widget).Position;

            double topMargin;
            switch (widget.Find<Grid>())
            {
                case Grid grid:
                    // When a Grid is found, the height of its first row replaces ResizeMargin as
                    // the height of the drag band.
                    topMargin = grid.RowDefinitions[0]?.ActualHeight ?? widget.ResizeMargin;
                    break;
                default:
                    topMargin = widget.ResizeMargin;
                    break;
            }

            // Example with Width 200, Height 100, ResizeMargin 8 and a first row 30 high: (195,50)
            // is right only, (195,95) is right and bottom, and (50,10) is top. (185,10) is none,
            // because the move band excludes a strip topMargin wide at the right edge.
            var withinTop = point.Y <= topMargin && widget.Width - point.X > topMargin;
            var withinRight = point.Y > topMargin && widget.Width - point.X <= widget.ResizeMargin;
            var withinBottom = widget.Height - point.Y <= widget.ResizeMargin;
            return (withinTop, withinRight, withinBottom);
        }

        private void UpdateCursor(WidgetControl widget, PointerRoutedEventArgs e)
        {
            bool withinTop, withinRight, withinBottom;
            if (widget == null)
            {
                withinTop = false;
                withinRight = false;
                withinBottom = false;
            }
            else
            {
                (withinTop, withinRight, withinBottom) = GetWithinRegions(widget, e);
            }

            InputCursor cursor;
            // A corner takes priority over single edges, and resize cursors take priority over the
            // move cursor; null restores the default cursor.
            if (withinRight && withinBottom)
            {
                cursor = CursorResizeBoth;
            }
            else if (withinRight)
            {
                cursor = CursorResizeHorizontal;
            }
            else if (withinBottom)
            {
                cursor = CursorResizeVertical;
            }
            else if (withinTop)
            {
                cursor = CursorMove;
            }
            else
            {
                cursor = null;
            }

            if (cursor != ProtectedCursor) ProtectedCursor = cursor;
        }

        private void UpdateLocation(double translationX, double translationY)
        {
            // X and Y are overwritten with the clamped position, so dragging past an edge builds
            // up no hidden offset that the pointer must undo before the widget moves back.
            selectedWidget.X += translationX;
            selectedWidget.Y += translationY;
            SetLocationFor(selectedWidget, ActualWidth, ActualHeight);
            
            selectedWidget.X = GetLeft(selectedWidget);
            selectedWidget.Y = GetTop(selectedWidget);
        }

        private void SetLocationFor(WidgetControl widget, double withinWidth, double withinHeight)
        {
            // Margins count towards the space a widget needs. In a 300-wide panel, ActualWidth 100
            // with margins of 5 and 5 gives 110, so an X of 250 is clamped to 190. A widget
            // needing 350 would lose 50 of Width, though never going below MinWidth, and be placed
            // at Left 0.
            var contentWidth = widget.ActualWidth + widget.Margin.Left + widget.Margin.Right;
            var contentHeight = widget.ActualHeight + widget.Margin.Top + widget.Margin.Bottom;
            
            if (contentWidth > withinWidth)
            {
                var width = widget.Width - (contentWidth - withinWidth);
                widget.Width = Math.Max(widget.MinWidth, width);
                SetLeft(widget, 0);
            }
            else
            {
                SetLeft(widget, Math.Clamp(widget.X, 0, withinWidth - contentWidth));
            }
            
            if (contentHeight > withinHeight)
            {
                var height = widget.Height - (contentHeight - withinHeight);
                widget.Height = Math.Max(widget.MinHeight, height);
                SetTop(widget, 0);
            }
            else
            {
                SetTop(widget, Math.Clamp(widget.Y, 0, withinHeight - contentHeight));
            }
        }
    }
}
