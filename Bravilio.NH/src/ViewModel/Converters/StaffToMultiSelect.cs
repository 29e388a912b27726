using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using Bravilio.NH.Model;

namespace Bravilio.NH.ViewModel.Converters
{
    public class InvestStaffToMultiSelect : BaseConverter, IValueConverter
    {
        /// <summary>
        /// Maps an investigation's assigned surveyors to the multi-select's selection: the key is
        /// "id-" followed by the surname part before the comma, as in the staff choices, and the
        /// value is the staff id.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, object> selected = new Dictionary<string, object>();
            if (value == null)
                return selected;
            foreach (Surveyor surveyor in (ObservableCollection<Surveyor>)value)
            {
                selected[StaffKey(surveyor.SurveyorID, surveyor.SurveyorName)] = surveyor.SurveyorID;
            }
            return selected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        internal static string StaffKey(string staffId, string surveyorName)
        {
            int comma = surveyorName == null ? -1 : surveyorName.IndexOf(",");
            return staffId + "-" + (comma < 0 ? surveyorName : surveyorName.Substring(0, comma));
        }
    }

    public class TaskStaffToMultiSelect : BaseConverter, IValueConverter
    {
        /// <summary>
        /// Maps a facility task's assigned surveyors to the multi-select's selection, keyed as the
        /// staff choices are ("id-Surname"), with the staff id as value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, object> selected = new Dictionary<string, object>();
            if (value == null)
                return selected;
            foreach (FacilityTaskModel.Surveyor surveyor in (ObservableCollection<FacilityTaskModel.Surveyor>)value)
            {
                selected[InvestStaffToMultiSelect.StaffKey(surveyor.SurveyorID, surveyor.SurveyorName)] = surveyor.SurveyorID;
            }
            return selected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
