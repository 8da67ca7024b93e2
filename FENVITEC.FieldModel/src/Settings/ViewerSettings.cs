using System;
using System.Drawing;
using FENVITEC.FieldModel.Events;

namespace FENVITEC.FieldModel.Settings
{
    /// <summary>
    /// What a 3D viewer shows and how. Every value is stored under APPLY_TO_ALL; each setter
    /// stores the value and then raises its own change event with the new value, so the engine
    /// follows every change the panel or the host makes.
    /// </summary>
    public class ViewerSettings : SettingsBase
    {
        /// <summary>
        /// A depth interval, Top above Bottom.
        /// </summary>
        public struct DisplayInterval
        {
            public DisplayInterval(double top, double bottom)
            {
                Top = top;
                Bottom = bottom;
            }

            public double Top { get; set; }

            public double Bottom { get; set; }
        }

        public ViewerSettings()
        {
            // Each viewer owns one pick and one diagram settings object, so listeners attached to
            // them keep seeing the values that the viewer changes.
            PickDisplaySettingsValue = new PickDisplaySettings();
            WellDiagramDisplaySettingsValue = new WellDiagramDisplaySettings();
        }

        #region Properties

        public class ShowPicksProperty : Property<bool> { public override bool DefaultValue { get { return true; } } }
        public class ShowImageProperty : Property<bool> { public override bool DefaultValue { get { return true; } } }
        public class ShowWellDiagramProperty : Property<bool> { public override bool DefaultValue { get { return true; } } }
        public class ShowRefLineProperty : Property<bool> { public override bool DefaultValue { get { return false; } } }
        public class RulerOriginProperty : Property<double> { public override double DefaultValue { get { return 0; } } }
        public class LabelColourProperty : Property<Color> { public override Color DefaultValue { get { return Color.White; } } }
        public class FillColourProperty : Property<Color> { public override Color DefaultValue { get { return Color.White; } } }
        public class FillTransparencyProperty : Property<double> { public override double DefaultValue { get { return 0; } } }
        public class MoveToIntervalProperty : Property<bool> { public override bool DefaultValue { get { return false; } } }
        public class DisplayIntervalMarkersProperty : Property<bool> { public override bool DefaultValue { get { return false; } } }
        public class ScaleFactorProperty : Property<double> { public override double DefaultValue { get { return 1; } } }
        public class DepthScaleProperty : Property<double> { public override double DefaultValue { get { return 1; } } }
        public class DisplayInterval3DProperty : Property<DisplayInterval> { public override DisplayInterval DefaultValue { get { return new DisplayInterval(); } } }
        public class ExternalDisplayIntervalProperty : Property<DisplayInterval> { public override DisplayInterval DefaultValue { get { return new DisplayInterval(); } } }
        public class WellDisplayNameProperty : Property<string> { public override string DefaultValue { get { return string.Empty; } } }
        public class PickDisplaySettingsProperty : Property<PickDisplaySettings> { public override PickDisplaySettings DefaultValue { get { return null; } } }
        public class WellDiagramDisplaySettingsProperty : Property<WellDiagramDisplaySettings> { public override WellDiagramDisplaySettings DefaultValue { get { return null; } } }

        #endregion

        #region Values

        public bool ShowPicksValue
        {
            get { return GetBool<ShowPicksProperty>(APPLY_TO_ALL); }
            set { SetBool<ShowPicksProperty>(APPLY_TO_ALL, value); Raise(ShowPicksValueChanged, value); }
        }

        public bool ShowImageValue
        {
            get { return GetBool<ShowImageProperty>(APPLY_TO_ALL); }
            set { SetBool<ShowImageProperty>(APPLY_TO_ALL, value); Raise(ShowImageValueChanged, value); }
        }

        public bool ShowWellDiagramValue
        {
            get { return GetBool<ShowWellDiagramProperty>(APPLY_TO_ALL); }
            set { SetBool<ShowWellDiagramProperty>(APPLY_TO_ALL, value); Raise(ShowWellDiagramValueChanged, value); }
        }

        /// <summary>
        /// The depth reference line, drawn from RulerOriginValue.
        /// </summary>
        public bool ShowRefLineValue
        {
            get { return GetBool<ShowRefLineProperty>(APPLY_TO_ALL); }
            set { SetBool<ShowRefLineProperty>(APPLY_TO_ALL, value); Raise(ShowRefLineValueChanged, value); }
        }

        /// <summary>
        /// Vertical position of the ruler origin, as a fraction of the shown interval.
        /// </summary>
        public double RulerOriginValue
        {
            get { return GetDouble<RulerOriginProperty>(APPLY_TO_ALL); }
            set { SetDouble<RulerOriginProperty>(APPLY_TO_ALL, value); Raise(RulerOriginValueChanged, value); }
        }

        public Color LabelColourValue
        {
            get { return GetObject<LabelColourProperty, Color>(APPLY_TO_ALL); }
            set { SetObject<LabelColourProperty, Color>(APPLY_TO_ALL, value); Raise(LabelColourValueChanged, value); }
        }

        /// <summary>
        /// Colour of image samples that hold no value.
        /// </summary>
        public Color FillColourValue
        {
            get { return GetObject<FillColourProperty, Color>(APPLY_TO_ALL); }
            set { SetObject<FillColourProperty, Color>(APPLY_TO_ALL, value); Raise(FillColourValueChanged, value); }
        }

        /// <summary>
        /// 0 draws the fill opaque, 1 leaves it invisible.
        /// </summary>
        public double FillTransparencyValue
        {
            get { return GetDouble<FillTransparencyProperty>(APPLY_TO_ALL); }
            set { SetDouble<FillTransparencyProperty>(APPLY_TO_ALL, value); Raise(FillTransparencyValueChanged, value); }
        }

        /// <summary>
        /// True moves the camera to each interval the host shows (ShowInterval).
        /// </summary>
        public bool MoveToIntervalValue
        {
            get { return GetBool<MoveToIntervalProperty>(APPLY_TO_ALL); }
            set { SetBool<MoveToIntervalProperty>(APPLY_TO_ALL, value); Raise(MoveToIntervalValueChanged, value); }
        }

        /// <summary>
        /// True marks each interval the host shows with markers in the 3D view.
        /// </summary>
        public bool DisplayIntervalMarkersValue
        {
            get { return GetBool<DisplayIntervalMarkersProperty>(APPLY_TO_ALL); }
            set { SetBool<DisplayIntervalMarkersProperty>(APPLY_TO_ALL, value); Raise(DisplayIntervalMarkersValueChanged, value); }
        }

        /// <summary>
        /// Vertical exaggeration of the view.
        /// </summary>
        public double ScaleFactorValue
        {
            get { return GetDouble<ScaleFactorProperty>(APPLY_TO_ALL); }
            set { SetDouble<ScaleFactorProperty>(APPLY_TO_ALL, value); Raise(ScaleFactorValueChanged, value); }
        }

        /// <summary>
        /// Depth units per horizontal model unit; feet per metre when depths are in metres.
        /// </summary>
        public double DepthScaleValue
        {
            get { return GetDouble<DepthScaleProperty>(APPLY_TO_ALL); }
            set { SetDouble<DepthScaleProperty>(APPLY_TO_ALL, value); }
        }

        /// <summary>
        /// The depth interval the 3D view currently shows.
        /// </summary>
        public DisplayInterval DisplayInterval3DValue
        {
            get { return GetObject<DisplayInterval3DProperty, DisplayInterval>(APPLY_TO_ALL); }
            set { SetObject<DisplayInterval3DProperty, DisplayInterval>(APPLY_TO_ALL, value); Raise(DisplayInterval3DChanged, value); }
        }

        /// <summary>
        /// The depth interval the host shows elsewhere (a log plot), which the 3D view can mark.
        /// </summary>
        public DisplayInterval ExternalDisplayIntervalValue
        {
            get { return GetObject<ExternalDisplayIntervalProperty, DisplayInterval>(APPLY_TO_ALL); }
            set { SetObject<ExternalDisplayIntervalProperty, DisplayInterval>(APPLY_TO_ALL, value); Raise(ExternalDisplayIntervalChanged, value); }
        }

        public string WellDisplayNameValue
        {
            get { return GetString<WellDisplayNameProperty>(APPLY_TO_ALL); }
            set { SetString<WellDisplayNameProperty>(APPLY_TO_ALL, value); }
        }

        public PickDisplaySettings PickDisplaySettingsValue
        {
            get { return GetObject<PickDisplaySettingsProperty, PickDisplaySettings>(APPLY_TO_ALL); }
            set { SetObject<PickDisplaySettingsProperty, PickDisplaySettings>(APPLY_TO_ALL, value); }
        }

        public WellDiagramDisplaySettings WellDiagramDisplaySettingsValue
        {
            get { return GetObject<WellDiagramDisplaySettingsProperty, WellDiagramDisplaySettings>(APPLY_TO_ALL); }
            set { SetObject<WellDiagramDisplaySettingsProperty, WellDiagramDisplaySettings>(APPLY_TO_ALL, value); }
        }

        #endregion

        #region SettingsChangedEvents

        public event EventHandler<SettingsChangedEventArgs<bool>> ShowPicksValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> ShowImageValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> ShowWellDiagramValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> ShowRefLineValueChanged;
        public event EventHandler<SettingsChangedEventArgs<double>> RulerOriginValueChanged;
        public event EventHandler<SettingsChangedEventArgs<Color>> LabelColourValueChanged;
        public event EventHandler<SettingsChangedEventArgs<Color>> FillColourValueChanged;
        public event EventHandler<SettingsChangedEventArgs<double>> FillTransparencyValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> MoveToIntervalValueChanged;
        public event EventHandler<SettingsChangedEventArgs<bool>> DisplayIntervalMarkersValueChanged;
        public event EventHandler<SettingsChangedEventArgs<double>> ScaleFactorValueChanged;
        public event EventHandler<SettingsChangedEventArgs<DisplayInterval>> DisplayInterval3DChanged;

        public event EventHandler<SettingsChangedEventArgs<DisplayInterval>> ExternalDisplayIntervalChanged;

        private void Raise<T>(EventHandler<SettingsChangedEventArgs<T>> handler, T value)
        {
            if (handler != null)
                handler(this, new SettingsChangedEventArgs<T>(value));
        }

        #endregion
    }
}
