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
        }
    }
}
