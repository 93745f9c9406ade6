/*
 * Extension helpers for walking and driving the WinUI visual tree. Find searches downward
 * breadth-first over VisualChildren, and Root climbs upward through parents. ScrollTo uses Find to
 * reach a nested ScrollViewer, and ReplaceItems refills a ComboBox while trying to keep its
 * selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace s_center2.ui
{
    public static class ControlExtensions
    {
        public static void ScrollTo(this DependencyObject source, double x, double y)
        {
            var scrollViewer = source.Find<ScrollViewer>();
            if (scrollViewer == default)
            {
                return;
            }

            // The arguments are fractions of the scrollable extent: 0.5 on an 800-wide extent
            // scrolls horizontally to 400. The zoom is reset to 1 and the move is not animated.
            x = Math.Clamp(x, 0, 1);
            y = Math.Clamp(y, 0, 1);

            scrollViewer.ChangeView(scrollViewer.ExtentWidth * x, scrollViewer.ExtentHeight * y, 1, true);
        }

        public static void ReplaceItems(this ComboBox comboBox, IEnumerable list)
        {
            // Items are matched by their ToString text, so a list rebuilt from new but
            // equal-looking objects keeps its selection. If several match, the last one wins; if
            // none match, the first item is selected; an empty list leaves nothing selected.
            var selectedItem = comboBox.SelectedItem?.ToString();
            comboBox.Items.Clear();

            var previousSelectionIndex = 0;
            var index = 0;
            foreach (var item in list)
            {
                comboBox.Items.Add(item);
                if (item.ToString() == selectedItem)
                {
                    previousSelectionIndex = index;
                }
                index += 1;
            }
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = previousSelectionIndex;
            }
        }

        public static T Root<T>(this DependencyObject obj, Predicate<T> predicate = default) where T : DependencyObject
        {
            // The start object is tested first, so it can return itself. Default comes back once
            // the walk passes the top of the tree.
            while (obj != null)
            {
                if (obj is T item)
                {
                    if (predicate == null || predicate(item))
                    {
                        return item;
                    }
                }

                obj = VisualTreeHelper.GetParent(obj);
            }

            return default;
        }
        
        public static T Find<T>(this DependencyObject obj, Predicate<T> predicate = default) where T : DependencyObject
        {
            if (obj == default)
            {
                return default;
            }

            // Breadth-first, so a shallower match is returned before a deeper one, and the start
            // node itself can match.
            var queue = new Queue<DependencyObject>();
            queue.Enqueue(obj);

            while (queue.Count > 0)
            {
                var item = queue.Dequeue();

                if (item is T {} result)
                {
                    if (predicate == null || predicate(result))
                    {
                        return result;
                    }
                }

                foreach (var next in item.VisualChildren())
                {
                    queue.Enqueue(next);
                }
            }

            return default;
        }

        public static IEnumerable<DependencyObject> VisualChildren(this DependencyObject obj)
        {
            // Children are yielded lazily, with one GetChild call per element as the caller
            // enumerates.
            var count = VisualTreeHelper.GetChildrenCount(obj);
            for (var i = 0; i < count; i++)
            {
                yield return VisualTreeHelper.GetChild(obj, i);
            }
        }
    }
}
