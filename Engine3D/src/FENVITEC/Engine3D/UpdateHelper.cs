namespace FENVITEC.Engine3D
{
    using System;
    using System.Linq;
    using FENVITEC.FieldModel.Events;
    using FENVITEC.FieldModel.Picks;
    using FENVITEC.FieldModel.Settings;
    using FENVITEC.FieldModel.Model;
    using static FENVITEC.FieldModel.Settings.ViewerSettings;

    unsafe internal partial class ImageViewerSettingsUpdateHelper : IDisposable
    {
        /// <summary>
        /// The subscriber pointer is only stored; this helper never allocates or frees what it
        /// points to, so the caller keeps ownership and must keep it valid while the helper is in
        /// use.
        /// </summary>
        public ImageViewerSettingsUpdateHelper(IImageViewerSettingsEventSubscriber* subscriber)
        {
            // hold here..nothing special
            _subscriber = subscriber;
        }

        #region fields

        IImageViewerSettingsEventSubscriber* _subscriber = null;

        #endregion

        #region setting event handlers

        /// <summary>
        /// Sets add set show image events
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void AddSetShowImageEvents(ImageViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Removing before adding keeps exactly one subscription, so calling this twice never
            // makes the handler run twice per change. Removing a handler that was never added does
            // nothing.
            settings.ShowImageValueChanged -= helper.ShowImageValueChanged;
            settings.ShowImageValueChanged += helper.ShowImageValueChanged;
        }

        /// <summary>
        /// Removes the set show image events
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void RemoveSetShowImageEvents(ImageViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.ShowImageValueChanged -= helper.ShowImageValueChanged;
        }
        

        /// <summary>
        /// Adds the fill events
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void AddFillEvents(ImageViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Each event is removed and re-added on its own, so a repeated call leaves one handler
            // on transparency and one on colour.
            settings.FillTransparencyValueChanged -= helper.FillTransparencyValueChanged;
            settings.FillTransparencyValueChanged += helper.FillTransparencyValueChanged;

            settings.FillColourValueChanged -= helper.FillColourValueChanged;
            settings.FillColourValueChanged += helper.FillColourValueChanged;
        }

        /// <summary>
        /// Removes the fill events
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void RemoveFillEvents(ImageViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            settings.FillTransparencyValueChanged -= helper.FillTransparencyValueChanged;
            settings.FillColourValueChanged -= helper.FillColourValueChanged;
        }        
        #endregion

        #region IDisposable typical declared pattern

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Only the pointer is cleared; the native subscriber stays alive because this class
            // does not own it.
            if (disposing)
            {
                _subscriber = null;
            }
        }
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
            // KeepAlive stops the collector from treating this object as unreachable before
            // Dispose(true) has finished.
            GC.KeepAlive(this);
        }

        #endregion
    }

    unsafe internal partial class WellDiagramViewerSettingsUpdateHelper : IDisposable
    {
        /// <summary>
        /// As with the image helper, the subscriber pointer is borrowed and the caller keeps
        /// ownership.
        /// </summary>
        public WellDiagramViewerSettingsUpdateHelper(IWellDiagramViewerSettingsEventSubscriber* subscriber)
        {
            // hold here..nothing special
            _subscriber = subscriber;
        }

        #region fields

        IWellDiagramViewerSettingsEventSubscriber* _subscriber = null;
        
        #endregion

        #region setting event handlers

        /// <summary>
        /// Adds the event to the diagram settings
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void AddWellDiagramDisplaySettingsEvents(WellDiagramViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // The nested settings object is read once, and its events are wired on that instance.
            // If WellDiagramDisplaySettingsValue is later replaced, the new object has no handlers
            // until this runs again.
            var wellDiagramSettings = settings.WellDiagramDisplaySettingsValue;
            settings.ShowWellDiagramValueChanged -= helper.ShowWellDiagramValueChanged;
            settings.ShowWellDiagramValueChanged += helper.ShowWellDiagramValueChanged;

            // Each remove-then-add pair keeps a single subscription per event even when this
            // method is called more than once.
            wellDiagramSettings.ElementTypeVisibleValueChanged -= helper.WellDiagramElementTypeVisibleValueChanged;
            wellDiagramSettings.ElementTypeVisibleValueChanged += helper.WellDiagramElementTypeVisibleValueChanged;

            wellDiagramSettings.ElementVisibleValueChanged -= helper.WellDiagramElementVisibleValueChanged;
            wellDiagramSettings.ElementVisibleValueChanged += helper.WellDiagramElementVisibleValueChanged;

            wellDiagramSettings.ElementPlotSettingsChanged -= helper.WellDiagramElementPlotSettingsChanged;
            wellDiagramSettings.ElementPlotSettingsChanged += helper.WellDiagramElementPlotSettingsChanged;
        }

        /// <summary>
        /// Removes the event from the diagram settings
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void RemoveWellDiagramDisplaySettingsEvents(WellDiagramViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            // Removal goes through the current WellDiagramDisplaySettingsValue. Handlers still
            // attached to an earlier, replaced instance are not removed here.
            var wellDiagramSettings = settings.WellDiagramDisplaySettingsValue;
            settings.ShowWellDiagramValueChanged -= helper.ShowWellDiagramValueChanged;

            wellDiagramSettings.ElementTypeVisibleValueChanged -= helper.WellDiagramElementTypeVisibleValueChanged;

            wellDiagramSettings.ElementVisibleValueChanged -= helper.WellDiagramElementVisibleValueChanged;

            wellDiagramSettings.ElementPlotSettingsChanged -= helper.WellDiagramElementPlotSettingsChanged;
        }

        /// <summary>
        /// Adds the slice events
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void AddSliceEvents(WellDiagramViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            var wellDiagramSettings = settings.WellDiagramDisplaySettingsValue;
            // The shared remove is done first so adding leaves exactly one front and one side
            // slice handler.
            RemoveSliceEvents(helper, settings);

            wellDiagramSettings.FrontSliceOptionsChanged += helper.FrontSliceOptionsChanged;

            wellDiagramSettings.SideSliceOptionsChanged += helper.SideSliceOptionsChanged;
        }

        /// <summary>
        /// Removes the slice events
        /// </summary>
        /// <param name="helper">The helper</param>
        /// <param name="settings">The settings</param>
        public static void RemoveSliceEvents(WellDiagramViewerSettingsUpdateHelper helper, ViewerSettings settings)
        {
            var wellDiagramSettings = settings.WellDiagramDisplaySettingsValue;

            wellDiagramSettings.FrontSliceOptionsChanged -= helper.FrontSliceOptionsChanged;

            wellDiagramSettings.SideSliceOptionsChanged -= helper.SideSliceOptionsChanged;
        }
        
        #endregion

        #region IDisposable typical declared pattern

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _subscriber = null;
            }
        }
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }

}
