/*
 * Turns a resident's interview reason records into display forms through the NGS_RSDNT_INTRVW_RSN
 * lookup keyed by reason code: AllIndicatorsDisplay joins each reason's Extra text into one
 * comma-separated line, and InterviewReasonsToMultiSelect builds a description-to-code dictionary
 * for a multi-select control. Both cast the value to an ObservableCollection of
 * ResidentInterviewReasonModel and resolve the lookup service from the service locator on each
 * call.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace Bravilio.NH.ViewModel.Converters
{
    public class AllIndicatorsDisplay : BaseConverter, IValueConverter
    {
        
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string returnValue = "Subgroup: ";
            int lengthOfEmpty = 10;
            bool showFiller = true;
            // Parameter "0" drops the "Subgroup: " prefix and skips reason code "01"; any other
            // string or null keeps both. A non-string parameter throws InvalidCastException on
            // this cast.
            if ((string)parameter == "0")
            {
                returnValue = "";
                lengthOfEmpty = 0;
                showFiller = false;
            }
                
            ILookupValueService lookupValueService = ServiceLocator.Current.GetInstance<ILookupValueService>();

            foreach (ResidentInterviewReasonModel ir in (System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>)value)
            {
                if (showFiller || (!showFiller && ir.ReasonInterviewedCode != "01"))
                {
                    // lengthOfEmpty is the prefix length (10 for "Subgroup: ", 0 without it), so a
                    // separator is added only once text follows the prefix; e.g. codes "01","03"
                    // give "Subgroup: X, Y" by default and just "Y" with parameter "0", where X
                    // and Y are the entries' Extra values.
                    if (returnValue.Length > lengthOfEmpty)
                    {
                        returnValue += ", ";
                    }
                    returnValue += lookupValueService.GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD", null)[ir.ReasonInterviewedCode].Extra;
                }
            }

            return returnValue;
        }

        // ConvertBack is not implemented for a OneWay binding.
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class InterviewReasonsToMultiSelect : BaseConverter, IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Dictionary <string, object> returnValues = new Dictionary<string, object>();
            ILookupValueService lookupValueService = ServiceLocator.Current.GetInstance<ILookupValueService>();


            foreach (ResidentInterviewReasonModel ir in (System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>)value)
            {
                // Keys are descriptions, so two reasons with the same ValDesc make Dictionary.Add
                // throw ArgumentException; an empty collection yields an empty dictionary.
                returnValues.Add(lookupValueService.GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD", null)[ir.ReasonInterviewedCode].ValDesc, ir.ReasonInterviewedCode);
            }

            return returnValues;
        }

        // ConvertBack is not implemented for a OneWay binding.
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
