/*
 * Turns a resident's triggered sample-area responses into a status string for a binding. It gives
 * "N" when any response carries a removal code other than "NI", and "NI" when some responses were
 * removed as "NI" and none counts as interviewed. Otherwise it gives "Y", including for an empty
 * collection. Conversion back is not supported.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using Bravilio.NH.Model;

namespace Bravilio.NH.ViewModel.Converters
{
    class CARemovedConverter : BaseConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = "Y";
            bool bNoInterviews = false;
            bool bInterviews = false;
            foreach (ResidentTriggeredSampleAreaRespModel srtmr in (ObservableCollection<ResidentTriggeredSampleAreaRespModel>)value)
            {
                if (srtmr.RemovedReasonCd != null && srtmr.RemovedReasonCd != "")
                {
                    if (srtmr.RemovedReasonCd == "NI")
                    {
                        bNoInterviews = true;
                    }
                    else
                    {
                        bInterviews = true;
                        result = "N";
                    }
                }
                else
                {
                    // A response with no removal code counts as interviewed unless its type is
                    // "SM" with an answer other than "02". For example, one row removed as NI plus
                    // one SM row with answer 01 gives "NI".
                    if (srtmr.InterviewType == "SM" && srtmr.AnswerId == "02" || srtmr.InterviewType != "SM")
                    {
                        bInterviews = true;
                    }
                }
            }
            if (!bInterviews && bNoInterviews)
            {
                result = "NI";
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
