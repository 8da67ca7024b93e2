/*
 * Applies the same matching rules as RequestedDataDescriptionModelToBooleanConverter but returns a
 * Visibility, so a requested data item shows only where it fits the available data entry.
 * values[0] must be the AvailableDataModel and values[1] the RequestedDataItem, in that order.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    internal class RequestedDataDescriptionModelToVisibilityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var availableType = values[0] as AvailableDataModel;
            var requestedType = values[1] as RequestedDataItem;
            // Missing or wrongly typed inputs give Collapsed, which removes the element from
            // layout rather than only hiding it.
            if (null == availableType || null == requestedType)
            {
                return Visibility.Collapsed;
            }

            if (requestedType.IsAlwaysVisible)
            {
                return Visibility.Visible;
            }

            // Reached only when the item is not always visible, so a mapped item stays collapsed
            // whatever its description.
            if (requestedType.IsMapped)
            {
                return Visibility.Collapsed;
            }

            if (availableType.AvailableDataDescription.Type == requestedType.RequestedDataDescription.Type)
            {
                if (availableType.AvailableDataDescription.IndexType == requestedType.RequestedDataDescription.IndexType)
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
