using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Handwriting pages of an investigation or facility task drawn on a body map or lined paper
    /// (BodyMapViewModel). The view supplies the page's picture before each save.
    /// </summary>
    public partial class BodyMapView : UserControl
    {
        public BodyMapView()
        {
            InitializeComponent();
        }

        /// <summary>New or erased ink marks the page for saving.</summary>
        private void InkCanvas_Changed(object sender, RoutedEventArgs e)
        {
            (DataContext as BodyMapViewModel)?.WritingDoneCommand.Execute(null);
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

        private void BodyMapView_Unloaded(object sender, RoutedEventArgs e)
        {
            SavePage();
        }

        private void SavePage()
        {
            var vm = DataContext as BodyMapViewModel;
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
