/*
 * Shows the description of a coded value by looking it up in a lookup table chosen per binding,
 * and supplies a MarkupExtension base so converters can be written inline in XAML.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Windows.Data;

namespace Bravilio.NH.ViewModel.Converters
{
    public class LookupValueDisplay : BaseConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string returnValue = "";
            if (parameter != null && value != null)
            {
                string lookupTable = "";
                string lookupColumn = "";
                // The parameter has the form "TABLE||COLUMN", split at the first "||"; e.g. "T||C"
                // gives table "T" and column "C". Without "||", IndexOf returns -1 and Substring
                // throws ArgumentOutOfRangeException.
                lookupTable = parameter.ToString().Substring(0, parameter.ToString().IndexOf("||"));
                lookupColumn = parameter.ToString().Substring(parameter.ToString().IndexOf("||") + 2 );
                if (lookupTable != "" && lookupColumn != "")
                {
                    // The value's string form is the key into the table's entries and that entry's
                    // ValDesc is returned; a null value or parameter returns the empty string.
                    returnValue = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType(lookupTable, lookupColumn, null)[value.ToString()].ValDesc;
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
    public abstract class BaseConverter : System.Windows.Markup.MarkupExtension
    {
        /// <summary>
        /// Returning the instance itself lets XAML use a subclass directly as a markup extension
        /// without declaring it as a resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
