/*
 * Routes View commands for one viewer panel either into the shared ViewerSettings or into direct
 * calls on the native viewer, and hosts the lazily created Coin3dWrapper singleton that owns the
 * native viewers. Most handlers take a typed command source from the sender, with its boxed
 * CommandParameter, and then write a ViewerSettings value or flip a flag. Camera commands instead
 * pass values to native zoom and move routines. SetDisplayInterval relies on the MoveToInterval
 * and DisplayIntervalMarkers flags stored by earlier commands. CleanUp detaches the handlers
 * before clearing the panel's command set, and Coin3dWrapper.CleanUp disposes the singleton so the
 * next Instance call builds a new one.
 */
namespace FENVITEC.Engine3D
{
    using FENVITEC.FieldModel.Events;
    using FENVITEC.FieldModel.Image;
    using FENVITEC.FieldModel.Model;
    using FENVITEC.FieldModel.Picks;
    using FENVITEC.FieldModel.Settings;
    using System;
    using System.Runtime.CompilerServices;
    using FENVITEC.Engine3D.Command;
    using FENVITEC.FieldModel;
    using static FENVITEC.FieldModel.Settings.ViewerSettings;


    unsafe internal partial class CommandHandler : IDisposable
    {
        /// <summary>
        /// Stores only the two panel handles, so the viewer, gnomon, background, scale and kit
        /// pointers start null. ZoomIn, ZoomOut, SetZoom and ChangeStereoMode dereference _viewer
        /// without a check, so it must be set before those commands run. SetShowGnomon tests
        /// _gnomon first instead.
        /// </summary>
        public CommandHandler(HWND__* intPtr, HWND__* gnomonPanel)
        {
            _mainPanel = intPtr;
            _gnomonPanel = gnomonPanel;
        }

        #region fields

        /// <summary>
        /// This handle's address, cast to int, is the key for View.GetCommands and
        /// View.ClearCommands, so it must not change while commands are registered for the panel.
        /// </summary>
        HWND__* _mainPanel;
        HWND__* _gnomonPanel;
        SoWinViewer* _viewer;
        SoWinViewer* _gnomonViewer;
        GnomonKit* _gnomon;
        SoVRMLBackground* _background;

        /// <summary>
        /// Read by SetDisplayVolume through HasWellDiagram without a null check, so that command
        /// needs a model in place.
        /// </summary>
        IFieldModel _model = null;
        /// <summary>
        /// Shared settings object that most handlers write to; none of them check it for null.
        /// </summary>
        ViewerSettings _viewerSettings = null;
        SoScale* _scale;
        ModelKit* _modelKit;
        #endregion

        #region initialize/finalize

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path clears the panel's commands, and it does not repeat the
            // handler removals that CleanUp performs.
            if (disposing)
            {
                FENVITEC.Engine3D.Command.View.ClearCommands((int)this._mainPanel);
                GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Detaches each handler from the command set keyed by this panel, and only then clears the
        /// set. Removing the delegates first drops the references from those command objects back
        /// to this handler, so a later Executed on them no longer reaches it.
        /// </summary>
        public void CleanUp()
        {
            // we globally clear the commands here for safety
            View commands = View.GetCommands((int)this._mainPanel);

            #region << remove commands events >>
            commands.SetShowPicks.Executed -= this.SetShowPicks_Executed;
            commands.SetShowImageData.Executed -= this.SetShowImageData_Executed;
            commands.SetShowWellDiagram.Executed -= this.SetShowWellDiagram_Executed;
            commands.ShowAll.Executed -= this.ShowAll_Executed;
            commands.ChangeCameraType.Executed -= this.ChangeCameraType_Executed;
            commands.ChangeCursorMode.Executed -= this.ChangeCursorMode_Executed;
            commands.ChangeStereoMode.Executed -= this.ChangeStereoMode_Executed;
            commands.ReturnToHomePosition.Executed -= this.ReturnToHomePosition_Executed;
            commands.NavButtonUp.Executed -= this.MoveCameraUp_Executed;
            commands.NavButtonDown.Executed -= this.MoveCameraDown_Executed;
            commands.NavButtonLeft.Executed -= RotateCameraLeft_Executed;
            commands.NavButtonRight.Executed -= RotateCameraRight_Executed;
            commands.TranslateCamera.Executed -= TranslateCamera_Executed;
            commands.SetCameraOrientation.Executed -= SetCameraOrientation_Executed;
            commands.SetShowRefLine.Executed -= SetShowRefLine_Executed;
            commands.GotoDepth.Executed -= GotoDepth_Executed;
            commands.SetDisplayInterval.Executed -= SetDisplayInterval_Executed;
            commands.SetMoveToInterval.Executed -= SetMoveToInterval_Executed;
            commands.SetDisplayIntervalMarkers.Executed -= SetDisplayIntervalMarkers_Executed;
            commands.SetDisplayVolume.Executed -= SetDisplayVolume_Executed;
            commands.OrientUp.Executed -= OrientUp_Executed;
            commands.SaveHome.Executed -= SaveHome_Executed;
            commands.SetScaleFactor.Executed -= SetScaleFactor_Executed;
            commands.ZoomIn.Executed -= ZoomIn_Executed;
            commands.ZoomOut.Executed -= ZoomOut_Executed;
            commands.SetZoom.Executed -= SetZoom_Executed;
            commands.SetPickTypeVisible.Executed -= SetPickTypeVisible_Executed;
            commands.SetPickDataTypeVisible.Executed -= SetPickDataTypeVisible_Executed;
            commands.SetPickSize.Executed -= SetPickSize_Executed;
            commands.SetWellDiagramElementTypeVisible.Executed -= SetWellDiagramElementTypeVisible_Executed;
            commands.SetWellDiagramElementVisible.Executed -= SetWellDiagramElementVisible_Executed;
            commands.SetWellDiagramElementPlotSettings.Executed -= SetWellDiagramElementPlotSettings_Executed;
            commands.SetShowGnomon.Executed -= SetShowGnomon_Executed;
            commands.SetBackgroundColourStart.Executed -= SetBackgroundColourStart_Executed;
            commands.SetBackgroundColourEnd.Executed -= SetBackgroundColourEnd_Executed;
            commands.SetLabelColour.Executed -= SetLabelColour_Executed;
            commands.SetFillColour.Executed -= SetFillColour_Executed;
            commands.SetFillTransparency.Executed -= SetFillTransparency_Executed;
            commands.SetRulerOrigin.Executed -= SetRulerOrigin_Executed;
            commands.Print.Executed -= Print_Executed;
            commands.GetBitmapOfCameraView.Executed -= GetBitmapOfCameraView_Executed;

            commands.SetFrontSliceOptions.Executed -= SetFrontSliceOptions_Executed;
            commands.SetSideSliceOptions.Executed -= SetSideSliceOptions_Executed;
            #endregion

            FENVITEC.Engine3D.Command.View.ClearCommands((int)this._mainPanel);
            GC.KeepAlive(this);
        }

        #endregion

        #region command event handlers
        private void ChangeStereoMode_Executed(object sender, EventArgs e)
        {

            // Toggles between no stereo and anaglyph. Any other stereo type that is currently set
            // counts as on and switches to none.
            if (_viewer->getStereoType() == SoWinViewer.StereoType.STEREO_NONE)
                _viewer->setStereoType(SoWinViewer.StereoType.STEREO_ANAGLYPH);
            else
                _viewer->setStereoType(SoWinViewer.StereoType.STEREO_NONE);

            // GC.KeepAlive(this) keeps the handler reachable until the native call above has
            // returned, so the collector cannot treat it as dead while unmanaged code still uses
            // its pointer fields. Most handlers end with the same call.
            GC.KeepAlive(this);
        }

        private void SetShowRefLine_Executed(object sender, EventArgs e)
        {
            // Flips the stored value instead of reading one from the sender, so two executions
            // restore the original state. SetShowPicks, SetShowImageData and SetShowWellDiagram
            // work the same way.
            _viewerSettings.ShowRefLineValue = !_viewerSettings.ShowRefLineValue;
            GC.KeepAlive(this);
        }

        private void SetRulerOrigin_Executed(object sender, EventArgs e)
        {
            // The sender is the command source itself, cast with as. It must be a
            // RulerOriginCommandSource, otherwise source is null and reading Value throws
            // NullReferenceException.
            View.RulerOriginCommandSource source = sender as View.RulerOriginCommandSource;
            _viewerSettings.RulerOriginValue = source.Value;

            GC.KeepAlive(this);
        }

        private void SetShowPicks_Executed(object sender, EventArgs e)
        {
            this._viewerSettings.ShowPicksValue = !_viewerSettings.ShowPicksValue;
            GC.KeepAlive(this);
        }

        private void ZoomIn_Executed(object sender, EventArgs e)
        {
            // ZoomIn and ZoomOut call the same zoom routine on the viewer's trackball with steps
            // of -0.1 and +0.1, so the two commands differ only in the sign of the step.
            zoom(getTrackball(_viewer), -0.1f);
            GC.KeepAlive(this);
        }

        private void ZoomOut_Executed(object sender, EventArgs e)
        {
            zoom(getTrackball(_viewer), 0.1f);
            GC.KeepAlive(this);
        }

        private void SetZoom_Executed(object sender, EventArgs e)
        {
            // Unlike the relative ZoomIn and ZoomOut steps, this passes the source's absolute Zoom
            // value to zoomToDist.
            View.ZoomCommandSource source = sender as View.ZoomCommandSource;
            float zoom = source.Zoom;

            zoomToDist(getTrackball(_viewer), zoom);

            GC.KeepAlive(this);
        }

        private void SetShowImageData_Executed(object sender, EventArgs e)
        { _viewerSettings.ShowImageValue = !_viewerSettings.ShowImageValue; GC.KeepAlive(this); }

        private void SetPickTypeVisible_Executed(object sender, EventArgs e)
        {
            View.PickTypeCommandSource source = sender as View.PickTypeCommandSource;

            var settings = _viewerSettings.PickDisplaySettingsValue;
            // The pick type is converted to PickModelType through int, so both enumerations must
            // keep the same underlying number for each pick type. CommandParameter must be a boxed
            // bool, or the cast throws InvalidCastException.
            settings.SetTypeVisibleValue(
                (FENVITEC.FieldModel.Model.PickModelType)(int)source.PickType,
                (bool)source.CommandParameter
                );

            GC.KeepAlive(this);
        }

        private void SetPickDataTypeVisible_Executed(object sender, EventArgs e)
        {
            // the source now knows what data type this is, and the command holds the value
            View.PickDataTypeCommandSource source = sender as View.PickDataTypeCommandSource;

            var settings = _viewerSettings.PickDisplaySettingsValue;
            // Visibility is keyed by the data type name held on the source. The filter mode is
            // then set to Data on every execution, whether the type was shown or hidden.
            settings.SetDataTypeVisibleValue(source.PickDataTypeName, 
                (bool)source.CommandParameter);
            settings.SetFilterModeValue(PickDisplaySettings.FilterMode.Data);

            GC.KeepAlive(this);
        }

        private void SetPickSize_Executed(object sender, EventArgs e)
        {
            View.PickSizeCommandSource source = sender as View.PickSizeCommandSource;

            // CommandParameter must box a double exactly, because an unboxing cast of a boxed
            // float or int throws InvalidCastException.
            _viewerSettings.PickDisplaySettingsValue.PickSizeValue =
                (double)source.CommandParameter;

            GC.KeepAlive(this);
        }


        private void SetShowWellDiagram_Executed(object sender, EventArgs e)
        { _viewerSettings.ShowWellDiagramValue = !_viewerSettings.ShowWellDiagramValue; GC.KeepAlive(this); }

        private void SetWellDiagramElementTypeVisible_Executed(object sender, EventArgs e)
        {
            View.WellDiagramElementTypeCommandSource source = sender as View.WellDiagramElementTypeCommandSource;

            _viewerSettings.WellDiagramDisplaySettingsValue.
                SetElementTypeVisibleValue(source.ElementType,
                (bool)source.CommandParameter);

            GC.KeepAlive(this);
        }

        private void SetWellDiagramElementVisible_Executed(object sender, EventArgs e)
        {
            View.WellDiagramElementCommandSource source = sender as View.WellDiagramElementCommandSource;

            _viewerSettings.WellDiagramDisplaySettingsValue.SetElementVisibleValue(
                source.Element,
                (bool)source.CommandParameter);

            GC.KeepAlive(this);
        }

        private void SetWellDiagramElementPlotSettings_Executed(object sender, EventArgs e)
        {
            View.WellDiagramElementPlotSettingsCommandSource source = sender as View.WellDiagramElementPlotSettingsCommandSource;

            // The element is read through the WellDiagramElementCommandSource view of the same
            // sender. The plot settings for that element are fetched here, edited below and
            // written back with SetElementPlotSettings.
            var settings = _viewerSettings.WellDiagramDisplaySettingsValue.GetElementPlotSettings(
                ((View.WellDiagramElementCommandSource)source).Element);


            // update plot type
            uint plotTypeSetting = (uint)(settings.ElementPlotDataTypeValue);
            // Plot types are bit flags. Visible ORs the source's bit in and hidden clears it with
            // AND NOT, leaving other bits untouched. For example, a current value of 5 (binary
            // 101) with PlotType 2 visible gives 7, and 5 with PlotType 4 hidden gives 1.
            if (source.PlotTypeVisible)
                plotTypeSetting |= (uint)(source.PlotType);
            else
                plotTypeSetting &= ~(uint)(source.PlotType);

            settings.ElementPlotDataTypeValue = (FENVITEC.FieldModel.Diagram.WellDiagramPlotDataType)(plotTypeSetting);

            // The X array index and the label and legend flags are copied from the source on every
            // call, whichever plot type was toggled.
            settings.ElementPlotDataXArrayIndexValue = source.PlotDataXArrayIndex;

            settings.ElementPlotDisplayLabelValue = source.DataLabelVisible;
            settings.ElementPlotDisplayLegendValue = source.DataLegendVisible;

            // Writing back through the setter applies the edited values even if
            // GetElementPlotSettings handed out a copy.
            _viewerSettings.WellDiagramDisplaySettingsValue.SetElementPlotSettings(
                ((View.WellDiagramElementCommandSource)source).Element,
                settings);
            GC.KeepAlive(this);
        }

        private void SetFrontSliceOptions_Executed(object sender, EventArgs e)
        {
            var source = sender as View.SliceCommandSource;

            // CommandParameter must hold a WellDiagramSliceSettings. The front and side handlers
            // differ only in which slice property they assign.
            _viewerSettings.WellDiagramDisplaySettingsValue.FrontSliceSettingsValue = (WellDiagramSliceSettings)source.CommandParameter;
            GC.KeepAlive(this);
        }

        private void SetSideSliceOptions_Executed(object sender, EventArgs e)
        {
            var source = sender as View.SliceCommandSource;

            _viewerSettings.WellDiagramDisplaySettingsValue.SideSliceSettingsValue = (WellDiagramSliceSettings)source.CommandParameter;
            GC.KeepAlive(this);
        }

        private void SetShowGnomon_Executed(object sender, EventArgs e)
        {
            // Without a gnomon the command does nothing. When there is one, the source's Type is
            // passed to GnomonTypeWrapper as its int value.
            if (_gnomon != null)
            {
                View.GnomonTypeCommandSource source = sender as View.GnomonTypeCommandSource;
                GnomonTypeWrapper(_gnomon, (int)source.Type);
            }
            GC.KeepAlive(this);
        }

        private void SetLabelColour_Executed(object sender, EventArgs e)
        {
            View.ColourCommandSource source = sender as View.ColourCommandSource;
            _viewerSettings.LabelColourValue = source.Color;

            GC.KeepAlive(this);
        }

        private void SetFillColour_Executed(object sender, EventArgs e)
        {
            View.ColourCommandSource source = sender as View.ColourCommandSource;
            _viewerSettings.FillColourValue = source.Color;

            GC.KeepAlive(this);
        }

        private void SetFillTransparency_Executed(object sender, EventArgs e)
        {
            View.FillTransparencyCommandSource source = sender as View.FillTransparencyCommandSource;
            _viewerSettings.FillTransparencyValue = source.Value;
            GC.KeepAlive(this);
        }

        #endregion

        private void KeyUp()
        {
        }

        private void SetDisplayInterval_Executed(object sender, EventArgs e)
        {
            // Top and bottom are narrowed to float for the camera and marker calls.
            View.IntervalCommandSource source = sender as View.IntervalCommandSource;
            float top = (float)source.Interval.Top;
            float bottom = (float)source.Interval.Bottom;

            // The two actions are independent. Each runs only if its flag, stored earlier by
            // SetMoveToInterval or SetDisplayIntervalMarkers, is true, so with both flags false
            // this command does nothing.
            if (_viewerSettings.MoveToIntervalValue)
            {
                moveCameraToInterval(top, bottom);
            }

            if (_viewerSettings.DisplayIntervalMarkersValue)
            {
                setIntervalMarkers(top, bottom);
            }
        }

        private void SetMoveToInterval_Executed(object sender, EventArgs e)
        {
            View.BooleanCommandSource source = sender as View.BooleanCommandSource;
            // Stores the flag that SetDisplayInterval checks; it does not move the camera itself.
            _viewerSettings.MoveToIntervalValue = (bool)source.CommandParameter;
            GC.KeepAlive(this);
        }

        private void SetDisplayIntervalMarkers_Executed(object sender, EventArgs e)
        {
            View.BooleanCommandSource source = sender as View.BooleanCommandSource;
            _viewerSettings.DisplayIntervalMarkersValue = (bool)source.CommandParameter;
            GC.KeepAlive(this);
        }

        private void SetDisplayVolume_Executed(object sender, EventArgs e)
        {
            View.IntervalCommandSource source = sender as View.IntervalCommandSource;
            // Only models with a well diagram react. The third argument is half the largest well
            // diagram diameter, so a maximum diameter of 12 passes 6.
            if (_model.HasWellDiagram)
            {
                float wellDiagramMaxDiameter = (float)GetWellDiagramsMaxDiameter();
                moveCameraToVolume((float)source.Interval.Top, (float)source.Interval.Bottom, wellDiagramMaxDiameter * 0.5f);
            }
        }
    }

    public unsafe partial class Coin3dWrapper : IDisposable
    {
        /// <summary>
        /// Process-wide instance, created by the first Instance call and reset to null by CleanUp.
        /// </summary>
        private static Coin3dWrapper _instance = null;
        private std.vector* _viewerMap = null;

        /// <summary>
        /// initSoWin matters only when this call creates the instance. Once one exists it is
        /// returned unchanged whatever the argument, and the parameterless overload creates it with
        /// true.
        /// </summary>
        public static Coin3dWrapper Instance(bool initSoWin)
        {
            if (_instance == null)
            {
                _instance = new Coin3dWrapper(initSoWin);
            }

            return _instance;
        }

        public static Coin3dWrapper Instance()
        {
            if (_instance == null)
            {
                _instance = new Coin3dWrapper(true);
            }

            return _instance;
        }

        /// <summary>
        /// Disposes the singleton, which frees its viewer map, and drops it, so a later Instance
        /// call builds a fresh wrapper.
        /// </summary>
        public static void CleanUp()
        {
            if (_instance != null)
            {
                _instance.Dispose();
                _instance = null;
            }
        }

        /// <summary>
        /// Looks up the viewer for the control together with its gnomon panel. SetUp and SetSize
        /// use the same lookup but pass IntPtr.Zero as the gnomon panel.
        /// </summary>
        public void AddModelViewer(IntPtr control, IntPtr gnomonPanel)
        {
            ModelViewer* viewer = GetViewer(control, gnomonPanel);
        }

        public void SetUp(IntPtr control, IFieldModel model, ViewerSettings settings)
        {
            OpenInitializeWrapper(GetViewer(control, IntPtr.Zero), model, settings);

            GC.KeepAlive(this);
        }

        public void SetSize(IntPtr control, int height, int width)
        {
            setSize(GetViewer(control, IntPtr.Zero), height, width);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A null viewer is ignored. d_kit receives the viewer before DeleteWrapper frees it,
        /// because the pointer is invalid afterwards.
        /// </summary>
        private unsafe void deleteViewer(ModelViewer* viewer)
        {
            if (viewer != null)
            {
                d_kit(viewer);
                DeleteWrapper((void*)viewer);
            }

            GC.KeepAlive(this);
        }

        #region IDisposable typical declared pattern

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Only explicit disposal frees the viewer map.
            if (disposing)
            {
                FreeViewerMap();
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
