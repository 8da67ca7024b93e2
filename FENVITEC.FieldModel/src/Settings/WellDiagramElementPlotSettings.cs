/*
 * Holds the plot options for one well diagram element: the plotted data type, the array index used
 * for the x axis, and whether a label and a legend are shown. Every option is stored in the base
 * settings store under the shared APPLY_TO_ALL key, and a nested property type per option fixes
 * its value type and default. Each setter writes the value first and then raises its own change
 * event carrying the new value, so handlers that read the property back see the update.
 */
#region Using Directives
using System;


using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Events;
using System.Runtime.CompilerServices;

#endregion

namespace FENVITEC.FieldModel.Settings
{
    public class WellDiagramElementPlotSettings : SettingsBase
    {
        /// <summary>
        /// There is one event per option. Each fires after every set, whether or not the value
        /// actually differs, and only when a handler is attached.
        /// </summary>
        public event EventHandler<SettingsChangedEventArgs<WellDiagramPlotDataType>> ElementPlotTypeValueChanged;
        public event EventHandler<SettingsChangedEventArgs<int>> ElementPlotDataXArrayIndexValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> ElementPlotDisplayLabelValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> ElementPlotDisplayDataLegendValueChanged;
        /// <summary>
        /// Carries the whole settings instance rather than a single value, and only
        /// RaisePropertyChangedEvent raises it.
        /// </summary>
        public event EventHandler<SettingsChangedEventArgs<WellDiagramElementPlotSettings>> PropertyChanged;

        #region SettingsBase.Property SubClasses
        /// <summary>
        /// Defaults are None for the data type, 0 for the x index, and false for both label and
        /// legend.
        /// </summary>
        public class ElementPlotDataTypeProperty : SettingsBase.Property<WellDiagramPlotDataType>
        {
            public override WellDiagramPlotDataType DefaultValue
            {
                get
                {
                    return WellDiagramPlotDataType.None;
                }
            }
        }
        public class ElementPlotDataXArrayIndexProperty : SettingsBase.Property<int>
        {
            public override int DefaultValue
            {
                get
                {
                    return 0;
                }
            }
        }
        public class DisplayDataLabelProperty : SettingsBase.Property<bool>
        {
            public override bool DefaultValue
            {
                get
                {
                    return false;
                }
            }
        }
        public class DisplayDataLegendProperty : SettingsBase.Property<bool>
        {
            public override bool DefaultValue
            {
                get
                {
                    return false;
                }
            }
        }
        #endregion

        #region Public Get/Set for properties

        /// <summary>
        /// type of data plotted for the element.
        /// </summary>
        public WellDiagramPlotDataType ElementPlotDataTypeValue
        {
            get
            {
                return this.GetObject<ElementPlotDataTypeProperty, WellDiagramPlotDataType>(APPLY_TO_ALL);
            }
            set
            {
                // The value is stored before the event is raised, so a handler reading
                // ElementPlotDataTypeValue gets the new value.
                this.SetObject<ElementPlotDataTypeProperty, WellDiagramPlotDataType>(APPLY_TO_ALL, value);
                // The delegate is null when nobody has subscribed, and invoking it then would
                // throw NullReferenceException.
                if (ElementPlotTypeValueChanged != null)
                {
                    ElementPlotTypeValueChanged(this, new SettingsChangedEventArgs<WellDiagramPlotDataType>(value));
                }
            }
        }
        /// <summary>
        /// index of the value to use for the x axis of the plot.
        /// </summary>
        public int ElementPlotDataXArrayIndexValue
        {
            get
            {
                return this.GetObject<ElementPlotDataXArrayIndexProperty, int>(APPLY_TO_ALL);
            }
            set
            {
                // No range check is made here, so a negative or out-of-range index is stored and
                // broadcast as given.
                this.SetObject<ElementPlotDataXArrayIndexProperty, int>(APPLY_TO_ALL, value);
                if (ElementPlotDataXArrayIndexValueChanged != null)
                {
                    ElementPlotDataXArrayIndexValueChanged(this, new SettingsChangedEventArgs<int>(value));
                }
            }
        }

        /// <summary>
        /// indicates whether the data type label is displayed.
        /// </summary>
        public bool ElementPlotDisplayLabelValue
        {
            get
            {
                return this.GetObject<DisplayDataLabelProperty, bool>(APPLY_TO_ALL);
            }
            set
            {
                // Follows the same write-then-notify pattern as the other setters, and the event
                // argument holds the new flag.
                this.SetObject<DisplayDataLabelProperty, bool>(APPLY_TO_ALL, value);
                if (ElementPlotDisplayLabelValueChanged != null)
                {
                    ElementPlotDisplayLabelValueChanged(this, new SettingsChangedEventArgs<bool>(value));
                }
            }
        }

        /// <summary>
        /// indicates whether the plot's legend is displayed.
        /// </summary>
        public bool ElementPlotDisplayLegendValue
        {
            get
            {
                return this.GetObject<DisplayDataLegendProperty, bool>(APPLY_TO_ALL);
            }
            set
            {
                this.SetObject<DisplayDataLegendProperty, bool>(APPLY_TO_ALL, value);
                if (ElementPlotDisplayDataLegendValueChanged != null)
                {
                    ElementPlotDisplayDataLegendValueChanged(this, new SettingsChangedEventArgs<bool>(value));
                }
            }
        }
        #endregion

        #region Events & Delegates
        /// <summary>
        /// Sends the instance itself as the payload, so a handler can read all four options at
        /// once.
        /// </summary>
        private void RaisePropertyChangedEvent()
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new SettingsChangedEventArgs<WellDiagramElementPlotSettings>(this));
            }
        }
        #endregion
    }
}
