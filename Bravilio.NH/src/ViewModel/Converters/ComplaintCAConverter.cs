/*
 * Turns a resident's interview responses into a complaint marker: "CMPB" when a complaint response
 * sits beside an "FCB" one, "CMP" for a complaint alone, and an empty string otherwise. The bound
 * value must be an ObservableCollection of either care-area or sample-area response models, and
 * its runtime type picks which interview codes count as complaints.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Windows.Data;

namespace Bravilio.NH.ViewModel.Converters
{
    class ComplaintCAConverter : BaseConverter, IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string returnValue = "";

            bool hasComplaint = false;
            bool finalComplaint = false;

            // Exact type check: any other runtime type falls to the sample-area cast below, which
            // throws InvalidCastException, and a null value throws on GetType. Care-area responses
            // count only "CMP" and never set finalComplaint, so this branch yields "CMP" or "".
            if (value.GetType() == typeof(System.Collections.ObjectModel.ObservableCollection<Bravilio.NH.Model.ResidentTriggeredCareAreaRespModel>))
            {
                foreach (var respModel in (System.Collections.ObjectModel.ObservableCollection<Bravilio.NH.Model.ResidentTriggeredCareAreaRespModel>) value)
                {
                    if(respModel.InterviewType == "CMP")
                    {
                        hasComplaint = true;
                    }
                }
            }
            else
            {
                var observable = (System.Collections.ObjectModel.ObservableCollection<Bravilio.NH.Model.ResidentTriggeredSampleAreaRespModel>)value;

                foreach (var respModel in observable)
                {
                    if(respModel.InterviewType == "CMP" || respModel.InterviewType == "IC" || respModel.InterviewType == "FC" || respModel.InterviewType == "FCB" || respModel.InterviewType == "UMC")
                    {
                        hasComplaint = true;
                    }
                    // Checked separately from the test above because "FCB" also counts as a
                    // complaint; e.g. codes {"IC","FCB"} set both flags and give "CMPB", while
                    // {"IC"} alone gives "CMP".
                    if(respModel.InterviewType == "FCB")
                    {
                        finalComplaint = true;
                    }
                }
            }
            if(hasComplaint && finalComplaint)
            {
                returnValue = "CMPB";
            }
            else if(hasComplaint)
            {
                returnValue = "CMP";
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
}
