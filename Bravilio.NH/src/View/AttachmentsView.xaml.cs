using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Attachments by category: open, edit, mark for deletion and purge (AttachmentsViewModel).
    /// </summary>
    public partial class AttachmentsView : UserControl
    {
        public AttachmentsView()
        {
            InitializeComponent();
        }

        /// <summary>A new category filter shows its list (the view model refreshes on UpdateFilterCommand).</summary>
        private void Filter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as AttachmentsViewModel)?.UpdateFilterCommand.Execute(null);
        }
    }
}
