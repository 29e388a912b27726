/*
 * Reports whether the bound value is numerically less than the converter parameter, e.g. value "3"
 * with parameter "5" gives true; a null value or null parameter gives false.
 */
using System;
using System.Windows.Data;

namespace Bravilio.NH.ViewModel.Converters
{
    public class IsLessThanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                return false;
            }

            var leftValue = 0F;

            // Parsing uses the thread's current culture rather than the culture argument, and text
            // that does not parse throws instead of returning false.
            if (float.TryParse(value.ToString(), out leftValue) == false)
            {
                throw new InvalidOperationException("The Value can not be converted to a float");
            }

            var rightValue = 0F;

            if (float.TryParse(parameter.ToString(), out rightValue) == false)
            {
                throw new InvalidOperationException("The Parameter can not be converted to a float");
            }

            return leftValue < rightValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new NotSupportedException();
        }
    }

    
}
