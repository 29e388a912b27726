namespace Bravilio.NH.Service
{
    /// <summary>
    /// Page navigation inside the main window's frame.
    /// </summary>
    public interface IFrameNavigationService
    {
        /// <summary>Key of the page shown.</summary>
        string CurrentPageKey { get; }

        void NavigateTo(string pageKey);

        /// <summary>Navigates with parameters: a ViewModelParameters, or any other command parameter (then none).</summary>
        void NavigateTo(string pageKey, object parameter);

        /// <summary>Returns to the page left last, handing it back its own parameters.</summary>
        void GoBack();
    }
}
