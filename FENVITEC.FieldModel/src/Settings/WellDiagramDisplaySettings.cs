/*
 * Stores the display options of a well diagram in the keyed property store inherited from
 * SettingsBase, and raises change events when they are set. Visibility flags and plot settings are
 * stored per element type or per element, using the value's ToString() as the key. The front
 * slice, side slice and the two numeric limits are stored once under APPLY_TO_ALL. Each setter
 * writes to the store first and then raises its own event, and some setters also raise the
 * aggregate WellDiagramDisplayPropertyChanged. The two slice objects forward their own changes
 * back through this class's slice events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FENVITEC.FieldModel.Events;

namespace FENVITEC.FieldModel.Settings
{
    public class WellDiagramDisplaySettings : SettingsBase
    {
        /// <summary>
        /// Side slice defaults: hidden, sweeping from 0 to 180 degrees.
        /// </summary>
        private const bool defaultShowSideSlice = false;
        private const int defaultSideSliceStartAngleDeg = 0;
        private const int defaultSideSliceEndAngleDeg = 180;

        /// <summary>
        /// Front slice defaults: hidden, with top and bottom depth both 0.
        /// </summary>
        private const bool defaultShowFrontSlice = false;
        private const double defaultFrontSliceTopDepth = 0;
        private const double defaultFrontSliceBottomDepth = 0;

        /// <summary>
        /// Limits returned by the MaximumNumber property classes below when nothing else applies.
        /// </summary>
        private const int defaultMaximumNumberDataPoints = 500;
        private const int defaultMaximumNumberDataLabels = 50;

        /// <summary>
        /// Both slices are assigned through their property setters, so this object subscribes to
        /// each slice's PropertyChanged from the start. The side slice passes its angles through
        /// the same two numeric parameters that the front slice uses for depths, so 0 and 180
        /// become its bounds.
        /// </summary>
        public WellDiagramDisplaySettings()
        {
            FrontSliceSettingsValue = new WellDiagramSliceSettings(defaultShowFrontSlice, defaultFrontSliceTopDepth, defaultFrontSliceBottomDepth);
            SideSliceSettingsValue = new WellDiagramSliceSettings(defaultShowSideSlice, defaultSideSliceStartAngleDeg, defaultSideSliceEndAngleDeg);
        }

        /// <summary>
        /// Builds a new settings object, copies the stored values into it, and then gives the copy
        /// slice objects of its own.
        /// </summary>
        public WellDiagramDisplaySettings Copy()
        {
            WellDiagramDisplaySettings copiedWellDiagramDisplaySettings = new WellDiagramDisplaySettings();
            this.CopyTo(copiedWellDiagramDisplaySettings);
            // Assigning fresh slices through the setters subscribes the copy's handlers to them,
            // so edits to the copy's slices raise the copy's events and not the source's. If a
            // source slice is null, the copy keeps a default-constructed slice.
            copiedWellDiagramDisplaySettings.FrontSliceSettingsValue = new WellDiagramSliceSettings();
            if(FrontSliceSettingsValue != null)
                FrontSliceSettingsValue.CopyTo(copiedWellDiagramDisplaySettings.FrontSliceSettingsValue);
            copiedWellDiagramDisplaySettings.SideSliceSettingsValue = new WellDiagramSliceSettings();
            if(SideSliceSettingsValue != null)
                SideSliceSettingsValue.CopyTo(copiedWellDiagramDisplaySettings.SideSliceSettingsValue);
            return copiedWellDiagramDisplaySettings;
        }


        /// <summary>
        /// Aggregate notification carrying this whole settings object, for listeners that do not
        /// care which option changed.
        /// </summary>
        private void RaisePropertyChangedEvent()
        {
            if (WellDiagramDisplayPropertyChanged != null)
                WellDiagramDisplayPropertyChanged(this, new SettingsChangedEventArgs<WellDiagramDisplaySettings>(this));
        }

        //ElementTypeVisible
        public class ElementTypeVisibleProperty : Property<bool> { public override bool DefaultValue { get { return true; } } }
        /// <summary>
        /// Compares the new value with the current one first, so setting the same value again
        /// raises no events. The key is the element type's ToString().
        /// </summary>
        public void SetElementTypeVisibleValue(WellDiagramElementType elementType, bool value)
        {
            bool oldValue = GetElementTypeVisibleValue(elementType);
            if (value != oldValue)
            {
                // The value is stored before either event fires, so handlers that read it back see
                // the new value.
                SetBool<ElementTypeVisibleProperty>(elementType.ToString(), value);

                if (null != ElementTypeVisibleValueChanged)
                    ElementTypeVisibleValueChanged(this, new SettingsChangedEventArgs<WellDiagramElementType>(elementType));
                RaisePropertyChangedEvent();
            }
        }
        public bool GetElementTypeVisibleValue(WellDiagramElementType elementType)
        {
            return GetBool<ElementTypeVisibleProperty>(elementType.ToString());
        }
        public event EventHandler<SettingsChangedEventArgs<WellDiagramElementType>> ElementTypeVisibleValueChanged;

        //ElementVisible
        public class ElementVisibleProperty : Property<bool> { public override bool DefaultValue { get { return false; } } }
        /// <summary>
        /// Works like SetElementTypeVisibleValue but is keyed by element.ToString(). Set and Get
        /// use the same property class and key, so a written value reads back through
        /// GetElementVisibleValue.
        /// </summary>
        public void SetElementVisibleValue(WellDiagramElement element, bool value)
        {
            bool oldValue = GetElementVisibleValue(element);
            if (value != oldValue)
            {
                SetBool<ElementTypeVisibleProperty>(element.ToString(), value);

                if (null != ElementVisibleValueChanged)
                    ElementVisibleValueChanged(this, new SettingsChangedEventArgs<WellDiagramElement>(element));
                RaisePropertyChangedEvent();
            }
        }
        public bool GetElementVisibleValue(WellDiagramElement element)
        {
            return GetBool<ElementTypeVisibleProperty>(element.ToString());
        }
        public event EventHandler<SettingsChangedEventArgs<WellDiagramElement>> ElementVisibleValueChanged;
        
        //Front Slice Setting
        public class WellDiagramFrontSliceSettingsProperty : Property<WellDiagramSliceSettings> { public override WellDiagramSliceSettings DefaultValue { get { return null; } } }
        /// <summary>
        /// A single front slice object stored under APPLY_TO_ALL rather than per element.
        /// </summary>
        public WellDiagramSliceSettings FrontSliceSettingsValue
        {
            get
            {
                return GetObject<WellDiagramFrontSliceSettingsProperty, WellDiagramSliceSettings>(APPLY_TO_ALL);
            }
            set
            {
                SetObject<WellDiagramFrontSliceSettingsProperty, WellDiagramSliceSettings>(APPLY_TO_ALL, value);
                // Subscribing here turns in-place edits of the slice object into
                // FrontSliceOptionsChanged. Each assignment adds one subscription on the assigned
                // object.
                value.PropertyChanged += value_FrontSlicePropertyChanged;
                RaiseFrontSliceOptionsChangedEvent();
            }
        }
        /// <summary>
        /// Relays a change inside the front slice object as this class's front slice event.
        /// </summary>
        void value_FrontSlicePropertyChanged(object sender, SettingsChangedEventArgs<WellDiagramSliceSettings> e)
        {
            RaiseFrontSliceOptionsChangedEvent();
        }

        //The event and the method that raises the event.
        private void RaiseFrontSliceOptionsChangedEvent()
        {
            // The event argument is fetched again from the store, so it is whatever object is
            // currently assigned.
            if (FrontSliceOptionsChanged != null)
                FrontSliceOptionsChanged(this, new SettingsChangedEventArgs<WellDiagramSliceSettings>(FrontSliceSettingsValue));
        }
        public event EventHandler<SettingsChangedEventArgs<WellDiagramSliceSettings>> FrontSliceOptionsChanged;

        //Side Slice Setting
        public class WellDiagramSideSliceSettingsProperty : Property<WellDiagramSliceSettings> { public override WellDiagramSliceSettings DefaultValue { get { return null; } } }
        /// <summary>
        /// Mirrors FrontSliceSettingsValue for the side slice, with its own property key and event.
        /// </summary>
        public WellDiagramSliceSettings SideSliceSettingsValue
        {
            get
            {
                return GetObject<WellDiagramSideSliceSettingsProperty, WellDiagramSliceSettings>(APPLY_TO_ALL);
            }
            set
            {
                SetObject<WellDiagramSideSliceSettingsProperty, WellDiagramSliceSettings>(APPLY_TO_ALL, value);
                // Each assignment subscribes once to the new object, so later edits inside it
                // raise SideSliceOptionsChanged.
                value.PropertyChanged += value_SideSlicePropertyChanged;
                RaiseSideSliceOptionsChangedEvent();
            }
        }

        //The event and the method that raises the event.
        void value_SideSlicePropertyChanged(object sender, SettingsChangedEventArgs<WellDiagramSliceSettings> e)
        {
            RaiseSideSliceOptionsChangedEvent();
        }
        /// <summary>
        /// Like the front slice event, this re-reads the stored side slice for its argument.
        /// </summary>
        private void RaiseSideSliceOptionsChangedEvent()
        {
            if (SideSliceOptionsChanged != null)
                SideSliceOptionsChanged(this, new SettingsChangedEventArgs<WellDiagramSliceSettings>(SideSliceSettingsValue));
        }
        public event EventHandler<SettingsChangedEventArgs<WellDiagramSliceSettings>> SideSliceOptionsChanged;

        //Plot Settings
        
        public class WellDiagramPlotSettingsProperty : Property<WellDiagramElementPlotSettings> { public override WellDiagramElementPlotSettings DefaultValue { get { return new WellDiagramElementPlotSettings(); } } }
        /// <summary>
        /// Unlike the visibility setters, this does not compare with the old value, so both events
        /// fire on every call, even when the value is the same.
        /// </summary>
        public void SetElementPlotSettings(WellDiagramElement element, WellDiagramElementPlotSettings value)
        {
            SetObject<WellDiagramPlotSettingsProperty, WellDiagramElementPlotSettings>(element.ToString(), value);

            if (ElementPlotSettingsChanged != null)
                ElementPlotSettingsChanged(this, new SettingsChangedEventArgs<WellDiagramElement>(element));
            RaisePropertyChangedEvent();
        }
        /// <summary>
        /// The property class's DefaultValue builds a new WellDiagramElementPlotSettings each time
        /// it is read.
        /// </summary>
        public WellDiagramElementPlotSettings GetElementPlotSettings(WellDiagramElement element)
        {
            return GetObject<WellDiagramPlotSettingsProperty, WellDiagramElementPlotSettings>(element.ToString());
        }

        public event EventHandler<SettingsChangedEventArgs<WellDiagramElement>> ElementPlotSettingsChanged;
        
        //MaximumNumberDataPointsValue
        public class MaximumNumberDataPointsProperty : Property<int> { public override int DefaultValue { get { return defaultMaximumNumberDataPoints; } } }
        /// <summary>
        /// Upper limit on the number of data points, default 500.
        /// </summary>
        public int MaximumNumberDataPointsValue
        {
            get
            {
                return GetObject<MaximumNumberDataPointsProperty, int>(APPLY_TO_ALL);
            }
            set
            {
                // Raises MaximumNumberDataPointsValueChanged on every assignment, including an
                // unchanged value, and does not raise WellDiagramDisplayPropertyChanged.
                SetObject<MaximumNumberDataPointsProperty, int>(APPLY_TO_ALL, value);
                //The event and the method that raises the event.
                if (MaximumNumberDataPointsValueChanged != null)
                    MaximumNumberDataPointsValueChanged(this, new SettingsChangedEventArgs<int>(value));
            }
        }
        public event EventHandler<SettingsChangedEventArgs<int>> MaximumNumberDataPointsValueChanged;

        //MaximumNumberDataLabelsValue
        public class MaximumNumberDataLabelsProperty : Property<int> { public override int DefaultValue { get { return defaultMaximumNumberDataLabels; } } }
        /// <summary>
        /// Upper limit on the number of data labels, default 50. Like the data point limit, it
        /// raises its own event on every assignment.
        /// </summary>
        public int MaximumNumberDataLabelsValue
        {
            get
            {
                return GetObject<MaximumNumberDataLabelsProperty, int>(APPLY_TO_ALL);
            }
            set
            {
                SetObject<MaximumNumberDataLabelsProperty, int>(APPLY_TO_ALL, value);
                //The event and the method that raises the event.
                if (MaximumNumberDataLabelsValueChanged != null)
                    MaximumNumberDataLabelsValueChanged(this, new SettingsChangedEventArgs<int>(value));
            }
        }
        public event EventHandler<SettingsChangedEventArgs<int>> MaximumNumberDataLabelsValueChanged;


        /// <summary>
        /// Raised by the element type visibility, element visibility and plot settings setters. The
        /// slice and limit setters do not raise it.
        /// </summary>
        public event EventHandler<SettingsChangedEventArgs<WellDiagramDisplaySettings>> WellDiagramDisplayPropertyChanged;

    }
}
