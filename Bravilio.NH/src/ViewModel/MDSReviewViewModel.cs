using Bravilio.NH.Service;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class MDSReviewViewModel : ViewModelBase
    {

        private readonly IFrameNavigationService navigationService;

        /// <summary>
        /// Initializes a new instance of the MDSReviewViewModel class.
        /// </summary>
        public MDSReviewViewModel(IFrameNavigationService navigationService)
        {
            // Keeps the navigation service. This view model has no commands or state of its own.
            this.navigationService = navigationService;
        }
    }
}
