using System.ComponentModel;
using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Reports of the current page, facility task or investigation (the locator's ReportsViewModel).
    /// </summary>
    public partial class Reports : BaseWindow
    {
        public Reports(string id, string name)
        {
            InitializeComponent();
            DataContext = new ViewModelLocator().ReportsViewModel;
            setContext(id, name);
        }

        /// <summary>Shows the reports of another task or investigation.</summary>
        public void setContext(string id, string name)
        {
            var viewModel = (ReportsViewModel)DataContext;
            viewModel.SubContext = id;
            viewModel.ContextLabel = name;
            // The lists are computed when read: read them again for the new context.
            contextList.GetBindingExpression(ItemsControl.ItemsSourceProperty)?.UpdateTarget();
            allList.GetBindingExpression(ItemsControl.ItemsSourceProperty)?.UpdateTarget();
        }

        /// <summary>
        /// MainViewModel shows this one window again after the user closed it, and a closed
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
