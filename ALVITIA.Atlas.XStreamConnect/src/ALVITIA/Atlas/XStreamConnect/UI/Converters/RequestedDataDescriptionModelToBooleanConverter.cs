/*
 * Decides whether a requested data item can be offered for a given available data entry, returning
 * a bool for multi-bindings. values[0] must be the AvailableDataModel and values[1] the
 * RequestedDataItem; RequestedDataDescriptionModelToVisibilityConverter applies the same rules.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.UI.Converters
{
    internal class RequestedDataDescriptionModelToBooleanConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var availableType = values[0] as AvailableDataModel;
            var requestedType = values[1] as RequestedDataItem;
            if (null == availableType || null == requestedType)
            {
                return false;
            }

            // Order matters: IsAlwaysVisible is checked before IsMapped, so an always-visible item
            // gives true even when it is mapped.
            if (requestedType.IsAlwaysVisible)
            {
                return true;
            }

            if (requestedType.IsMapped)
            {
                return false;
            }

            // Otherwise both the Type and the IndexType of the two descriptions must be equal; a
            // match on Type alone gives false.
            if (availableType.AvailableDataDescription.Type == requestedType.RequestedDataDescription.Type)
            {
                if (availableType.AvailableDataDescription.IndexType == requestedType.RequestedDataDescription.IndexType)
                {
                    return true;
                }
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
