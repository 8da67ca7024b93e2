/*
 * Formats a numeric duration as English text for display, such as "2 Hours 5 Minutes", reading the
 * bound value in the unit chosen by BaseUnit. Convert builds a TimeSpan from the value and appends
 * each nonzero part from days down to seconds; ConvertBack is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    internal class HumanReadableTimeConverter : IValueConverter
    {
        public enum TimeUnit
        {
            Seconds,
            Minutes,
            Hours,
            Days
        }

        public HumanReadableTimeConverter()
        {
            BaseUnit = TimeUnit.Seconds;
        }

        /// <summary>
        /// Unit in which Convert reads the bound number; the constructor sets it to Seconds.
        /// </summary>
        public TimeUnit BaseUnit { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = string.Empty;

            try
            {
                // The (double) cast accepts only a boxed double, so any other type, such as an
                // int, throws and the catch returns an empty string. An undefined BaseUnit leaves
                // MinValue, whose negative parts all fail the checks below, which also gives an
                // empty string.
                TimeSpan ts = TimeSpan.MinValue;
                switch (BaseUnit)
                {
                    case TimeUnit.Seconds:
                        ts = TimeSpan.FromSeconds((double)value);
                        break;
                    case TimeUnit.Minutes:
                        ts = TimeSpan.FromMinutes((double)value);
                        break;
                    case TimeUnit.Hours:
                        ts = TimeSpan.FromHours((double)value);
                        break;
                    case TimeUnit.Days:
                        ts = TimeSpan.FromDays((double)value);
                        break;
                }

                // Example: 93784 seconds gives "1 Day 2 Hours 3 Minutes 4 Seconds", with a space
                // added before a part only when text already exists. Zero parts are left out and
                // fractions of a second are dropped, so zero, sub-second or negative inputs yield
                // an empty string.
                if (ts.Days > 0)
                {
                    result += string.Format("{0}{1} {2}", string.IsNullOrEmpty(result) ? string.Empty : " ", ts.Days, ts.Days == 1 ? "Day" : "Days");
                }

                if (ts.Hours > 0)
                {
                    result += string.Format("{0}{1} {2}", string.IsNullOrEmpty(result) ? string.Empty : " ", ts.Hours, ts.Hours == 1 ? "Hour" : "Hours");
                }

                if (ts.Minutes > 0)
                {
                    result += string.Format("{0}{1} {2}", string.IsNullOrEmpty(result) ? string.Empty : " ", ts.Minutes, ts.Minutes == 1 ? "Minute" : "Minutes");
                }

                if (ts.Seconds > 0)
                {
                    result += string.Format("{0}{1} {2}", string.IsNullOrEmpty(result) ? string.Empty : " ", ts.Seconds, ts.Seconds == 1 ? "Second" : "Seconds");
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
