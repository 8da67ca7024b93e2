/*
 * Connects a native viewer-settings subscriber, held as a raw pointer, to change events on a
 * ViewerSettings object. For each setting group, a static Add method hooks the helper's matching
 * handler and a Remove method unhooks it. Five such pairs cover scale factor, label colour,
 * reference line (show flag plus ruler origin), interval markers and the external display
 * interval. Every Add first removes the same handler, so calling it repeatedly keeps one
 * subscription. Dispose only drops the subscriber pointer and unhooks nothing, so each Add needs
 * its Remove before the helper is disposed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.Engine3D
{
    internal partial class ViewerSettingsUpdateHelper : IDisposable
    {

        public unsafe ViewerSettingsUpdateHelper(IViewerSettingsEventSubscriber* subscriber)
        {
            _subscriber = subscriber;
        }
        /// <summary>
        /// A raw pointer the helper never frees; ReleaseSubscriber only nulls it.
        /// </summary>
        private unsafe IViewerSettingsEventSubscriber* _subscriber;

        public static void AddScalingFactorEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Removing the equal delegate first means that two AddScalingFactorEvents calls leave
            // one subscription. One scale change then reaches the handler once, not twice.
            settings.ScaleFactorValueChanged -= new EventHandler<SettingsChangedEventArgs<double>>(helper.ScaleFactorValueChanged);
            settings.ScaleFactorValueChanged += new EventHandler<SettingsChangedEventArgs<double>>(helper.ScaleFactorValueChanged);
        }

        /// <summary>
        /// Removing a handler that is not attached is harmless, so this can run even if the Add
        /// method never did.
        /// </summary>
        public static void RemoveScalingFactorEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.ScaleFactorValueChanged -= new EventHandler<SettingsChangedEventArgs<double>>(helper.ScaleFactorValueChanged);
        }

        public static void AddLabelColourEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.LabelColourValueChanged -= new EventHandler<SettingsChangedEventArgs<Color>>(helper.LabelColourValueChanged);
            settings.LabelColourValueChanged += new EventHandler<SettingsChangedEventArgs<Color>>(helper.LabelColourValueChanged);
        }

        public static void RemoveLabelColourEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.LabelColourValueChanged -= new EventHandler<SettingsChangedEventArgs<Color>>(helper.LabelColourValueChanged);
        }

        /// <summary>
        /// The reference line group spans two events. RemoveRefLineEvents must detach both, or
        /// RulerOrigin changes would still reach the helper.
        /// </summary>
        public static void AddRefLineEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.ShowRefLineValueChanged -= new EventHandler<SettingsChangedEventArgs<bool>>(helper.ShowRefLineValueChanged);
            settings.ShowRefLineValueChanged += new EventHandler<SettingsChangedEventArgs<bool>>(helper.ShowRefLineValueChanged);
            settings.RulerOriginValueChanged -= new EventHandler<SettingsChangedEventArgs<double>>(helper.RulerOriginValueChanged);
            settings.RulerOriginValueChanged += new EventHandler<SettingsChangedEventArgs<double>>(helper.RulerOriginValueChanged);
        }

        public static void RemoveRefLineEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.ShowRefLineValueChanged -= new EventHandler<SettingsChangedEventArgs<bool>>(helper.ShowRefLineValueChanged);
            settings.RulerOriginValueChanged -= new EventHandler<SettingsChangedEventArgs<double>>(helper.RulerOriginValueChanged);
        }

        public static void AddDisplayIntervalMarkersEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.DisplayIntervalMarkersValueChanged -= new EventHandler<SettingsChangedEventArgs<bool>>(helper.DisplayIntervalMarkersValueChanged);
            settings.DisplayIntervalMarkersValueChanged += new EventHandler<SettingsChangedEventArgs<bool>>(helper.DisplayIntervalMarkersValueChanged);
        }

        public static void RemoveDisplayIntervalMarkersEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.DisplayIntervalMarkersValueChanged -= new EventHandler<SettingsChangedEventArgs<bool>>(helper.DisplayIntervalMarkersValueChanged);
        }

        public static void AddExternalDisplayIntervalEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Unlike the other events here, its arguments carry the nested
            // ViewerSettings.DisplayInterval type, and the handler's signature must match it.
            settings.ExternalDisplayIntervalChanged -= new EventHandler<SettingsChangedEventArgs<ViewerSettings.DisplayInterval>>(helper.ExternalDisplayIntervalChanged);
            settings.ExternalDisplayIntervalChanged += new EventHandler<SettingsChangedEventArgs<ViewerSettings.DisplayInterval>>(helper.ExternalDisplayIntervalChanged);
        }

        public static void RemoveExternalDisplayIntervalEvents(ViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.ExternalDisplayIntervalChanged -= new EventHandler<SettingsChangedEventArgs<ViewerSettings.DisplayInterval>>(helper.ExternalDisplayIntervalChanged);
        }

        private unsafe void ReleaseSubscriber()
        {
            _subscriber = null;
        }

        /// <summary>
        /// A false argument leaves the pointer as it is.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseSubscriber();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps the instance reachable until Dispose(true) and SuppressFinalize return.
            GC.KeepAlive(this);
        }
    }
}
