/*
 * Backs the notepad window: loads the current surveyor's notes on construction, saves them on
 * request, and drives the window buttons. Each window command takes the Notepad window as its
 * parameter. Pin closes the window and calls RestoreSVnotes on its owner, so the owner must be a
 * MainWindow.
 */
using System.Windows.Input;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class NotesViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        private string notes;
        private ICommand saveCommand;
        private ICommand pinCommand;
        private ICommand exitCommand;
        private ICommand minCommand;
        /// <summary>
        /// Initializes a new instance of the NotesViewModel class.
        /// </summary>
        public NotesViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            // Notes are fetched once here; RefreshNotes fetches them again through the setter so
            // bound views update.
            notes = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetSurveyorFullInfo(App.EventId, App.StaffId).Notes;
            saveCommand = new ViewCommand(o =>
            {
                ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().SaveNotes(App.EventId, App.StaffId, Notes);
            });
            pinCommand = new ViewCommand(o =>
            {
                // The parameter must be the Notepad window itself, or the cast throws.
                Notepad n = (Notepad)o;
                n.Close();
                ((MainWindow)n.Owner).RestoreSVnotes();

            });
            exitCommand = new ViewCommand(o =>
            {
                Notepad n = (Notepad)o;
                n.Close();

            });
            minCommand = new ViewCommand(o =>
            {
                Notepad n = (Notepad)o;
                // Minimizing keeps the window alive; MainViewModel.ShowNotepad restores it to
                // normal size.
                n.WindowState = System.Windows.WindowState.Minimized;
            });
        }

        public string Notes
        {
            get { return notes; }
            set
            {
                if (notes != value)
                {
                    notes = value;
                    RaisePropertyChanged("Notes");
                }
            }
        }

        public ICommand SaveCommand
        {
            get { return saveCommand; }
        }
        public ICommand PinCommand
        {
            get { return pinCommand; }
        } 
        public ICommand ExitCommand
        {
            get { return exitCommand; }
        }
        public ICommand MinCommand
        {
            get { return minCommand; }
        }
        public void RefreshNotes()
        {
            Notes = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetSurveyorFullInfo(App.EventId, App.StaffId).Notes; 
        }
     }
}
