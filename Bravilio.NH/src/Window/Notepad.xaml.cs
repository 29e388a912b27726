using System.ComponentModel;
using System.Windows;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Floating surveyor notes (the locator's NotesViewModel).
    /// </summary>
    public partial class Notepad : BaseWindow
    {
        public Notepad()
        {
            InitializeComponent();
        }

        /// <summary>Whether the notes may be pinned back to the main window.</summary>
        public bool CanPin { get; set; }

        private void Notepad_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                pinButton.Visibility = CanPin ? Visibility.Visible : Visibility.Collapsed;
                (DataContext as NotesViewModel)?.RefreshNotes();
            }
        }

        /// <summary>
        /// MainViewModel shows this one window again after Exit or Pin closed it, and a closed
        /// window cannot be shown again: it is hidden instead, unless the program is closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!App.IsClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
