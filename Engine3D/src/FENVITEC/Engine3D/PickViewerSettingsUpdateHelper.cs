/*
 * Routes pick-related viewer settings changes to a native subscriber held as a raw pointer. Static
 * Add/Remove pairs hook the helper's handlers on ViewerSettings.ShowPicksValueChanged and on three
 * events of the PickDisplaySettings object that the settings return. Each Add removes before
 * adding, so repeated calls keep one subscription per event. Dispose only clears the subscriber
 * pointer and leaves the handlers attached, so the Remove methods must be called first.
 */
using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.Engine3D
{
    internal partial class PickViewerSettingsUpdateHelper : IDisposable
    {
        public unsafe PickViewerSettingsUpdateHelper(IPickViewerSettingsEventSubscriber* subscriber)
        {
            _subscriber = subscriber;
        }

        /// <summary>
        /// Stored by the constructor and cleared by ReleaseSubscriber, but never freed here.
        /// </summary>
        private unsafe IPickViewerSettingsEventSubscriber* _subscriber;

        public static void AddSetShowPicksEvents(PickViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Delegate equality on target and method makes this remove a no-op on the first call
            // and a de-duplication on later ones. Two Add calls therefore still give one handler
            // call per change.
            settings.ShowPicksValueChanged -= new EventHandler<SettingsChangedEventArgs<bool>>(helper.ShowPicksValueChanged);
            settings.ShowPicksValueChanged += new EventHandler<SettingsChangedEventArgs<bool>>(helper.ShowPicksValueChanged);
        }

        public static void RemoveSetShowPicksEvents(PickViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.ShowPicksValueChanged -= new EventHandler<SettingsChangedEventArgs<bool>>(helper.ShowPicksValueChanged);
        }

        public static void AddPickDisplaySettingsEvents(PickViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Read fresh on every call, and the Remove method reads it again. Removal therefore
            // detaches from whatever object PickDisplaySettingsValue returns at that moment. A
            // null value throws NullReferenceException before any handler is touched.
            PickDisplaySettings displaySettings = settings.PickDisplaySettingsValue;
            displaySettings.TypeVisibleValueChanged -= new EventHandler<SettingsChangedEventArgs<PickModelType>>(helper.PickTypeVisibleValueChanged);
            displaySettings.TypeVisibleValueChanged += new EventHandler<SettingsChangedEventArgs<PickModelType>>(helper.PickTypeVisibleValueChanged);

            displaySettings.DataTypeVisibleValueChanged -= new EventHandler<SettingsChangedEventArgs<string>>(helper.PickDataTypeVisibleValueChanged);
            displaySettings.DataTypeVisibleValueChanged += new EventHandler<SettingsChangedEventArgs<string>>(helper.PickDataTypeVisibleValueChanged);

            displaySettings.PickSizeValueChanged -= new EventHandler<SettingsChangedEventArgs<double>>(helper.PickSizeValueChanged);
            displaySettings.PickSizeValueChanged += new EventHandler<SettingsChangedEventArgs<double>>(helper.PickSizeValueChanged);
        }

        public static void RemovePickDisplaySettingsEvents(PickViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            PickDisplaySettings displaySettings = settings.PickDisplaySettingsValue;
            displaySettings.TypeVisibleValueChanged -= new EventHandler<SettingsChangedEventArgs<PickModelType>>(helper.PickTypeVisibleValueChanged);

            displaySettings.DataTypeVisibleValueChanged -= new EventHandler<SettingsChangedEventArgs<string>>(helper.PickDataTypeVisibleValueChanged);

            displaySettings.PickSizeValueChanged -= new EventHandler<SettingsChangedEventArgs<double>>(helper.PickSizeValueChanged);
        }

        private unsafe void ReleaseSubscriber()
        {
            _subscriber = null;
        }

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
            // Holds the instance alive until the disposal steps above complete.
            GC.KeepAlive(this);
        }
    }
}
