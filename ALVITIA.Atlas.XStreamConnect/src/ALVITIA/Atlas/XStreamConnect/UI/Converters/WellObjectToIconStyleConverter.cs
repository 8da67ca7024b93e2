/*
 * Picks the icon Style for a well object kind, such as a well, wellbore, log or survey, by looking
 * up a style key in the resources reachable from a WizardStep2Mapping control. Kinds not listed in
 * the switch, null values and values of other types get no style; ConvertBack is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ALVITIA.Atlas.XStreamConnect.UI.Controls;
using Core;


namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    internal class WellObjectToIconStyleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, non-WellObjectType values and unlisted kinds all give null, leaving the icon
            // without a style.
            if (value != null)
            {
                if (value is WellObjectType)
                {
                    // A new control is created on every call only to reach its resources;
                    // FindResource searches it and then the application resources, and throws if a
                    // key is found nowhere, while the as-cast turns a resource that is not a Style
                    // into null.
                    var sampleControl = new WizardStep2Mapping();
                    var enumValue = (WellObjectType) value;
                    switch (enumValue)
                    {
                        // Keys are used exactly as written, and each kind's pairing with a key is
                        // fixed here; for example, Well uses ObjectTrajectoryIconStyle.
                        case WellObjectType.Well:
                            return sampleControl.FindResource("ObjectTrajectoryIconStyle") as Style;
                        case WellObjectType.Wellbore:
                            return sampleControl.FindResource("ObjectLogIconStyle") as Style;
                        case WellObjectType.LogFolder:
                        case WellObjectType.Log:
                            // LogFolder and Log share one icon style, as do SurveyFolder and Survey
                            // below.
                            return sampleControl.FindResource("ObjectWellboreIconStyle") as Style;
                        case WellObjectType.Curve:
                            return sampleControl.FindResource("ObjectRealTimeIconStyle") as Style;
                        case WellObjectType.SurveyFolder:
                        case WellObjectType.Survey:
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
