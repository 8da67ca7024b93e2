/*
 * Keeps pick display options in the SettingsBase store: filter mode, size and scale as single
 * values under APPLY_TO_ALL, and visibility flags keyed per pick type or per data type name. Each
 * nested Property class supplies the default returned for keys never set. Setters write the store
 * first and then raise a matching change event if it has subscribers, so handlers can read the new
 * value back.
 */
using System;

using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.FieldModel.Settings
{
    public class PickDisplaySettings : SettingsBase
    {
        #region SettingsChangedEvents

        public event EventHandler<SettingsChangedEventArgs<PickDisplaySettings>> PickDisplayPropertyChanged;
        public event EventHandler<SettingsChangedEventArgs<PickDisplaySettings.FilterMode>> FilterModeValueChanged;
        public event EventHandler<SettingsChangedEventArgs<PickModelType>> TypeVisibleValueChanged;
        public event EventHandler<SettingsChangedEventArgs<string>> DataTypeVisibleValueChanged;
        public event EventHandler<SettingsChangedEventArgs<double>> PickSizeValueChanged;
        public event EventHandler<SettingsChangedEventArgs<double>> PickScaleValueChanged;

        #endregion SettingsChangedEvents

        #region Filter Mode

        public class FilterModeProperty : Property<FilterMode>
        {
            public override FilterMode DefaultValue { get { return FilterMode.All; } }
        }

        /// <summary>
        /// Data is an alias with the same underlying value as Selected, so the two compare equal
        /// and can't be told apart once stored.
        /// </summary>
        public enum FilterMode
        {
            None,
            All,
            Selected,
            Data = Selected
        }

        /// <summary>
        /// The event is raised after every call, even when the stored mode is unchanged.
        /// </summary>
        public void SetFilterModeValue(FilterMode mode)
        {
            this.SetObject<FilterModeProperty, FilterMode>(SettingsBase.APPLY_TO_ALL, mode);
            if (null != FilterModeValueChanged)
            {
                FilterModeValueChanged(this, new SettingsChangedEventArgs<PickDisplaySettings.FilterMode>(mode));
            }
        }

        public PickDisplaySettings.FilterMode GetFilterModeValue()
        {
            return this.GetObject<FilterModeProperty, FilterMode>(SettingsBase.APPLY_TO_ALL);
        }

        #endregion Filter Mode

        #region Type

        /// <summary>
        /// Default true: a pick type whose flag was never set reads as visible.
        /// </summary>
        public class TypeVisibleProperty : Property<bool>
        {
            public override Boolean DefaultValue { get { return true; } }
        }

        #endregion Type

        #region Data Type

        /// <summary>
        /// Default false: a data type name that was never set reads as hidden, the reverse of the
        /// type flags.
        /// </summary>
        public class DataTypeVisibleProperty : Property<bool>
        {
            public override bool DefaultValue { get { return false; } }
        }

        #endregion Data Type

        #region Edge

        public class EdgeVisibleProperty : Property<bool>
        {
            public override Boolean DefaultValue { get { return true; } }
        }

        #endregion Edge

        #region Fill

        public class FillVisibleProperty : Property<bool>
        {
            public override Boolean DefaultValue { get { return true; } }
        }
        #endregion Fill

        #region Pick Size

        /// <summary>
        /// Both size and scale start at 1 until set.
        /// </summary>
        public class PickSizeProperty : Property<double>
        {
            public override double DefaultValue { get { return 1d; } }
        }

        #endregion Pick Size

        #region Pick Scale

        public class PickScaleProperty : Property<double>
        {
            public override double DefaultValue { get { return 1d; } }
        }

        #endregion Pick Scale

        #region Visibility

        public void SetTypeVisibleValue(PickModelType type, Boolean value)
        {
            // The key is the enum member name, for example "BedType", so each pick type has its
            // own entry; the event carries the type, not the new flag, so handlers call
            // GetTypeVisibleValue.
            this.SetBool<TypeVisibleProperty>(type.ToString(), value);
            if (null != TypeVisibleValueChanged)
            {
                TypeVisibleValueChanged(this, new SettingsChangedEventArgs<PickModelType>(type));
            }
        }

        public Boolean GetTypeVisibleValue(PickModelType type)
        {
            return this.GetBool<TypeVisibleProperty>(type.ToString());
        }
        #endregion Visibility

        #region Data Type Visibility

        public void SetDataTypeVisibleValue(String typeName, Boolean value)
        {
            // The data type name string is used as the key exactly as given; the event passes only
            // that name.
            this.SetBool<DataTypeVisibleProperty>(typeName, value);
            if (null != DataTypeVisibleValueChanged)
            {
                DataTypeVisibleValueChanged(this, new SettingsChangedEventArgs<string>(typeName));
            }
        }

        public Boolean GetDataTypeVisibleValue(String typeName)
        {
            return this.GetBool<DataTypeVisibleProperty>(typeName);
        }

        #endregion Data Type Visibility

        #region Size

        public Double PickSizeValue
        {
            get
            {
                // Size is one value shared by all picks, not stored per type.
                return this.GetDouble<PickSizeProperty>(SettingsBase.APPLY_TO_ALL);
            }
            set
            {
                this.SetDouble<PickSizeProperty>(SettingsBase.APPLY_TO_ALL, value);
                if (null != PickSizeValueChanged)
                {
                    PickSizeValueChanged(this, new SettingsChangedEventArgs<double>(value));
                }
            }
        }

        #endregion Size

        #region Scale

        public Double PickScaleValue
        {
            get
            {
                return this.GetDouble<PickScaleProperty>(SettingsBase.APPLY_TO_ALL);
            }
            set
            {
                // As with size, the event fires after the store is written and carries the value
                // just set.
                this.SetDouble<PickScaleProperty>(SettingsBase.APPLY_TO_ALL, value);
                if (null != PickScaleValueChanged)
                {
                    PickScaleValueChanged(this, new SettingsChangedEventArgs<double>(value));
                }
            }
        }

        #endregion Scale

    }
}
