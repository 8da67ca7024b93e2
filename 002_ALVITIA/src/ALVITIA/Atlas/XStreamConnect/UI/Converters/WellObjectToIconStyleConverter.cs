using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ALVITIA.Atlas.XStreamConnect.UI.Controls;
using Core;


namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    /// <summary>
    /// Picks an icon style for a measure kind from the resources of a mapping control.
    /// </summary>
    internal class WellObjectToIconStyleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, non-MeasureKind values and unlisted kinds all give null, leaving the icon
            // without a style.
            if (value != null)
            {
                if (value is MeasureKind)
                {
                    // A new control is built on every conversion only to reach its resources;
                    // FindResource throws if a key is missing.
                    var sampleControl = new WizardStep2Mapping();
                    var enumValue = (MeasureKind) value;
                    switch (enumValue)
                    {
                        case MeasureKind.None:
                            return sampleControl.FindResource("ObjectTrajectoryIconStyle") as Style;
                        case MeasureKind.Depth:
                            return sampleControl.FindResource("ObjectLogIconStyle") as Style;
                        case MeasureKind.Length:
                        case MeasureKind.Pressure:
                            // Length and Pressure share one icon style, as do Velocity and Mass
                            // below.
                            return sampleControl.FindResource("ObjectWellboreIconStyle") as Style;
                        case MeasureKind.Temperature:
                            return sampleControl.FindResource("ObjectRealTimeIconStyle") as Style;
                        case MeasureKind.Velocity:
                        case MeasureKind.Mass:
                            return sampleControl.FindResource("ObjectDocumentIconStyle") as Style;
                    }
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
