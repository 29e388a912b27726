using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Bravilio.NH.Model;

namespace Bravilio.NH.View
{
    /// <summary>
    /// The residents as cards (ResidentManagerCardViewModel): a card is dragged onto another
    /// card to reorder, onto the trash to remove, onto Completed to mark it.
    /// </summary>
    public partial class ResidentManagerCardView : UserControl
    {
        public ResidentManagerCardView()
        {
            InitializeComponent();
        }

        /// <summary>Starts dragging the card's resident; the drop commands read it from the drag data.</summary>
        private void Card_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var card = sender as FrameworkElement;
            if (e.LeftButton == MouseButtonState.Pressed && card?.DataContext is ResidentModel resident && !(e.OriginalSource is Button))
                DragDrop.DoDragDrop(card, resident, DragDropEffects.Move);
        }
    }
}
