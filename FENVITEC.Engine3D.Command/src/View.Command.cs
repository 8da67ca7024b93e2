using System;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar;
using System.Drawing;

namespace FENVITEC.Engine3D.Command
{
    /// <summary>
    /// This class defines a set of commands to control the 3d engine view
    /// </summary>
    public class View
    {
        /// <summary>
        /// Registry of command objects keyed by window handle, so every caller asking about the
        /// same window gets the same View and wires up the same Command instances. Created lazily
        /// and set back to null once the last entry is removed. It is static and has no locking, so
        /// it must only be touched from the UI thread.
        /// </summary>
        private static Dictionary<IntPtr, View> _table;
        /// <summary>
        /// Gets or creates the command object for a given view, by view window handle. This function should be used as the single point of contact to acquire a View
        /// command object associated with an existing view.
        /// </summary>
        /// <param name="handle">Window handle of the view for which to acquire commands</param>
        /// <returns>The command object associated with a view specified by its window handle</returns>
        public static View GetCommands(IntPtr handle)
        {
            // The table may have been dropped by ClearCommands when it emptied, so it has to be
            // recreated here before any lookup.
            if (_table == null)
            {
                _table = new Dictionary<IntPtr, View>();
            }
            View commands;
            // A handle with no entry gets a fresh View, which is then stored. A handle that was
            // cleared and later reused by Windows for another window also gets a fresh View,
            // because the old entry is gone.
            if (!_table.ContainsKey(handle))
            {
                commands = new View();
                _table[handle] = commands;
            }
            else
            {
                // Returns the stored instance, so handlers attached to its commands earlier stay
                // attached.
                commands = _table[handle];
            }
            return commands;
        }

        /// <summary>
        /// Clears the command object associated with a given view, by its handle
        /// </summary>
        /// <param name="handle">Window handle of the view for which to clear commands</param>
        public static void ClearCommands(IntPtr handle)
        {
            // Clearing before any GetCommands call, or after the table has been dropped, does
            // nothing.
            if (_table == null)
            {
                return;
            }
            // An unknown handle is ignored rather than raising, so clearing the same handle twice
            // is harmless.
            if (_table.ContainsKey(handle))
            {
                _table.Remove(handle);
            }
            // The table is released once no views remain, which lets the next GetCommands start
            // from an empty table. Clear on an already empty dictionary has no further effect;
            // only the null assignment matters.
            if (_table.Count == 0)
            {
                _table.Clear();
                _table = null;
            }
        }

        /// <summary>
        /// This overload is for callers that hold the window handle as a 64-bit integer. new
        /// IntPtr(long) throws OverflowException in a 32-bit process when the value does not fit in
        /// 32 bits.
        /// </summary>
        public static View GetCommands(long HWND)
        {
            return GetCommands(new IntPtr(HWND));
        }

        /// <summary>
        /// The explicit (IntPtr) conversion from long behaves like the constructor used above, so
        /// both overloads map the same number to the same key.
        /// </summary>
        public static void ClearCommands(long HWND)
        {
            ClearCommands((IntPtr)HWND);
        }


        /// <summary>
        /// Fits the content of the view to the model extents
        /// </summary>
        public DevComponents.DotNetBar.Command ShowAll = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Toggles between camera modes; Perspective, Ortho, Iso
        /// </summary>
        public DevComponents.DotNetBar.Command ChangeCameraType = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Toggles mouse cursor mode; Navigation, Annotation, Pick, Translation
        /// </summary>
        public DevComponents.DotNetBar.Command ChangeCursorMode = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Toggles stereo viewing mode; None, Side by side, Top bottom, Top bottom reverse
        /// </summary>
        public DevComponents.DotNetBar.Command ChangeStereoMode = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Returns the model view window to its initial viewing position; as defined by operations <c>ReturnToHomePosition</c> and <c>SetHome</c>.
        /// </summary>
        public DevComponents.DotNetBar.Command ReturnToHomePosition = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Turns on/off the reference line, providing a graphic indication of AOD in the 3D view
        /// </summary>
        public DevComponents.DotNetBar.Command SetShowRefLine = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the origin of the axis to indicate the depth. Used for the AOD reference line, as well as the labels in the time/depth slice views
        /// </summary>
        public DevComponents.DotNetBar.Command SetRulerOrigin = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Turns on/off the geophysical data picks
        /// </summary>
        public DevComponents.DotNetBar.Command SetShowPicks = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Translates the camera view by a set x,y and z amount
        /// </summary>
        public DevComponents.DotNetBar.Command TranslateCamera = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Changes the camera view orientation to the position arrived at after rotating the orienation axes by a given amount
        /// </summary>
        public DevComponents.DotNetBar.Command SetCameraOrientation = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Turns on/off the well diagram
        /// </summary>
        public DevComponents.DotNetBar.Command SetShowWellDiagram = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Turns on/off the well diagram's image data
        /// </summary>
        public DevComponents.DotNetBar.Command SetShowImageData = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Moves camera to up view (away from terrain)
        /// </summary>
        public DevComponents.DotNetBar.Command NavButtonUp = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Moves camera to down view (towards terrain)
        /// </summary>
        public DevComponents.DotNetBar.Command NavButtonDown = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Moves camera to up view on its X-axis (to the left of the terrain)
        /// </summary>
        public DevComponents.DotNetBar.Command NavButtonLeft = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Moves camera to up view on its X-axis (to the right of the terrain)
        /// </summary>
        public DevComponents.DotNetBar.Command NavButtonRight = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Moves camera to show a slice of terrain at a given depth
        /// </summary>
        public DevComponents.DotNetBar.Command GotoDepth = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Returns camera to its default 'up' position views in Top / North viewing direction
        /// </summary>
        public DevComponents.DotNetBar.Command OrientUp = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Saves the camera viewing position as the model view's 'Home' position; The position is returned to when the command <c>ReturnToHomePosition</c> is invoked
        /// </summary>
        public DevComponents.DotNetBar.Command SaveHome = new DevComponents.DotNetBar.Command();

        /// <summary>
        /// Changes the display interval. Specifying null display interval means showing all terrain
        /// </summary>
        public DevComponents.DotNetBar.Command SetDisplayInterval = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the terrain skeleton mesh movement interval
        /// </summary>
        public DevComponents.DotNetBar.Command SetMoveToInterval = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Toggles if the current interval skeleton markers are visible
        /// </summary>
        public DevComponents.DotNetBar.Command SetDisplayIntervalMarkers = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the volume of terrain to display
        /// </summary>
        public DevComponents.DotNetBar.Command SetDisplayVolume = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the vertical scale factor
        /// </summary>
        public DevComponents.DotNetBar.Command SetScaleFactor = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Zooms the view in by (1+f) times of the previous zoom, where 0 less than f less than 1
        /// </summary>
        public DevComponents.DotNetBar.Command ZoomIn = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Zooms the view out by (1-f) times of the previous zoom, where 0 less than f less than 1
        /// </summary>
        public DevComponents.DotNetBar.Command ZoomOut = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the zooom of the view to a specific value in percentage
        /// </summary>
        public DevComponents.DotNetBar.Command SetZoom = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets a pick type visible in the view
        /// </summary>
        public DevComponents.DotNetBar.Command SetPickTypeVisible = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets a pick data type visible in the view
        /// </summary>
        public DevComponents.DotNetBar.Command SetPickDataTypeVisible = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the pick size
        /// </summary>
        public DevComponents.DotNetBar.Command SetPickSize = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the side slice options
        /// </summary>
        public DevComponents.DotNetBar.Command SetSideSliceOptions = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the front slice options
        /// </summary>
        public DevComponents.DotNetBar.Command SetFrontSliceOptions = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets an element type visible in the well diagram
        /// </summary>
        public DevComponents.DotNetBar.Command SetWellDiagramElementTypeVisible = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets an element visible in the well diagram
        /// </summary>
        public DevComponents.DotNetBar.Command SetWellDiagramElementVisible = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the plot type visibility for a plot type element in the well diagram
        /// </summary>
        public DevComponents.DotNetBar.Command SetWellDiagramElementPlotSettings = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets an element's legend visible in the well diagram
        /// </summary>
        public DevComponents.DotNetBar.Command SetWellDiagramElementLegendVisible = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Clears the legend display
        /// </summary>
        public DevComponents.DotNetBar.Command ClearLegendItems = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets gnomon visible visible
        /// </summary>
        public DevComponents.DotNetBar.Command SetShowGnomon = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the background colour start
        /// </summary>
        public DevComponents.DotNetBar.Command SetBackgroundColourStart = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the background colour end
        /// </summary>
        public DevComponents.DotNetBar.Command SetBackgroundColourEnd = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the label colour
        /// </summary>
        public DevComponents.DotNetBar.Command SetLabelColour = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the fill colour
        /// </summary>
        public DevComponents.DotNetBar.Command SetFillColour = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the transparency of horizon, variable-thickness-unit and strat-column fills
        /// </summary>
        public DevComponents.DotNetBar.Command SetFillTransparency = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Prints the content of the view
        /// </summary>
        public DevComponents.DotNetBar.Command Print = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Returns the camera view as a bitmap
        /// </summary>
        public DevComponents.DotNetBar.Command GetBitmapOfCameraView = new DevComponents.DotNetBar.Command();
        /// <summary>
        /// Sets the ruler view to show a given depth
        /// </summary>
        public class DepthCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command associated with this command source
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Starts as NaN, but the only constructor always overwrites it.
            /// </summary>
            private double _depth = Double.NaN;
            /// <summary>
            /// Initializes a new instance of the DepthCommandSource class with the given depth value
            /// </summary>
            /// <param name="depth">Value of depth</param>
            public DepthCommandSource(double depth)
            {

                // The depth is stored exactly as given; no range or NaN check is made here.
                this._depth = depth;
            }
            /// <summary>
            /// Returns the command source parameter
            /// </summary>
            public object CommandParameter
            {
                // Returns the depth boxed as a double, so a handler must unbox it as double and
                // not as float or int.
                get { return _depth; }
                // Only a boxed double is accepted. A boxed int or float throws
                // InvalidCastException, and null throws NullReferenceException.
                set { _depth = (double)value; }
            }
        }
        /// <summary>
        /// This class defines a change in display interval command
        /// </summary>
        public class IntervalCommandSource : ICommandSource
        {
            /// <summary>
            /// Description of how to specify a display interval;
            /// </summary>
            public struct IntervalValue
            {
                /// <summary>
                /// Top value
                /// </summary>
                public double Top;
                /// <summary>
                /// Bottom value
                /// </summary>
                public double Bottom;
                /// <summary>
                /// Returns a new interval value structure with a given top / bottom value
                /// </summary>
                /// <param name="top"></param>
                /// <param name="bottom"></param>
                public IntervalValue(double top, double bottom)
                {
                    // Top and Bottom are stored as given. Nothing checks that top lies above
                    // bottom, so an inverted pair reaches the handler unchanged.
                    this.Top = top;
                    this.Bottom = bottom;
                }
            }
            /// <summary>
            /// A struct field, so it can never be null. A null display interval therefore cannot be
            /// expressed through this source.
            /// </summary>
            private IntervalValue _interval;
            /// <summary>
            /// Returns interval value about to be set
            /// </summary>
            public IntervalValue Interval
            {
                // Returns a copy of the struct, so changing the result does not change the source.
                get { return _interval; }
            }
            /// <summary>
            /// Initializes a new instance of the interval command source class with a given top / bottom value
            /// </summary>
            /// <param name="top">Top value</param>
            /// <param name="bottom">Bottom value</param>
            public IntervalCommandSource(double top, double bottom)
            {
                // Two doubles, for example top 1200.0 and bottom 1500.0, are packed into one
                // IntervalValue that travels as a single parameter.
                this._interval = new IntervalValue(top, bottom);
            }
            /// <summary>
            /// Returns the command associated with this command source
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command source parameter
            /// </summary>
            public object CommandParameter
            {
                // Boxing produces a separate copy, so a handler that edits the boxed value does
                // not change _interval.
                get { return _interval; }
                // The value must be a boxed IntervalValue; any other type throws
                // InvalidCastException, and null throws NullReferenceException.
                set { _interval = (IntervalValue)value; }
            }
        }
        /// <summary>
        /// This class defines a the commond source for terrain vertical scale factor
        /// </summary>
        public class ScaleCommandSource : ICommandSource
        {
            /// <summary>
            /// A vertical multiplier. Values of zero or below are not rejected here.
            /// </summary>
            private float _scale;
            /// <summary>
            /// Returns the scale factor about to be set
            /// </summary>
            public float Scale { get { return _scale; } }
            /// <summary>
            /// Initializes a new instance of the ScaleCommandSource class with the given scale value
            /// </summary>
            /// <param name="scale">Vertical scale multiplier</param>
            public ScaleCommandSource(float scale)
            {
                // The scale is taken as given, with no clamping.
                this._scale = scale;
            }
            /// <summary>
            /// Returns the command associated with the scale command source
            /// </summary>
            public ICommand Command
            {
                get;
                set;
            }
            /// <summary>
            /// Gets or sets the vertical scale factor command parameter
            /// </summary>
            public object CommandParameter
            {
                // Boxed as float, so a handler must unbox it as float; unboxing it as double
                // throws.
                get { return _scale; }
                // Only a boxed float is accepted. A boxed double such as 2.0 throws
                // InvalidCastException.
                set { _scale = (float)value; }
            }
        }
        /// <summary>
        /// This class defines a command source for zoom operation, specifying the zoom value to be set
        /// </summary>
        public class ZoomCommandSource : ICommandSource
        {
            /// <summary>
            /// A whole number that the SetZoom command describes as a percentage, for example 150
            /// for one and a half times.
            /// </summary>
            private int _zoom;
            /// <summary>
            /// Return the zoom value
            /// </summary>
            public int Zoom { get { return _zoom; } }
            /// <summary>
            /// Instantiates a new instance of the zoom command source with a given zoom value to be set
            /// </summary>
            /// <param name="zoom">Zoom value to be set</param>
            public ZoomCommandSource(int zoom)
            {
                // The zoom is stored without range checks; zero or negative values pass through
                // unchanged.
                this._zoom = zoom;
            }
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command
            {
                get;
                set;
            }
            /// <summary>
            /// Returns the command parameter
            /// </summary>
            public object CommandParameter
            {
                // Boxed as int, so a handler must unbox it as int.
                get { return _zoom; }
                // Only a boxed int is accepted. A boxed long or double throws
                // InvalidCastException.
                set { _zoom = (int)value; }
            }
        }
        /// <summary>
        /// This class defines a command source for translating camera view in the view portal
        /// </summary>
        public class TranslateCameraCommandSource : ICommandSource
        {
            /// <summary>
            /// Defines a structure with x, y, and z coordinates;
            /// </summary>
            public struct Translation
            {
                /// <summary>
                /// The offset along X; Y and Z below hold the other two offsets. Any of them may be
                /// zero, and all three at zero gives no move.
                /// </summary>
                public double X;
                public double Y;
                public double Z;
                /// <summary>
                /// Instantiates a new instance of the Translation structure with given values for its x, y and z coordinates
                /// </summary>
                /// <param name="x">X coordinate value</param>
                /// <param name="y">Y coordinate value</param>
                /// <param name="z">Z coordinate value</param>
                public Translation(double x, double y, double z)
                {
                    // All three components are always assigned, as a struct constructor requires.
                    this.X = x;
                    this.Y = y;
                    this.Z = z;
                }
            }
            /// <summary>
            /// A struct, so the translation is held by value and cannot be null.
            /// </summary>
            private Translation _translation;
            /// <summary>
            /// Instantiates a new instance of the TranslateCameraCommandSource class with given values for the x, y, and z coordinates
            /// </summary>
            /// <param name="x">X coordinate translation value</param>
            /// <param name="y">Y coordinate translation value</param>
            /// <param name="z">Z coordinate translation value</param>
            public TranslateCameraCommandSource(double x, double y, double z)
            {

                // The three offsets are packed into one Translation value so they can be passed as
                // a single parameter.
                this._translation = new Translation(x, y, z);
            }
            /// <summary>
            /// Returns the command to which this command source is attached
            /// </summary>
            public ICommand Command
            {
                get;
                set;
            }
            /// <summary>
            /// Gets the Translation structure specifying the camera view translation
            /// </summary>
            public Translation CameraTranslation { get { return _translation; } }
            /// <summary>
            /// Gets or sets the command parameter for this command source
            /// </summary>
            public object CommandParameter
            {
                // Each read boxes a new copy of the struct, so a handler that changes the value
                // does not change this source.
                get { return _translation; }
                // Only a boxed Translation is accepted; any other type throws
                // InvalidCastException, and null throws NullReferenceException.
                set { _translation = (Translation)value; }
            }
        }
        /// <summary>
        /// This class defines a command source for changing orientation of the camera view about a given axis
        /// </summary>
        public class CameraOrientationCommandSource : ICommandSource
        {
            /// <summary>
            /// The X part of the rotation axis; Y and Z follow below. Nothing normalises the axis,
            /// and a zero axis is not rejected.
            /// </summary>
            private float _axisX;
            /// <summary>
            /// X-axis coordinate of the camera view orientation axis
            /// </summary>
            public float AxisX { get { return _axisX; } }
            private float _axisY;
            /// <summary>
            /// Y-axis coordinate of the camera view orientation axis
            /// </summary>
            public float AxisY { get { return _axisY; } }
            private float _axisZ;
            /// <summary>
            /// Z-axis coordinate of the camera view orientation axis
            /// </summary>
            public float AxisZ { get { return _axisZ; } }
            /// <summary>
            /// A clockwise angle in radians, for example 1.5708 for a quarter turn.
            /// </summary>
            private float _rotationRad;
            /// <summary>
            /// Clockwise rotation in radians of the camera view about the given orientation axis
            /// </summary>
            public float RotationRad { get { return _rotationRad; } }

            /// <summary>
            /// Instantiates a new instance of the CameraOrientationCommandSource class with given orientation axis and camera
            /// view rotation
            /// </summary>
            /// <param name="axisX">X-axis coordinate of the orientation axis </param>
            /// <param name="axisY">Y-axis coordinate of the orientation axis </param>
            /// <param name="axisZ">Z-axis coordinate of the orientation axis </param>
            /// <param name="rotationRad">Clockwise rotation in radians of the camera view about the given orientation axis</param>
            public CameraOrientationCommandSource(
                float axisX, float axisY, float axisZ, float rotationRad)
            {
                // The axis components and the angle are stored exactly as given.
                this._axisX = axisX;
                this._axisY = axisY;
                this._axisZ = axisZ;
                this._rotationRad = rotationRad;
            }
            /// <summary>
            /// Returns the executed command
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns rotaion value in radians as the command parameter
            /// </summary>
            public object CommandParameter
            {
                // Only the angle travels as the parameter. A handler that needs the axis has to
                // cast the source and read AxisX, AxisY and AxisZ.
                get { return _rotationRad; }
                // Convert.ToSingle accepts any IConvertible number, so passing a double or an int
                // works. A null value becomes 0, and a non-numeric string throws FormatException.
                set { _rotationRad = Convert.ToSingle(value); }
            }
        }

        /// <summary>
        /// This class defines a command source that specifies the visible pick and the type (seismic line, model surface, seismic well) that it defines
        /// </summary>
        public class PickTypeCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the name of the well
            /// </summary>
            public string WellName { get; set; }
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the visible pick type associated with this command source instance
            /// </summary>
            public FENVITEC.FieldModel.Model.PickModelType PickType { get; set; }
        }

        /// <summary>
        /// This class defines a command source that specifies the visible pick and the data type (pick depth - time, depth, pick status) that it defines
        /// </summary>
        public class PickDataTypeCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the name of the well
            /// </summary>
            public string WellName { get; set; }
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the name of the visible pick depth/time/status element
            /// </summary>
            public string PickDataTypeName { get; set; }
        }
        /// <summary>
        /// This class defines a command source that specifies the visible well diagram element type
        /// </summary>
        public class WellDiagramElementTypeCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the visible diagram type associated with this command source instance
            /// </summary>
            public FENVITEC.FieldModel.Settings.WellDiagramElementType ElementType { get; set; }
        }
        /// <summary>
        /// This class defines a command source that specifies the visible well diagram element
        /// </summary>
        public class WellDiagramElementCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the visible diagram element associated with this command source instance
            /// </summary>
            public FENVITEC.FieldModel.Settings.WellDiagramElement Element { get; set; }
        }
        /// <summary>
        /// This class defines a command source that specifies plot type item visible setting
        /// </summary>
        public class WellDiagramElementPlotSettingsCommandSource : WellDiagramElementCommandSource
        {
            /// <summary>
            /// Returns the visible diagram plot type associated with this command source instance
            /// </summary>
            public FENVITEC.FieldModel.Diagram.WellDiagramPlotDataType PlotType { get; set; }
            /// <summary>
            /// plot type visibility setting
            /// </summary>
            public bool PlotTypeVisible = false;
            /// <summary>
            /// selected x data index
            /// </summary>
            public int PlotDataXArrayIndex;
            /// <summary>
            /// data label visibility setting
            /// </summary>
            public bool DataLabelVisible = false;
            /// <summary>
            /// data legend visibility setting
            /// </summary>
            public bool DataLegendVisible = false;
        }
        /// <summary>
        /// This class defines a command source that specifies a cylindrical node and its plot data type
        /// </summary>
        public class WellDiagramCylindricalNodeCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the cylindrical node about to be picked
            /// </summary>
            public FENVITEC.FieldModel.Model.ICylindricalNode CylindricalNode { get; set; }
            /// <summary>
            /// Returns the visible element plot type
            /// </summary>
            public FENVITEC.FieldModel.Diagram.WellDiagramPlotDataType WellDiagramPlotDataType { get; set; }

        }

        /// <summary>
        /// This class defines a command source which changes the pick size
        /// </summary>
        public class PickSizeCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Initializes a new instance of the PickSizeCommandSource class with given pick size
            /// </summary>
            /// <param name="value">Pick size</param>
            public PickSizeCommandSource(double value)
            {
                // The size is boxed as a double, so a handler must unbox it as double. Because the
                // setter is public, a caller can later replace it with any object.
                this.CommandParameter = value;
            }

        }

        /// <summary>
        /// This class defines a command source which changes a scene colour
        /// </summary>
        public class ColourCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the new colour value
            /// </summary>
            public System.Drawing.Color Color
            {
                // This is a typed view of CommandParameter and has no storage of its own.
                get
                {
                    // Throws InvalidCastException if CommandParameter was later set to something
                    // that is not a Color, and NullReferenceException if it was set to null.
                    return (System.Drawing.Color)this.CommandParameter;
                }
            }
            /// <summary>
            /// Initializes a new instance of the ColourCommandSource class with given colour
            /// </summary>
            /// <param name="value">Colour</param>
            public ColourCommandSource(System.Drawing.Color value)
            {
                this.CommandParameter = value;
            }

        }

        /// <summary>
        /// This class defines a command source which toggles between different kind of gnomon in the view
        /// </summary>
        public class GnomonTypeCommandSource : ICommandSource
        {
            /// <summary>
            /// defines two types of gnomon
            /// </summary>
            public enum GnomonType
            {
                /// <summary>
                /// Denotes a three axis co-ordinate legend
                /// </summary>
                Axes = 0,
                /// <summary>
                /// Denotes a compass g-r legend
                /// </summary>
                Compass = 1,
                /// <summary>
                /// The names the viewer panel uses: a mini cube of axes, and the well diagram's
                /// compass.
                /// </summary>
                MiniCube = Axes,
                WellDiagram = Compass
            }
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Gets the type of gnomon to be set
            /// </summary>
            public GnomonType Type
            {
                // This is a typed view of CommandParameter and has no storage of its own.
                get
                {
                    // Unboxing works only if the stored value is a GnomonType. A boxed int such as
                    // 1 throws, even though it matches Compass.
                    return (GnomonType)this.CommandParameter;
                }
            }
            /// <summary>
            /// Initializes a new instance of the GnomonTypeCommandSource class with given gnomon type
            /// </summary>
            /// <param name="gnompnType">Gnomon type</param>
            public GnomonTypeCommandSource(GnomonType gnompnType)
            {
                // The enum is stored boxed, which is the form the Type property expects to read
                // back.
                this.CommandParameter = gnompnType;
            }

        }

        /// <summary>
        /// This class defines a command source which changes the transparency of the horizon, unit and column fills 
        /// </summary>
        public class FillTransparencyCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Gets the value specifying the transparency amount
            /// </summary>
            public double Value
            {
                // This is a typed view of CommandParameter and has no storage of its own.
                get
                {
                    // Throws InvalidCastException if the parameter was replaced by a value that is
                    // not a double, for example a float. No transparency range is enforced here.
                    return (double)this.CommandParameter;
                }
            }
            /// <summary>
            /// Initializes a new instance of this class with the transparency amnount
            /// </summary>
            /// <param name="value">Transparency amount</param>
            public FillTransparencyCommandSource(double value)
            {
                // The transparency amount is stored boxed as a double, which is what Value
                // expects.
                this.CommandParameter = value;
            }

        }


        /// <summary>
        /// This class defines a command source which changes the ruler origin
        /// </summary>
        public class RulerOriginCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Gets the value specifying the ruler origin
            /// </summary>
            public double Value
            {
                // This is a typed view of CommandParameter and has no storage of its own.
                get
                {
                    // Throws InvalidCastException if the parameter was replaced by a value that is
                    // not a double.
                    return (double)this.CommandParameter;
                }
            }
            /// <summary>
            ///  Initializes a new instance of this class with the ruler origin
            /// </summary>
            /// <param name="value">Ruler origin</param>
            public RulerOriginCommandSource(double value)
            {
                // The ruler origin is stored boxed as a double.
                this.CommandParameter = value;
            }

        }


        /// <summary>
        /// This class defines a command source which allows to fetch camera view bitmap
        /// </summary>
        public class GetBitmapOfCameraViewCommandSource : ICommandSource
        {
            /// <summary>
            /// Returns the command to which this command source provides input
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Returns the command parameter associated with this command source instance
            /// </summary>
            public object CommandParameter { get; set; }
            /// <summary>
            /// Returns the camera bitmap fetched
            /// </summary>
            public Bitmap Bitmap { get; set; }

        }

        /// <summary>
        /// This class defines a base class for a boolean command source
        /// </summary>
        public class BooleanCommandSource : ICommandSource
        {
            /// <summary>
            /// The on or off state that the SetShow commands use.
            /// </summary>
            private bool _enabled;
            /// <summary>
            /// Constructs a new instance of the BooleanCommandSource class with a given enabled state
            /// </summary>
            /// <param name="enabled">Specifies the initial value of the enabled state</param>
            public BooleanCommandSource(bool enabled)
            {
                // The initial state is kept as given.
                this._enabled = enabled;
            }
            /// <summary>
            /// Returns the command associated with this command source
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Gets or sets the enabled state of the command source
            /// </summary>
            public object CommandParameter
            {
                // Returned as a boxed bool, so a handler must unbox it as bool.
                get { return this._enabled; }
                // Only a boxed bool is accepted. Null throws NullReferenceException, and an int
                // such as 1 throws InvalidCastException.
                set { this._enabled = (bool)value; }
            }
        }
        /// <summary>
        /// This class defines a command source which sets various slice plot option parameters
        /// </summary>
        public class SliceCommandSource : ICommandSource
        {
            /// <summary>
            /// Holds whatever settings object it was given; no copy is taken here.
            /// </summary>
            private FENVITEC.FieldModel.Settings.WellDiagramSliceSettings _value;
            /// <summary>
            /// Constructs a new instance of the SliceCommandSource class with a given slice settings
            /// </summary>
            /// <param name="value">Specifies the initial value of the slice setting state</param>
            public SliceCommandSource(FENVITEC.FieldModel.Settings.WellDiagramSliceSettings value)
            {
                // Null is accepted and passed on to the handler as a null parameter.
                this._value = value;
            }
            /// <summary>
            /// Returns the command associated with this command source
            /// </summary>
            public ICommand Command { get; set; }
            /// <summary>
            /// Gets or sets the value of this command source class's command parameter
            /// </summary>
            public object CommandParameter
            {
                // Returns the same settings instance it holds, so any change the handler makes to
                // it is visible to whoever supplied it.
                get { return this._value; }
                // A cast to a reference type, so null is accepted here while an object of any
                // other type throws InvalidCastException.
                set { this._value = (FENVITEC.FieldModel.Settings.WellDiagramSliceSettings)value; }
            }
        }
    }
}
