using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Sample candidates, sizes, selection, surveyors, care areas and finalization (FinalizeSampleViewModel, shared by the four sample pages).
    /// </summary>
    public partial class FinalizeSampleView : UserControl
    {
        public FinalizeSampleView()
        {
            InitializeComponent();
        }

        /// <summary>A surveyor chosen by the user is assigned (the command reads the combo box's new and previous item).</summary>
        private void Surveyor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = (ComboBox)sender;
            if (combo.IsDropDownOpen || combo.IsKeyboardFocusWithin)
                (DataContext as FinalizeSampleViewModel)?.SurveyorValidateCommand.Execute(combo);
        }
    }
}
