/*
 * Two one-way converters turn a collection of triggered care areas into a dictionary from
 * description to CareAreaId, the same Dictionary<string, Object> shape as
 * MultiSelectComboBox.SelectedItems. CareAreaToMultiSelect takes every care area, while
 * CompCareAreaToMultiSelect keeps only those with at least one "CMP" interview response. A
 * repeated description makes Dictionary.Add throw ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Bravilio.NH.Model;
using System.Collections.ObjectModel;

namespace Bravilio.NH.ViewModel.Converters
{
    public class CompCareAreaToMultiSelect : BaseConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, Object> tagSelected = new Dictionary<string, object>();
            foreach (ResidentTriggeredCareAreaModel resTrigModel in (ObservableCollection<ResidentTriggeredCareAreaModel>)value)
            {
                // A care area qualifies when at least one of its interview responses has type
                // "CMP" exactly, compared case-sensitively.
                if (resTrigModel.InterviewResps.Where(i => i.InterviewType.Equals("CMP")).Count() > 0)
                {
                    tagSelected.Add(resTrigModel.Description, resTrigModel.CareAreaId);
                }
            }
            return tagSelected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class CareAreaToMultiSelect : BaseConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, Object> tagSelected = new Dictionary<string, object>();
            foreach (ResidentTriggeredCareAreaModel resTrigModel in (ObservableCollection<ResidentTriggeredCareAreaModel>)value)
            {
                // Every care area is included whatever its responses.
                tagSelected.Add(resTrigModel.Description, resTrigModel.CareAreaId);
            }
            return tagSelected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
