/*
 * Wires one viewer's native parts, model and settings into a handler, and turns panel commands
 * into edits of the viewer's camera, background and scale. SetUp must run first: it fills the
 * pointer fields every handler writes through and subscribes the root kit to the settings through
 * four helpers, which CleanUpSettings unsubscribes and disposes. Camera handlers change the camera
 * in place through the Camera pointer, and most end in ViewChanged, which republishes the shown
 * depth interval to the settings. The model's depth range, when it has one, gives the span for
 * ShowAll and zoomToDist.
 */
namespace FENVITEC.Engine3D
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using FENVITEC.Engine3D.Command;
    using FENVITEC.FieldModel.Model;
    using FENVITEC.FieldModel.Settings;

    /// <summary>
    /// Joins a viewer's commands to the engine, and moves its camera: position.z is the depth at
    /// the centre of the view and height the depth span shown, which the viewer settings report
    /// as the 3D display interval after each move.
    /// </summary>
    unsafe internal partial class CommandHandler
    {
        /// <summary>
        /// The up and down buttons move the centre by this share of the shown span; e.g. a span of
        /// 500 moves it by 50.
        /// </summary>
        private const float navigationStep = 0.1f;
        /// <summary>
        /// Each left or right button press turns the camera by 15 degrees.
        /// </summary>
        private const float rotationStepRad = (float)(Math.PI / 12);

        /// <summary>
        /// One helper per settings area forwards changes to the root kit; SetUp creates each one,
        /// and CleanUpSettings unsubscribes and disposes it.
        /// </summary>
        private ViewerSettingsUpdateHelper _settingsHelper;
        private PickViewerSettingsUpdateHelper _pickSettingsHelper;
        private ImageViewerSettingsUpdateHelper _imageSettingsHelper;
        private WellDiagramViewerSettingsUpdateHelper _wellDiagramSettingsHelper;

        /// <summary>
        /// Takes the viewer's parts and the model and settings it shows, lets the viewer's kits
        /// follow the settings, and handles every command of the viewer's panel.
        /// </summary>
        internal void SetUp(ModelViewer* viewer, IFieldModel model, ViewerSettings settings)
        {
            // These are pointers into the viewer's native structs, so the handlers below change
            // the viewer itself rather than copies.
            _viewer = viewer->viewer;
            _gnomonViewer = viewer->gnomonViewer;
            _gnomon = viewer->gnomon;
            _background = viewer->background;
            _scale = viewer->scale;
            _modelKit = (ModelKit*)viewer->root;
            _model = model;
            _viewerSettings = settings;

            // Every helper wraps the same root kit, cast to the subscriber interface that helper
            // needs; CleanUpSettings removes these subscriptions in the same groups.
            _settingsHelper = new ViewerSettingsUpdateHelper((IViewerSettingsEventSubscriber*)viewer->root);
            ViewerSettingsUpdateHelper.AddScalingFactorEvents(_settingsHelper, settings);
            ViewerSettingsUpdateHelper.AddLabelColourEvents(_settingsHelper, settings);
            ViewerSettingsUpdateHelper.AddRefLineEvents(_settingsHelper, settings);
            ViewerSettingsUpdateHelper.AddDisplayIntervalMarkersEvents(_settingsHelper, settings);
            ViewerSettingsUpdateHelper.AddExternalDisplayIntervalEvents(_settingsHelper, settings);
            _pickSettingsHelper = new PickViewerSettingsUpdateHelper((IPickViewerSettingsEventSubscriber*)viewer->root);
            PickViewerSettingsUpdateHelper.AddSetShowPicksEvents(_pickSettingsHelper, settings);
            PickViewerSettingsUpdateHelper.AddPickDisplaySettingsEvents(_pickSettingsHelper, settings);
            _imageSettingsHelper = new ImageViewerSettingsUpdateHelper((IImageViewerSettingsEventSubscriber*)viewer->root);
            ImageViewerSettingsUpdateHelper.AddSetShowImageEvents(_imageSettingsHelper, settings);
            ImageViewerSettingsUpdateHelper.AddFillEvents(_imageSettingsHelper, settings);
            _wellDiagramSettingsHelper = new WellDiagramViewerSettingsUpdateHelper((IWellDiagramViewerSettingsEventSubscriber*)viewer->root);
            WellDiagramViewerSettingsUpdateHelper.AddWellDiagramDisplaySettingsEvents(_wellDiagramSettingsHelper, settings);
            WellDiagramViewerSettingsUpdateHelper.AddSliceEvents(_wellDiagramSettingsHelper, settings);

            // The command set is chosen by the panel number held in _mainPanel. Each handler casts
            // its sender to the command source it expects.
            View commands = View.GetCommands((int)this._mainPanel);
            commands.SetShowPicks.Executed += this.SetShowPicks_Executed;
            commands.SetShowImageData.Executed += this.SetShowImageData_Executed;
            commands.SetShowWellDiagram.Executed += this.SetShowWellDiagram_Executed;
            commands.ShowAll.Executed += this.ShowAll_Executed;
            commands.ChangeCameraType.Executed += this.ChangeCameraType_Executed;
            commands.ChangeCursorMode.Executed += this.ChangeCursorMode_Executed;
            commands.ChangeStereoMode.Executed += this.ChangeStereoMode_Executed;
            commands.ReturnToHomePosition.Executed += this.ReturnToHomePosition_Executed;
            commands.NavButtonUp.Executed += this.MoveCameraUp_Executed;
            commands.NavButtonDown.Executed += this.MoveCameraDown_Executed;
            commands.NavButtonLeft.Executed += RotateCameraLeft_Executed;
            commands.NavButtonRight.Executed += RotateCameraRight_Executed;
            commands.TranslateCamera.Executed += TranslateCamera_Executed;
            commands.SetCameraOrientation.Executed += SetCameraOrientation_Executed;
            commands.SetShowRefLine.Executed += SetShowRefLine_Executed;
            commands.GotoDepth.Executed += GotoDepth_Executed;
            commands.SetDisplayInterval.Executed += SetDisplayInterval_Executed;
            commands.SetMoveToInterval.Executed += SetMoveToInterval_Executed;
            commands.SetDisplayIntervalMarkers.Executed += SetDisplayIntervalMarkers_Executed;
            commands.SetDisplayVolume.Executed += SetDisplayVolume_Executed;
            commands.OrientUp.Executed += OrientUp_Executed;
            commands.SaveHome.Executed += SaveHome_Executed;
            commands.SetScaleFactor.Executed += SetScaleFactor_Executed;
            commands.ZoomIn.Executed += ZoomIn_Executed;
            commands.ZoomOut.Executed += ZoomOut_Executed;
            commands.SetZoom.Executed += SetZoom_Executed;
            commands.SetPickTypeVisible.Executed += SetPickTypeVisible_Executed;
            commands.SetPickDataTypeVisible.Executed += SetPickDataTypeVisible_Executed;
            commands.SetPickSize.Executed += SetPickSize_Executed;
            commands.SetWellDiagramElementTypeVisible.Executed += SetWellDiagramElementTypeVisible_Executed;
            commands.SetWellDiagramElementVisible.Executed += SetWellDiagramElementVisible_Executed;
            commands.SetWellDiagramElementPlotSettings.Executed += SetWellDiagramElementPlotSettings_Executed;
            commands.SetShowGnomon.Executed += SetShowGnomon_Executed;
            commands.SetBackgroundColourStart.Executed += SetBackgroundColourStart_Executed;
            commands.SetBackgroundColourEnd.Executed += SetBackgroundColourEnd_Executed;
            commands.SetLabelColour.Executed += SetLabelColour_Executed;
            commands.SetFillColour.Executed += SetFillColour_Executed;
            commands.SetFillTransparency.Executed += SetFillTransparency_Executed;
            commands.SetRulerOrigin.Executed += SetRulerOrigin_Executed;
            commands.Print.Executed += Print_Executed;
            commands.GetBitmapOfCameraView.Executed += GetBitmapOfCameraView_Executed;
            commands.SetFrontSliceOptions.Executed += SetFrontSliceOptions_Executed;
            commands.SetSideSliceOptions.Executed += SetSideSliceOptions_Executed;
        }

        /// <summary>
        /// The viewer's kits stop following the settings.
        /// </summary>
        internal void CleanUpSettings()
        {
            // Removing the subscriptions before Dispose keeps the settings from raising events
            // into disposed helpers. The command subscriptions made in SetUp are not touched here.
            ViewerSettingsUpdateHelper.RemoveScalingFactorEvents(_settingsHelper, _viewerSettings);
            ViewerSettingsUpdateHelper.RemoveLabelColourEvents(_settingsHelper, _viewerSettings);
            ViewerSettingsUpdateHelper.RemoveRefLineEvents(_settingsHelper, _viewerSettings);
            ViewerSettingsUpdateHelper.RemoveDisplayIntervalMarkersEvents(_settingsHelper, _viewerSettings);
            ViewerSettingsUpdateHelper.RemoveExternalDisplayIntervalEvents(_settingsHelper, _viewerSettings);
            PickViewerSettingsUpdateHelper.RemoveSetShowPicksEvents(_pickSettingsHelper, _viewerSettings);
            PickViewerSettingsUpdateHelper.RemovePickDisplaySettingsEvents(_pickSettingsHelper, _viewerSettings);
            ImageViewerSettingsUpdateHelper.RemoveSetShowImageEvents(_imageSettingsHelper, _viewerSettings);
            ImageViewerSettingsUpdateHelper.RemoveFillEvents(_imageSettingsHelper, _viewerSettings);
            WellDiagramViewerSettingsUpdateHelper.RemoveWellDiagramDisplaySettingsEvents(_wellDiagramSettingsHelper, _viewerSettings);
            WellDiagramViewerSettingsUpdateHelper.RemoveSliceEvents(_wellDiagramSettingsHelper, _viewerSettings);
            _settingsHelper.Dispose();
            _pickSettingsHelper.Dispose();
            _imageSettingsHelper.Dispose();
            _wellDiagramSettingsHelper.Dispose();
        }

        #region camera

        private SoCamera* Camera
        {
            // Writes through this pointer move the view directly; no copy of the camera is kept.
            get { return &_viewer->camera; }
        }

        /// <summary>
        /// The depth range of the model's wells and well diagrams, or null without one.
        /// </summary>
        private bool GetModelDepthRange(out float top, out float bottom)
        {
            // Only depths that have a value count; the top is the least of them and the bottom the
            // greatest. E.g. well top 100, diagram top 80, well bottom 900 and no diagram bottom
            // give 80 and 900.
            var tops = new[] { _model.MinWellTopDepth, _model.MinWellDiagramTopDepth }.Where(d => d.HasValue).ToList();
            var bottoms = new[] { _model.MaxWellBottomDepth, _model.MaxWellDiagramBottomDepth }.Where(d => d.HasValue).ToList();
            top = tops.Count == 0 ? 0 : (float)tops.Min().Value;
            bottom = bottoms.Count == 0 ? 0 : (float)bottoms.Max().Value;
            // False when either side has no depth, or when bottom is not below top, e.g. 500 and
            // 500; the callers then leave the camera as it is.
            return tops.Count != 0 && bottoms.Count != 0 && bottom > top;
        }

        /// <summary>
        /// Fits the view to the whole model.
        /// </summary>
        internal void ShowAll()
        {
            float top, bottom;
            if (GetModelDepthRange(out top, out bottom))
                moveCameraToInterval(top, bottom);
        }

        private void ViewChanged()
        {
            // E.g. centre 1000 and height 200 report the interval 900 to 1100.
            float halfHeight = Camera->height / 2;
            _viewerSettings.DisplayInterval3DValue = new ViewerSettings.DisplayInterval(
                Camera->position.z - halfHeight, Camera->position.z + halfHeight);
        }

        private SoCamera* getTrackball(SoWinViewer* viewer)
        {
            return &viewer->camera;
        }

        /// <summary>
        /// Scales the shown span by e to the power diff: a negative diff zooms in.
        /// </summary>
        private void zoom(SoCamera* camera, float diff)
        {
            // Exp makes zoom steps symmetric: diff 0.5 followed by -0.5 restores the height. E.g.
            // height 100 with diff -0.69 becomes about 50.
            camera->height *= (float)Math.Exp(diff);
            ViewChanged();
        }

        /// <summary>
        /// Zoom 100 shows the whole model, 200 half of it.
        /// </summary>
        private void zoomToDist(SoCamera* camera, float zoom)
        {
            float top, bottom;
            // A zoom of zero or below, or a model without a depth range, leaves the camera alone.
            // E.g. a range of 200 to 1200 at zoom 250 gives height 400.
            if (zoom > 0 && GetModelDepthRange(out top, out bottom))
            {
                camera->height = (bottom - top) * 100f / zoom;
                ViewChanged();
            }
        }

        private void moveCameraToInterval(float top, float bottom)
        {
            // Abs lets top and bottom arrive in either order; only z and height change, so x, y
            // and orientation are kept.
            Camera->position.z = (top + bottom) / 2;
            Camera->height = Math.Abs(bottom - top);
            ViewChanged();
        }

        /// <summary>
        /// Shows the interval, seen from far enough away to take in the given radius.
        /// </summary>
        private void moveCameraToVolume(float top, float bottom, float radius)
        {
            // The camera steps back along negative y by twice the larger of the radius and half
            // the span. E.g. span 200 to 600 with radius 50 puts it at y = -400. This must come
            // before moveCameraToInterval, which does not touch y.
            Camera->position.y = -Math.Max(radius, Math.Abs(bottom - top) / 2) * 2;
            moveCameraToInterval(top, bottom);
        }

        private void setIntervalMarkers(float top, float bottom)
        {
            // Only the settings value changes; the root kit sees it through the external display
            // interval subscription made in SetUp.
            _viewerSettings.ExternalDisplayIntervalValue = new ViewerSettings.DisplayInterval(top, bottom);
        }

        /// <summary>
        /// The widest outside diameter of the well diagrams' pipes, tubes and hardware.
        /// </summary>
        private double GetWellDiagramsMaxDiameter()
        {
            // Pipes are cast to IAnnularNode so tubes and hardware can be joined to them. Wells
            // without a diagram are skipped, and a model with no elements gives 0.
            return _model.Wells
                .Where(well => well.WellDiagram != null)
                .SelectMany(well => well.WellDiagram.Pipes.Cast<IAnnularNode>()
                    .Concat(well.WellDiagram.Tubes).Concat(well.WellDiagram.Hardware))
                .Select(element => element.DiameterOutside)
                .DefaultIfEmpty(0)
                .Max();
        }

        private void GnomonTypeWrapper(GnomonKit* gnomon, int type)
        {
            gnomon->type = type;
        }

        /// <summary>
        /// Turns the camera about the vertical axis by angle radians.
        /// </summary>
        private void RotateCamera(float angle)
        {
            SbRotation* o = &Camera->orientation;
            // The orientation is kept as an axis and an angle; s and c are the sine and cosine of
            // its half angle, so (c, s·axis) is its quaternion, and s2 and c2 do the same for the
            // turn.
            double s = Math.Sin(o->angle / 2), c = Math.Cos(o->angle / 2);
            double s2 = Math.Sin(angle / 2), c2 = Math.Cos(angle / 2);
            // Quaternion product of the turn (about z) and the current orientation.
            double w = c2 * c - s2 * s * o->z;
            double x = c2 * s * o->x - s2 * s * o->y;
            double y = c2 * s * o->y + s2 * s * o->x;
            double z = c2 * s * o->z + s2 * c;
            // The length of the vector part is the sine of the new half angle, so atan2 with w
            // gives the angle back. E.g. angle 0 about z turned by pi/12 gives w = cos(pi/24),
            // length = sin(pi/24), and the new angle pi/12.
            double length = Math.Sqrt(x * x + y * y + z * z);
            o->angle = (float)(2 * Math.Atan2(length, w));
            // At a zero angle the axis is undefined, so the old axis is kept instead of dividing
            // by nearly zero.
            if (length > 1e-9)
            {
                o->x = (float)(x / length);
                o->y = (float)(y / length);
                o->z = (float)(z / length);
            }
        }

        #endregion

        #region command event handlers

        private void ShowAll_Executed(object sender, EventArgs e)
        {
            ShowAll();
        }

        private void ChangeCameraType_Executed(object sender, EventArgs e)
        {
            // 0 becomes 1 and any other value becomes 0; the same toggle is used for the viewing
            // flag below.
            Camera->orthographic = Camera->orthographic == 0 ? 1 : 0;
        }

        private void ChangeCursorMode_Executed(object sender, EventArgs e)
        {
            _viewer->viewing = _viewer->viewing == 0 ? 1 : 0;
        }

        private void ReturnToHomePosition_Executed(object sender, EventArgs e)
        {
            // Copies the whole saved camera struct back, position, height, orientation and type
            // alike, then reports the restored interval.
            _viewer->camera = _viewer->home;
            ViewChanged();
        }

        private void SaveHome_Executed(object sender, EventArgs e)
        {
            // This is a struct copy, so later moves leave the saved home view unchanged.
            _viewer->home = _viewer->camera;
        }

        private void MoveCameraUp_Executed(object sender, EventArgs e)
        {
            // Up means a smaller depth: with centre 1000 and height 200 the centre moves to 980,
            // and the span stays.
            Camera->position.z -= Camera->height * navigationStep;
            ViewChanged();
        }

        private void MoveCameraDown_Executed(object sender, EventArgs e)
        {
            Camera->position.z += Camera->height * navigationStep;
            ViewChanged();
        }

        private void RotateCameraLeft_Executed(object sender, EventArgs e)
        {
            // A positive angle turns left and a negative one turns right, both about the vertical
            // axis.
            RotateCamera(rotationStepRad);
        }

        private void RotateCameraRight_Executed(object sender, EventArgs e)
        {
            RotateCamera(-rotationStepRad);
        }

        private void TranslateCamera_Executed(object sender, EventArgs e)
        {
            // The sender has to be a TranslateCameraCommandSource; any other sender fails at this
            // line. The translation is added in model units on all three axes.
            var translation = (sender as View.TranslateCameraCommandSource).CameraTranslation;
            Camera->position.x += (float)translation.X;
            Camera->position.y += (float)translation.Y;
            Camera->position.z += (float)translation.Z;
            ViewChanged();
        }

        private void SetCameraOrientation_Executed(object sender, EventArgs e)
        {
            var source = sender as View.CameraOrientationCommandSource;
            // Axis and angle in radians are stored as they come. RotateCamera's quaternion maths
            // treats the axis as a unit vector.
            Camera->orientation = new SbRotation { x = source.AxisX, y = source.AxisY, z = source.AxisZ, angle = source.RotationRad };
        }

        /// <summary>
        /// Turns the camera back to north up, looking along the default axis.
        /// </summary>
        private void OrientUp_Executed(object sender, EventArgs e)
        {
            // An angle of 0 about z is no rotation at all.
            Camera->orientation = new SbRotation { z = 1 };
        }

        private void GotoDepth_Executed(object sender, EventArgs e)
        {
            // The parameter is unboxed as a double before narrowing, so it must hold a boxed
            // double. Only the centre moves; the span stays.
            Camera->position.z = (float)(double)(sender as View.DepthCommandSource).CommandParameter;
            ViewChanged();
        }

        private void SetScaleFactor_Executed(object sender, EventArgs e)
        {
            float scale = (sender as View.ScaleCommandSource).Scale;
            // Only the z factor takes the new scale, while x and y stay 1 as set when the viewer
            // was made; the settings keep the same value.
            Module1.etm(&_scale->scaleFactor, 1, 1, scale);
            _viewerSettings.ScaleFactorValue = scale;
        }

        private void SetBackgroundColourStart_Executed(object sender, EventArgs e)
        {
            // The start colour goes to the ground colour and the end colour to the sky colour.
            Module1.SetSbColor(&_background->groundColor, (sender as View.ColourCommandSource).Color);
        }

        private void SetBackgroundColourEnd_Executed(object sender, EventArgs e)
        {
            Module1.SetSbColor(&_background->skyColor, (sender as View.ColourCommandSource).Color);
        }

        private void GetBitmapOfCameraView_Executed(object sender, EventArgs e)
        {
            (sender as View.GetBitmapOfCameraViewCommandSource).Bitmap = Module1.renderOffscreen(_viewer, _background);
        }

        /// <summary>
        /// Prints the camera view on the default printer, fitted inside the page margins.
        /// </summary>
        private void Print_Executed(object sender, EventArgs e)
        {
            // The bitmap remains valid while printing, because PrintDocument.Print runs the
            // PrintPage handler before it returns; only then does the using block dispose it.
            using (Bitmap bitmap = Module1.renderOffscreen(_viewer, _background))
            using (var document = new PrintDocument())
            {
                // DrawImage stretches the bitmap to fill MarginBounds, so the printed aspect
                // follows the page margins.
                document.PrintPage += (s, page) => page.Graphics.DrawImage(bitmap, page.MarginBounds);
                document.Print();
            }
        }

        #endregion
    }
}
