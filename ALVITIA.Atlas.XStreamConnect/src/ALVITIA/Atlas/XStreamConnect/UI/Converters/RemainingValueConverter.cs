/*
 * Returns the bound number minus the parameter minus a further 10, as an int; for example, value
 * 300 with parameter 50 gives 240.
 */
using System;
using System.Windows.Data;

namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    internal class RemainingValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int parameterValue = 0;
            int objectValue = 0;
            // Text that does not parse as an int counts as 0, but both value and parameter must be
            // non-null because ToString is called on them.
            bool bParameter = Int32.TryParse(parameter.ToString(), out parameterValue);
            bool bValue = Int32.TryParse(value.ToString(), out objectValue);

            return objectValue - parameterValue - 10;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
