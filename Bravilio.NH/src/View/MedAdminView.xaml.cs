using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Medication administration observations of a surveyor: counts, documentation and
    /// handwritten pages (MedAdminViewModel). The view supplies the page's picture before each save.
    /// </summary>
    public partial class MedAdminView : UserControl
    {
        public MedAdminView()
        {
            InitializeComponent();
        }

        /// <summary>New or erased ink marks the page for saving.</summary>
        private void InkCanvas_Changed(object sender, RoutedEventArgs e)
        {
            (DataContext as MedAdminViewModel)?.WritingDoneCommand.Execute(null);
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            SavePage();
        }

        /// <summary>The page shown is saved before the command moves to another one.</summary>
        private void PageButton_Click(object sender, RoutedEventArgs e)
        {
            SavePage();
        }

        private void MedAdminView_Unloaded(object sender, RoutedEventArgs e)
        {
            SavePage();
        }

        private void SavePage()
        {
            var vm = DataContext as MedAdminViewModel;
            if (vm?.SaveHandwritingCommand == null || !vm.IsMapEditable)
                return;
            if (inkCanvas.ActualWidth > 0 && inkCanvas.ActualHeight > 0)
            {
                var bitmap = new RenderTargetBitmap((int)inkCanvas.ActualWidth, (int)inkCanvas.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(inkCanvas);
                vm.CurrentBitmap = bitmap;
            }
            vm.SaveHandwritingCommand.Execute(null);
        }
    }
}
