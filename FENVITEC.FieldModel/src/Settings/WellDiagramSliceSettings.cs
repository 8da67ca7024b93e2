/*
 * Stores whether a well diagram slice is shown, along with its start and end values, each in the
 * base settings store under the APPLY_TO_ALL key. Every setter writes its value and then raises
 * PropertyChanged with the whole instance, so one event covers all three options. By default the
 * slice is shown, with start and end at 0.
 */
using System;
using FENVITEC.FieldModel.Events;

namespace FENVITEC.FieldModel.Settings
{
    public class WellDiagramSliceSettings : SettingsBase
    {
        public event EventHandler<SettingsChangedEventArgs<WellDiagramSliceSettings>> PropertyChanged;

        #region Helper classes
        public class ShowSliceProperty : Property<bool>
        {
            public override bool DefaultValue
            {
                get
                {
                    return true;
                }
            }
        }

        public class SliceStartValueProperty : Property<double>
        {
            public override double DefaultValue
            {
                get { return 0; }
            }
        }

        public class SliceEndValueProperty : Property<double>
        {
            public override double DefaultValue
            {
                get { return 0; }
            }
        }
        #endregion

        public bool ShowSliceValue
        {
            get
            {
                return (this.GetBool<ShowSliceProperty>(APPLY_TO_ALL));
            }
            set
            {
                // The event fires after every assignment, even when the value is unchanged.
                this.SetBool<ShowSliceProperty>(APPLY_TO_ALL, value);
                RaisePropertyChangedEvent();
            }
        }

        public double SliceStartValue
        {
            get
            {
                return (this.GetDouble<SliceStartValueProperty>(APPLY_TO_ALL));
            }
            set
            {
                this.SetDouble<SliceStartValueProperty>(APPLY_TO_ALL, value);
                RaisePropertyChangedEvent();
            }
        }

        public double SliceEndValue
        {
            get
            {
                return (this.GetDouble<SliceEndValueProperty>(APPLY_TO_ALL));
            }
            set
            {
                this.SetDouble<SliceEndValueProperty>(APPLY_TO_ALL, value);
                RaisePropertyChangedEvent();
            }
        }

        #region Event Handlers
        /// <summary>
        /// Skips raising when no handler is attached, which avoids calling a null delegate.
        /// </summary>
        private void RaisePropertyChangedEvent()
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new SettingsChangedEventArgs<WellDiagramSliceSettings>(this));
            }
        }
        #endregion


        public WellDiagramSliceSettings()
        {
        }

        /// <summary>
        /// Assigns through the properties, so each one runs its setter and PropertyChanged logic.
        /// Start and end are stored as given, with no check that start is below end.
        /// </summary>
        public WellDiagramSliceSettings(bool showSlice, double startValue, double endValue)
        {
            this.ShowSliceValue = showSlice;
            this.SliceStartValue = startValue;
            this.SliceEndValue = endValue;
        }
    }
}
