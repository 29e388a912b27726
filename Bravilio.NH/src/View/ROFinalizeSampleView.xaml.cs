using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Sample candidates, sizes, selection, surveyors, care areas and finalization of an RO comparative survey (FinalizeSampleViewModel, shared by the four sample pages).
    /// </summary>
    public partial class ROFinalizeSampleView : UserControl
    {
        public ROFinalizeSampleView()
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
