using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Formal documentation of the cited tags: list, unlock and save, resident notes
    /// (FormalizeDocumentationViewModel).
    /// </summary>
    public partial class FormalizeDocumentationView : UserControl
    {
        public FormalizeDocumentationView()
        {
            InitializeComponent();
        }
    }
}
