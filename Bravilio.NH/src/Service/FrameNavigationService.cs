using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Navigates the frame "MainFrame" of the main window to the page configured for a key and
    /// gives the page the key's view model (ViewModelLocator.GetViewModelByKey) as DataContext.
    /// The view model left gets OnNavigateAway, the one shown OnNavigateTo, each with its page's
    /// parameters. A back stack keeps each page left with its parameters for GoBack.
    /// </summary>
    public class FrameNavigationService : IFrameNavigationService
    {
        /// <summary>A page shown: its key and the parameters it was given.</summary>
        public class PageEntry
        {
            public string PageKey { get; set; }
            public ViewModelParameters Parameters { get; set; } = new ViewModelParameters();
        }

        // The state belongs to the one frame, not to an instance: after a survey switch rebuilds
        // the container (ViewModelLocator.Init), MainWindow's view model keeps the earlier instance
        // and the view models get a new one, and both must navigate, go back and set pages alike.
        private static readonly Dictionary<string, Uri> pagesByKey = new Dictionary<string, Uri>();
        private static readonly Stack<PageEntry> backStack = new Stack<PageEntry>();
        private static Frame hookedFrame;
        private static object pendingDataContext;
        private static PageEntry currentPage = new PageEntry();
        private static PageEntry previousPage = new PageEntry();

        public PageEntry CurrentPage { get => currentPage; private set => currentPage = value; }

        public PageEntry PreviousPageKey { get => previousPage; private set => previousPage = value; }

        public string CurrentPageKey => CurrentPage.PageKey;

        /// <summary>Sets the page of a key; a key configured again takes the later page.</summary>
        public void Configure(string key, Uri pageType)
        {
            pagesByKey[key] = pageType;
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            // Keys no page is configured for (e.g. commands of screens not in this program) do nothing.
            if (!pagesByKey.ContainsKey(pageKey))
                return;

            var next = new PageEntry { PageKey = pageKey, Parameters = parameter as ViewModelParameters ?? new ViewModelParameters() };
            if (CurrentPage.PageKey != null)
                backStack.Push(CurrentPage);
            Show(next);
        }

        public void GoBack()
        {
            if (backStack.Count == 0)
                return;
            Show(backStack.Pop());
        }

        private void Show(PageEntry next)
        {
            if (CurrentPage.PageKey != null)
                ViewModelLocator.GetViewModelByKey(CurrentPage.PageKey)?.OnNavigateAway(CurrentPage.Parameters);

            // While the new view model is told, CurrentPageKey and PreviousPageKey still name the page left.
            PreviousPageKey = CurrentPage;
            var viewModel = ViewModelLocator.GetViewModelByKey(next.PageKey);
            viewModel?.OnNavigateTo(next.Parameters);

            CurrentPage = next;

            var frame = FindFrame();
            if (frame == null)
                return;
            pendingDataContext = viewModel;
            frame.Navigate(pagesByKey[next.PageKey]);
        }

        private Frame FindFrame()
        {
            var frame = Application.Current?.MainWindow == null ? null : FindByName(Application.Current.MainWindow, "MainFrame") as Frame;
            if (frame != null && frame != hookedFrame)
            {
                hookedFrame = frame;
                frame.Navigated += Frame_Navigated;
            }
            return frame;
        }

        private void Frame_Navigated(object sender, NavigationEventArgs e)
        {
            if (e.Content is FrameworkElement page)
                page.DataContext = pendingDataContext;
        }

        private static DependencyObject FindByName(DependencyObject parent, string name)
        {
            if (parent is FrameworkElement fe && fe.Name == name)
                return parent;
            if (parent is System.Windows.Window window && window.FindName(name) is DependencyObject named)
                return named;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                var found = FindByName(VisualTreeHelper.GetChild(parent, i), name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
