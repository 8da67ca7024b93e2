/*
 * Turns a theme name into the path of a colour resource dictionary in the XStreamConnect assembly.
 * The value is parsed case-insensitively as a ThemeType; Bright selects BrightColors.xaml and
 * every other outcome selects DarkColors.xaml.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using ALVITIA.XStreamConnect.Public.Enums;

namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    internal class ThemeToPathConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var theme = ThemeType.Default;
            // A null value keeps Default, and unparsable text makes TryParse reset theme to the
            // enum's zero value; in both cases the switch uses the dark palette unless the result
            // is Bright.
            if (value != null)
            {
                var isEnum = Enum.TryParse(value.ToString(), true, out theme);
            }

            const string uri = "/XStreamConnect;component/Resource Dictionaries/";
            var colorPath = "";

            switch (theme)
            {
                case ThemeType.Bright:
                    colorPath = "BrightColors.xaml";
                    break;
                default:
                    colorPath = "DarkColors.xaml";
                    break;
            }

            return uri + colorPath;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
