/*
 * Maps three bound values (answer type, critical flag and a boolean flag) to a short marker. A
 * Resident or Pathway answer gives "RFI" or "PFI" when the flag is true, otherwise "RC" or "PC"
 * when the critical flag is 1. Every other case gives an empty string.
 */
using System;
using System.Windows.Data;
using Bravilio.NH.Model;

namespace Bravilio.NH.ViewModel.Converters
{
    class CompFIConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The "as" casts give null for a value of another type, so a missing or mistyped input
            // counts as not set. For example, ("Pathway", 1, null) gives "PC".
            string answerType = values[0] as string;
            int? criticalFlag = values[1] as int?;
            bool? bFlag = values[2] as bool?;

            if (answerType == "Resident")
            {
                if (bFlag == true)
                {
                    return "RFI";
                }

                if (criticalFlag == 1)
                {
                    return "RC";
                }
            }
            if (answerType == "Pathway")
            {
                if (bFlag == true)
                {
                    return "PFI";
                }

                if (criticalFlag == 1)
                {
                    return "PC";
                }
            }
            return "";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
