// Headless stand-in for Xamarin.Forms, written from the app's uses: pages shown above the navigation
// (popups), as the popup package places them; the page below does not disappear.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.Internals
{
    public static class OverlayStack
    {
        static readonly List<Page> s_pages = new List<Page>();

        public static IReadOnlyList<Page> Pages => s_pages.ToList();

        public static Page Top => s_pages.LastOrDefault();

        public static event EventHandler Changed;

        // Shows a page on top; its parent is the main page (for resources and navigation), then it appears.
        public static void Push(Page page)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (s_pages.Contains(page))
                throw new InvalidOperationException("The page is already shown.");
            s_pages.Add(page);
            page.Parent = Application.Current?.MainPage ?? (Element)Application.Current;
            page.SendAppearing();
            Changed?.Invoke(null, EventArgs.Empty);
        }

        // Removes the page on top; null when there is none.
        public static Page Pop()
        {
            var page = Top;
            if (page != null)
                Remove(page);
            return page;
        }

        public static bool Remove(Page page)
        {
            if (!s_pages.Remove(page))
                return false;
            page.SendDisappearing();
            page.Parent = null;
            Changed?.Invoke(null, EventArgs.Empty);
            return true;
        }

        public static void Clear()
        {
            while (Pop() != null)
            {
            }
        }
    }
}
