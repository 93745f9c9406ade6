/*
 * Keeps a stack of page names where the last entry is the current page. NavigateTo either pushes a
 * page not yet on the stack or pops back down to where it already sits. Home pops everything. Each
 * single push or pop raises CurrentChanged with the previous and new current page, so one call can
 * raise several events.
 */
using System;
using System.Collections.Generic;

namespace s_center2.ui
{
    public class NavigationManager
    {
        private readonly List<string> stack;

        public NavigationManager()
        {
            stack = new List<string>();
        }

        /// <summary>
        /// Null when the stack is empty, which is the home state.
        /// </summary>
        public string Current => stack.Count == 0 ? null : stack[^1];

        public void NavigateTo(string page)
        {
            // A null page means going home, so null is never pushed.
            if (page == null)
            {
                Home();
                return;
            }

            var idx = stack.IndexOf(page);
            if (idx == -1)
            {
                var old = Current;
                stack.Add(page);
                OnCurrent(old);
                return;
            }

            // Each page appears only once on the stack. For example, with stack [a, b, c] and
            // NavigateTo("a"), idx is 0 and pops is 2, so Back runs twice and raises two events.
            // Navigating to the current page gives pops of 0 and changes nothing.
            var pops = (stack.Count - 1) - idx;
            for (var i = 0; i < pops; i++)
                Back();
        }

        public void Home()
        {
            while (stack.Count > 0)
                Back();
        }

        public void Back()
        {
            // Backing out of an empty stack is a silent no-op with no event.
            if (stack.Count == 0)
                return;
            var old = Current;
            stack.RemoveAt(stack.Count - 1);
            OnCurrent(old);
        }

        public event Action<string, string> CurrentChanged;

        protected void OnCurrent(string old)
        {
            CurrentChanged?.Invoke(old, Current);
        }
    }
}
