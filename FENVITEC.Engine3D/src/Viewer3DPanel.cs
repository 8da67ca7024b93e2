/*
 * Hosts a Coin3D-backed 3D viewer inside a WinForms user control with DotNetBar docking bars, and
 * turns control input into commands on the View command set, which is obtained from the 3D panel's
 * window handle. SetUp creates the viewer adaptor and hands it the field model and viewer
 * settings. It then configures the data limits and restores saved user choices through
 * applySettings, while saveSettings writes the same controls back to the application settings
 * store. Side-slice angles and data depths are kept in private fields, copied into combo boxes or
 * text boxes under a re-entrancy flag, and then sent to the viewer as slice, camera or
 * display-volume commands. CleanUp also runs whenever the window handle is destroyed, and it tears
 * down the viewer, detaches button commands, closes docked tabs and releases the field model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.Engine.Viewer.Coin3D;
using FENVITEC.Engine3D.Viewer.Adaptors;
using FENVITEC.Engine3D.Command;
using FENVITEC.Engine.Viewer;
using PRIRORA.Common.Utils;
using DevComponents.DotNetBar;
using FENVITEC.FieldModel.Settings;
using FENVITEC.FieldModel.Model;
using FENVITEC.IP.Services;

namespace FENVITEC.Engine3D.Viewer
{
    /// <summary>
    /// Provides a 3D visualiser panel
    /// </summary>
    public partial class Viewer3DPanel : UserControl
    {
        #region Constants

        /// <summary>
        /// Depths closer than this are treated as equal. SetDataDepths ignores a request whose top
        /// and bottom each move by less than this, and UpdateCameraForDataDepths treats top and
        /// bottom moves that differ by less as a pure shift, e.g. moves of 10.000001 and 10.000004.
        /// </summary>
        const double dataDepthTolerance = 0.00001;

        /// <summary>
        /// License key for DotNetBar use
        /// </summary>
        private const string dotNetBarLicenseKey =
           @"YOUR-DOTNETBAR-LICENSE-KEY";

        /// <summary>
        /// Filter string for a save-file dialog: each pair of pipe-separated parts is a display
        /// name followed by semicolon-separated patterns, giving five file-type choices.
        /// </summary>
        private const string imageFileFilter =
            @"Bitmaps (*.bmp)|*.bmp"
            + @"|GIFs (*.gif)|*.gif"
            + @"|JPEGs (*.jpg, *.jpeg)|*.jpg;*.jpeg"
            + @"|PNGs (*.png)|*.png"
            + @"|TIFFs (*.tif, *.tiff)|*.tif;*.tiff";

        /// <summary>
        /// Custom numeric format for the depth text boxes: at most one decimal place and no
        /// trailing zero, so 7 shows as "7" and 7.5 as "7.5".
        /// </summary>
        private const string depthFormat = "0.#";
        private const string dataAndNavigationCaption = @"Data and Navigation";
        private const int defaultScrollStep = 1;

        /// <summary>
        /// Axis components and a rotation in radians, in the parameter order
        /// InvokeCameraOrientationCommand takes, for a default well-diagram camera orientation.
        /// </summary>
        private const float wellDiagramDefaultOrientationAxisX = -0.9f;
        private const float wellDiagramDefaultOrientationAxisY = -0.2f;
        private const float wellDiagramDefaultOrientationAxisZ = 0.4f;
        private const float wellDiagramDefaultOrientationRotationRad = 3.9f;

        private const int defaultOrientationBarHeight = 120;
        private const int defaultWellDiagramBarWidth = 260;
        private const int defaultInteractionBarHeight = 80;

        #endregion

        #region Private members

        #region Data and navigation members

        /// <summary>
        /// Border colour the depth text boxes show when their value is accepted. The constructor
        /// captures it from the bottom depth box before any error colour is applied, and
        /// SetTextBoxErrorBorder restores it.
        /// </summary>
        Color textBoxNormalColor;

        #endregion

        /// <summary>
        /// The field model being displayed.
        /// </summary>
        IFieldModel _fieldModel = null;
        /// <summary>
        /// Stored together with _fieldModel only after SetUp has obtained a viewer adaptor.
        /// </summary>
        ViewerSettings _viewerSettings = null;

        /// <summary>
        /// Angles offered in the side-slice start and end combos; PopulateAngleCombos leaves 0 out
        /// of the interval combo.
        /// </summary>
        readonly int[] sideSliceAnglesDeg = new int[] { 0, 90, 180, 270 };
        readonly System.Drawing.Color textBoxErrorColor = System.Drawing.Color.Red;

        #endregion
        /// <summary>
        /// Creates the command set lazily on first access from the 3D panel's window handle and
        /// caches it in _view. Reading Panel_3D.Handle creates the handle if it does not exist yet.
        /// CleanUp clears _view, so a later access builds a fresh command set.
        /// </summary>
        private
        FENVITEC.Engine3D.Command.View View3DCommands
        {
            get
            {
                if (_view == null)
                {
                    _view = FENVITEC.Engine3D.Command.View
                           .GetCommands(Panel_3D.Handle);
                }
                return _view;
            }
        }

        /// <summary>
        /// Pick display options property object.
        /// </summary>
        private PickDisplayOptionTree pickDisplayOptionTree;

        /// <summary>
        /// Well structure options property object.
        /// </summary>
        private WellStructureOptionTree wellStructureOptionTree;

        /// <summary>
        /// A node connector for the pick tree view in the Image Display Settings panel.
        /// </summary>
        private DevComponents.AdvTree.NodeConnector pickTreeNodeConnector;

        /// <summary>
        /// A node connector for the well structure tree view in the Well Structure panel.
        /// </summary>
        private DevComponents.AdvTree.NodeConnector wellStructureTreeNodeConnector;

        /// <summary>
        /// The element style for pick property tree controls.
        /// </summary>
        private ElementStyle pickTreeElementStyle;

        /// <summary>
        /// The element style for well structure tree controls.
        /// </summary>
        private ElementStyle wellStructureTreeElementStyle;

        /// <summary>
        /// Null until setUpViewerAdaptor gets an adaptor from the factory; SetUp and CleanUp both
        /// check it before use.
        /// </summary>
        private IViewerAdaptor _viewerAdaptor;
        private System.Windows.Forms.SaveFileDialog saveDialog;

        // Member storing the view commands handler.
        private FENVITEC.Engine3D.Command.View _view;

        // Memebers storing state for the color pickers.
        private System.Drawing.Color _oldColourEnd;
        private System.Drawing.Color _oldColourStart;
        private System.Drawing.Color _oldColourLabel;
        private Boolean _previewedEnd;
        private Boolean _previewedStart;
        private Boolean _previewedLabel;
        private System.Drawing.Color _oldColourFill;
        private Boolean _previewedFill;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerImageDisplaySettings;
        private DevComponents.DotNetBar.DockContainerItem dockContainerImageDisplaySettings;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.Bar bar6;
        private DevComponents.DotNetBar.ButtonItem buttonX_showPicks;
        private DevComponents.DotNetBar.ButtonItem buttonX3;
        private DevComponents.DotNetBar.ButtonItem buttonX_showAll;
        private DevComponents.DotNetBar.ButtonItem buttonX_ChangeCameraType;
        private DevComponents.DotNetBar.ButtonItem buttonX_rotation;
        private DevComponents.DotNetBar.ButtonItem buttonX_ChangeCursorMode;
        private DevComponents.DotNetBar.ButtonItem buttonX_home;
        private DevComponents.DotNetBar.ButtonItem buttonX_stereoAnaglyph;
        private DevComponents.DotNetBar.ButtonItem buttonX_RefLine;
        private DevComponents.DotNetBar.Bar barImageDisplaySettings;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerOrientation;
        private DevComponents.DotNetBar.DockContainerItem dockContainerOrientation;
        private DevComponents.DotNetBar.PanelEx panelEx_pickSettings;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.Slider slider_pickSize;
        internal System.Windows.Forms.Panel Panel_3D_container;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitterImageFill;
        private DevComponents.DotNetBar.PanelEx Panel_3D;
        private DevComponents.DotNetBar.ButtonItem buttonItem_3DAxes;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Colours;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown_start;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown_end;
        private DevComponents.DotNetBar.PanelEx panel_Gnomon;
        private DevComponents.DotNetBar.Bar barOrientation;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem_Axes;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem_Compass;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelImageFill;
        private DevComponents.DotNetBar.PanelEx panelExImageFill;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton_FillColour;
        private DevComponents.DotNetBar.Controls.Slider slider_Transparency;
        private DevComponents.DotNetBar.SliderItem sliderItem_RulerOrigin;
        private DevComponents.DotNetBar.PanelEx panel_GnomonContainer;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Print;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Copy;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Save;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem_NoOrientation;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown_labels;
        private NavUserControl navUserControl;
        private System.Windows.Forms.Panel navPanel;

        private DevComponents.DotNetBar.ButtonItem buttonItemViewWellDiagram;
        private DevComponents.DotNetBar.ButtonItem buttonItemViewImage;
        private DevComponents.DotNetBar.Bar barWellDiagram;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerWellDiagram;
        private DevComponents.DotNetBar.DockContainerItem dockContainerWellDiagram;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelPicks;
        private ExpandableSplitter expandableSplitterWellStructure;
        private ExpandablePanel expandablePanelWellStructure;
        private PanelEx panelExWellStructure;
        private ExpandablePanel expandablePanelSliceOptions;
        private PanelEx panelExSectionOptions;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSideSlice;
        private LabelX labelXSideSliceInterval;
        private LabelX labelXSideSliceEnd;
        private LabelX labelXSideSliceStart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSideSliceInterval;
        private System.Windows.Forms.Panel panelSideSlice;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSideSliceEnd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSideSliceStart;
        private Bar barNavigation;
        private PanelDockContainer panelDockContainerNavigation;
        private DockContainerItem dockContainerItemNavigation;
        private DevComponents.DotNetBar.PanelEx panelExNavigation;
        private RepeatButton button_ZoomOut;
        private DevComponents.DotNetBar.Controls.Slider slider_Scale;
        private RepeatButton button_ZoomIn;
        private DevComponents.DotNetBar.LabelX label_sliderScale;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ExpandablePanel expandablePanelNavigation;
        private ExpandablePanel expandablePanelDataLimits;
        private DevComponents.DotNetBar.PanelEx panelExDataLimits;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXDataStep;
        private DevComponents.DotNetBar.LabelX labelXDataStep;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXDataBottomDepth;
        private DevComponents.DotNetBar.LabelX labelXDataBottomDepth;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXDataTopDepth;
        private DevComponents.DotNetBar.LabelX labelXDataTopDepth;
        private RepeatButton repeatButtonDataDepthDown;
        private RepeatButton repeatButtonDataDepthUp;
        private DevComponents.DotNetBar.ButtonX buttonXUseCurrentInterval;
        private DevComponents.DotNetBar.ButtonX buttonXResetToWellRange;

        private double? minWellTopDepth = null;
        private double? maxWellBottomDepth = null;
        private double? minWellDiagramTopDepth = null;
        private double? maxWellDiagramBottomDepth = null;
        /// <summary>
        /// Lower and upper bounds that SetDataDepths and LimitDataDepths clamp requested depths to;
        /// both start at 0.
        /// </summary>
        private double minTopDepth = 0;
        private double maxBottomDepth = 0;

        private ExpandablePanel expandablePanelLegend;
        private PanelEx panelExLegend;
        private LegendControl legendControl;
        private Bar barInteraction;
        private PanelDockContainer panelDockContainerInteraction;
        private PanelEx panelExInteraction;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_MarkLogPlotInterval;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_LinkIntervalToLogPlot;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemInteraction;

        /// <summary>
        /// Set while SetSideSliceAngles writes the combo texts, so that a nested call made during
        /// those writes returns at once.
        /// </summary>
        private bool settingSideSliceValues = false;
        /// <summary>
        /// Current side-slice angles in degrees, as last computed by SetSideSliceAngles.
        /// saveSettings persists start and end, and InvokeSideSliceSettingsCommand sends them.
        /// </summary>
        private int sideSliceStartAngleDeg = 0;
        private int sideSliceEndAngleDeg = 0;
        private int sideSliceIntervalAngleDeg = 0;
        /// <summary>
        /// The same re-entrancy guard as settingSideSliceValues, used for the depth text boxes that
        /// SetDataDepths writes.
        /// </summary>
        private bool settingDataDepthValues;
        /// <summary>
        /// The depth interval currently applied to the viewer; SetDataDepths compares each request
        /// against these to work out how far each end moved.
        /// </summary>
        private double dataTopDepth = 0;
        private double dataBottomDepth = 0;
        private int dataDepthScrollStep = 0;

        /// <summary>
        /// Initializes a new instance of the Viewer3DPanel class.
        /// </summary>
        public Viewer3DPanel()
        {
            // The designer-created controls must exist before anything below touches them, so
            // InitializeComponent runs first.
            InitializeComponent();
            labelItem1.Text = FENVITEC.IP.IpResources.SoftwareCompanyName;
            labelItem1.Image = FENVITEC.IP.IpResources.ApplicationIconPng;

            if (!this.DesignMode)
            {
                // Each View3DCommands read goes through the lazy property, so the first one here
                // creates the 3D panel's handle and the command set; these buttons are then bound
                // directly to viewer commands.
                navUserControl.View3DCommands = View3DCommands;
                buttonX_showAll.Command = View3DCommands.ShowAll;
                buttonX_ChangeCameraType.Command = View3DCommands.ChangeCameraType;
                buttonX_ChangeCursorMode.Command = View3DCommands.ChangeCursorMode;
                buttonX_stereoAnaglyph.Command = View3DCommands.ChangeStereoMode;
                buttonX_home.Command = View3DCommands.ReturnToHomePosition;
                // Legend updates arrive as command events, and the two handlers below keep
                // legendControl in step with the viewer.
                View3DCommands.SetWellDiagramElementLegendVisible.Executed += SetWellDiagramElementLegendVisible_Executed;
                View3DCommands.ClearLegendItems.Executed += ClearLegendItems_Executed;

                // Set default color.
                colorPickerButton_FillColour.SelectedColor = Color.White;

                textBoxNormalColor = textBoxXDataBottomDepth.Border.BorderColor;

                // Create and initialise the properties.
                pickDisplayOptionTree = new PickDisplayOptionTree();
                // Both option trees are built the same way, each hosted in its own panel, and each
                // returns its node connector and element style through out parameters.
                InitialiseOptionTree(pickDisplayOptionTree, "pickDisplayOptionTree1", panelEx_pickSettings,
                    out pickTreeNodeConnector, out pickTreeElementStyle);
                wellStructureOptionTree = new WellStructureOptionTree();
                InitialiseOptionTree(wellStructureOptionTree, "wellStructureOptionTree1", panelExWellStructure,
                    out wellStructureTreeNodeConnector, out wellStructureTreeElementStyle);

                PopulateAngleCombos();
            }
        }

        /// <summary>
        /// Handles the legend-visibility command. The sender must be a cylindrical-node command
        /// source and its plot type must not be None, otherwise nothing happens. CommandParameter
        /// is unboxed to bool, so a missing or non-bool parameter throws. True adds the node and
        /// plot type to the legend and false removes them; both calls also pass the well structure
        /// option tree.
        /// </summary>
        private void SetWellDiagramElementLegendVisible_Executed(object sender, EventArgs e)
        {
            var cylindricalNodeOptions = sender as FENVITEC.Engine3D.Command.View.WellDiagramCylindricalNodeCommandSource;
            if (cylindricalNodeOptions == null)
                return;

            var node = cylindricalNodeOptions.CylindricalNode;
            var diagramPlot = cylindricalNodeOptions.WellDiagramPlotDataType;
            if (diagramPlot == FieldModel.Diagram.WellDiagramPlotDataType.None)
                return;

            var visible = (bool)cylindricalNodeOptions.CommandParameter;
            if (visible)
                legendControl.Add(node, diagramPlot, wellStructureOptionTree);
            else
                legendControl.Remove(node, diagramPlot, wellStructureOptionTree);

        }

        /// <summary>
        /// Empties the legend whenever the viewer raises ClearLegendItems.
        /// </summary>
        void ClearLegendItems_Executed(object sender, EventArgs e)
        {
            legendControl.Clear();
        }

        /// <summary>
        /// Pushes saved application settings into the controls after SetUp. RaiseClick toggles a
        /// button from whatever state it is in, so each toggle is clicked only when the saved value
        /// differs from the state the button has at start-up. Calling this again with the same
        /// settings would click those toggles again.
        /// </summary>
        public void applySettings()
        {
            this.slider_Scale.Value = Properties.Settings.Default.AspectRatio;
            this.colorPickerDropDown_start.SelectedColor =  Properties.Settings.Default.BackgroundColourBottom;
            this.colorPickerDropDown_end.SelectedColor =  Properties.Settings.Default.BackgroundColourTop;
            this.colorPickerDropDown_labels.SelectedColor = Properties.Settings.Default.LabelColour;

            if (Properties.Settings.Default.CameraOrthographic)
                buttonX_ChangeCameraType.RaiseClick();

            this.checkBox_MarkLogPlotInterval.Checked = Properties.Settings.Default.DisplayLogInterval;
            this.colorPickerButton_FillColour.SelectedColor = Properties.Settings.Default.FillColour;
            this.slider_Transparency.Value =  Properties.Settings.Default.FillTransparency;

            // The stored int is cast straight to OrientationType; SetOrientationType maps anything
            // other than Compass or Axes to no orientation.
            SetOrientationType((Viewer3DPanel.OrientationType)Properties.Settings.Default.OrientationType);

            if (Properties.Settings.Default.RulerScaleVisible)
                this.buttonX_RefLine.RaiseClick();

            if (!Properties.Settings.Default.ShowPicks)
                buttonX_showPicks.RaiseClick();

            if (!Properties.Settings.Default.ShowWellDiagram)
                buttonItemViewWellDiagram.RaiseClick();

            this.slider_pickSize.Value =  Properties.Settings.Default.PickSize;
            this.sliderItem_RulerOrigin.Value = Properties.Settings.Default.RulerOrigin;
            // The side-slice checkbox is set before the angles because SetSideSliceAngles ends by
            // sending a command that reads checkBoxXSideSlice.Checked.
            this.checkBoxXSideSlice.Checked = Properties.Settings.Default.ShowSideSlice;
            // Only start and end are stored, so the interval is passed as null and recomputed;
            // e.g. start 270 and end 90 give LimitAngleValue(90 - 270 = -180) = 180.
            this.SetSideSliceAngles(Properties.Settings.Default.SideSliceStartAngleDeg, 
                Properties.Settings.Default.SideSliceEndAngleDeg, default(int?), null);
        }

        /// <summary>
        /// Checks the one orientation item that matches the value. The default branch covers None
        /// and any out-of-range number cast from settings.
        /// </summary>
        private void SetOrientationType(Viewer3DPanel.OrientationType orientationType)
        {
            switch (orientationType)
            {
                case Viewer3DPanel.OrientationType.Compass:
                    checkBoxItem_Compass.Checked = true;
                    break;
                case Viewer3DPanel.OrientationType.Axes:
                    checkBoxItem_Axes.Checked = true;
                    break;
                default:
                    checkBoxItem_NoOrientation.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Wraps a degree value into 0..359 by adding whole turns until it is non-negative and then
        /// taking the remainder, e.g. -90 becomes 270 and 450 becomes 90.
        /// </summary>
        private int LimitAngleValue(int angleDeg)
        {
            while (angleDeg < 0)
                angleDeg += 360;

            return angleDeg % 360;
        }

        /// <summary>
        /// Accepts any two or three of start, end and interval and fills in the missing one, so a
        /// derived value always satisfies end = start + interval modulo 360. If all three are
        /// given, they are stored as passed. The combo that triggered the change is not written
        /// back, so text being typed there is left alone. With sendCommand false, the fields and
        /// combos are updated without notifying the viewer.
        /// </summary>
        private void SetSideSliceAngles(int? startAngleDeg, int? endAngleDeg, int? intervalAngleDeg, DevComponents.DotNetBar.Controls.ComboBoxEx triggerCombo, bool sendCommand = true)
        {
            // A call made while the combos are being written is dropped, which stops recursion
            // through this method.
            if (settingSideSliceValues)
                return;

            // Throws ArgumentException before any field changes when fewer than two values are
            // given.
            ValidateSliceValueCount(startAngleDeg, endAngleDeg, intervalAngleDeg);

            if (!startAngleDeg.HasValue)
            {
                // Example: end 90 and interval 180 give start LimitAngleValue(-90) = 270.
                startAngleDeg = LimitAngleValue(endAngleDeg.Value - intervalAngleDeg.Value);
            }
            else if (!endAngleDeg.HasValue)
            {
                // Example: start 270 and interval 180 give end LimitAngleValue(450) = 90.
                endAngleDeg = LimitAngleValue(startAngleDeg.Value + intervalAngleDeg.Value);
            }
            else if (!intervalAngleDeg.HasValue)
            {
                // Example: start 90 and end 0 give interval LimitAngleValue(-90) = 270, the
                // forward span from start to end.
                intervalAngleDeg = LimitAngleValue(endAngleDeg.Value - startAngleDeg.Value);
            }

            sideSliceStartAngleDeg = startAngleDeg.Value;
            sideSliceEndAngleDeg = endAngleDeg.Value;
            sideSliceIntervalAngleDeg = intervalAngleDeg.Value;

            // Set angles.
            settingSideSliceValues = true;
            // The try/finally ensures the guard is cleared even if setting a combo's Text throws;
            // otherwise every later call would return early.
            try
            {
                if (triggerCombo != comboBoxExSideSliceStart)
                    comboBoxExSideSliceStart.Text = sideSliceStartAngleDeg.ToString();

                if (triggerCombo != comboBoxExSideSliceEnd)
                    comboBoxExSideSliceEnd.Text = sideSliceEndAngleDeg.ToString();

                if (triggerCombo != comboBoxExSideSliceInterval)
                    comboBoxExSideSliceInterval.Text = sideSliceIntervalAngleDeg.ToString();
            }
            finally
            { settingSideSliceValues = false; }

            if (sendCommand)
                InvokeSideSliceSettingsCommand();
        }

        /// <summary>
        /// Counts how many of the three nullable values are present. It is generic over any value
        /// type, so it is not tied to int.
        /// </summary>
        private void ValidateSliceValueCount<T>(T? start, T? end, T? interval) where T : struct
        {
            var count = 0;
            if (start.HasValue)
                count++;
            if (end.HasValue)
                count++;
            if (interval.HasValue)
                count++;
            if (count < 2)
                throw new ArgumentException("At least two values must be defined");
        }

        /// <summary>
        /// Sends the checkbox state and the side-slice start and end angles to the viewer; the
        /// interval is not part of the settings object.
        /// </summary>
        private void InvokeSideSliceSettingsCommand()
        {
            WellDiagramSliceSettings settings = new WellDiagramSliceSettings()
            {
                ShowSliceValue = checkBoxXSideSlice.Checked,
                SliceStartValue = sideSliceStartAngleDeg,
                SliceEndValue = sideSliceEndAngleDeg
            };
            View3DCommands.SetSideSliceOptions.Execute(
                new FENVITEC.Engine3D.Command.View.SliceCommandSource(settings));
        }

        /// <summary>
        /// Overload that discards the success flag, so text that fails to parse yields 0.
        /// </summary>
        private int ParseAngle(string text)
        {
            int a;
            ParseAngle(text, out a);
            return a;
        }

        /// <summary>
        /// Parses with the current culture as a double, rounds half away from zero, then takes the
        /// remainder by 360. The C# remainder keeps the sign, so "-90" gives -90, and "450.5"
        /// rounds to 451 and then gives 91. On failure TryParse leaves 0, so angle is 0 and false
        /// is returned. Values beyond the int range make Convert.ToInt32 throw OverflowException.
        /// </summary>
        private bool ParseAngle(string text, out int angle)
        {
            double angleDbl = 0;
            var result = double.TryParse(text, out angleDbl);
            angle = Convert.ToInt32(System.Math.Round(angleDbl, MidpointRounding.AwayFromZero));
            angle = angle % 360;
            return result;
        }

        /// <summary>
        /// Clamps a depth pair to minTopDepth and maxBottomDepth through ref parameters. With
        /// maintainInterval, the opposite end moves as well and keeps the original span; e.g. with
        /// minTopDepth 100, top 80 and bottom 130 become 100 and 150. Without it, only the end that
        /// is out of range changes.
        /// </summary>
        private void LimitDataDepths(ref double topDepth, ref double bottomDepth, bool maintainInterval = false)
        {
            var interval = bottomDepth - topDepth;
            if (topDepth < minTopDepth)
            {
                topDepth = minTopDepth;
                if (maintainInterval)
                    bottomDepth = topDepth + interval;
            }

            if (bottomDepth > maxBottomDepth)
            {
                bottomDepth = maxBottomDepth;
                if (maintainInterval)
                    topDepth = bottomDepth - interval;
            }
        }

        /// <summary>
        /// Update the data depths, adjusting them to be within the data if necessary.
        /// </summary>
        private void SetDataDepths(double topDepth, double bottomDepth,
            System.Windows.Forms.Control triggerControl, bool updateCamera = true)
        {
            // Drops calls that arrive while the depth text boxes are being written.
            if (settingDataDepthValues)
                return;

            // Cannot allow a zero or negative interval.
            if (topDepth >= bottomDepth)
                return;

            // Limit values to the data depth.
            if (topDepth < minTopDepth)
                topDepth = minTopDepth;
            if (bottomDepth > maxBottomDepth)
                bottomDepth = maxBottomDepth;

            // Calculate the differences that we have been asked to change by.
            var topDepthDiff = topDepth - dataTopDepth;
            // Example: with limits 100..500 and current depths 200..300, a request of 150..250
            // gives diffs of -50 and -50, which moves the camera. A request of 50..400 is clamped
            // to 100..400 and gives diffs of -100 and +100, which redefines the display volume.
            var bottomDepthDiff = bottomDepth - dataBottomDepth;

            // Were the requested values any different to the current values?
            // (If not, don't do anything.)
            if (System.Math.Abs(topDepthDiff) < dataDepthTolerance &&
                System.Math.Abs(bottomDepthDiff) < dataDepthTolerance)
                return;

            // Stored before the text boxes and commands are updated, so
            // InvokeFrontSliceSettingsCommand and UpdateCameraForDataDepths read the new values.
            dataTopDepth = topDepth;
            dataBottomDepth = bottomDepth;

            // Change the text box values.
            settingDataDepthValues = true;
            try
            {
                // The error border is cleared on both boxes because an accepted pair makes both
                // valid; the box that triggered the change keeps its own text.
                SetTextBoxErrorBorder(textBoxXDataTopDepth, false);
                if (triggerControl != textBoxXDataTopDepth)
                    textBoxXDataTopDepth.Text = dataTopDepth.ToString(depthFormat);

                SetTextBoxErrorBorder(textBoxXDataBottomDepth, false);
                if (triggerControl != textBoxXDataBottomDepth)
                    textBoxXDataBottomDepth.Text = dataBottomDepth.ToString(depthFormat);
            }
            finally
            { settingDataDepthValues = false; }

            // The front slice is updated on every accepted change, and the camera only when
            // updateCamera is true.
            InvokeFrontSliceSettingsCommand();

            if (updateCamera)
                UpdateCameraForDataDepths(topDepthDiff, bottomDepthDiff);
        }

        /// <summary>
        /// Chooses between a camera shift and a full display-volume reset, depending on whether top
        /// and bottom moved by the same amount. topDiff is passed as the z component, so a shift
        /// moves the camera along the depth axis by exactly the amount the interval moved.
        /// </summary>
        private void UpdateCameraForDataDepths(double topDiff, double bottomDiff)
        {
            // If both depths moved by the same amount...
            if (System.Math.Abs(topDiff - bottomDiff) < dataDepthTolerance)
            {
                // Only move on the depth axis.
                View3DCommands.TranslateCamera.Execute(
                    new FENVITEC.Engine3D.Command.View.TranslateCameraCommandSource(0, 0, topDiff));
            }
            else
            {
                // Re-define all boundaries if the interval changed.
                View3DCommands.SetDisplayVolume.Execute(
                    new FENVITEC.Engine3D.Command.View.IntervalCommandSource(dataTopDepth, dataBottomDepth));
            }
        }

        private void SetTextBoxErrorBorder(
            DevComponents.DotNetBar.Controls.TextBoxX textBox, bool showError)
        {
            // textBoxNormalColor is the colour captured in the constructor, so clearing an error
            // restores the original border.
            textBox.Border.BorderColor = showError ? textBoxErrorColor : textBoxNormalColor;
        }

        private void InvokeFrontSliceSettingsCommand()
        {
            // ShowSliceValue is always true here, unlike the side slice, which follows its
            // checkbox; the slice spans the current data depths.
            WellDiagramSliceSettings settings = new WellDiagramSliceSettings()
            {
                ShowSliceValue = true,
                SliceStartValue = dataTopDepth,
                SliceEndValue = dataBottomDepth
            };
            View3DCommands.SetFrontSliceOptions.Execute(
                new FENVITEC.Engine3D.Command.View.SliceCommandSource(settings));
        }

        private void InvokeCameraOrientationCommand(float axisX, float axisY, float axisZ, float rotationRad)
        {
            // Wraps the axis and angle in a command source and executes it on the viewer.
            var settings = new FENVITEC.Engine3D.Command.View.CameraOrientationCommandSource(axisX, axisY, axisZ, rotationRad);
            View3DCommands.SetCameraOrientation.Execute(settings);
        }

        public void SetUp(IFieldModel fieldModel, ViewerSettings settings)
        {
            // The order matters. The adaptor must exist before it is set up, and the controls and
            // default depths are configured from the data before saved settings are applied. The
            // field model and settings are stored only after that. If no adaptor was obtained,
            // nothing else runs and both fields keep their previous values.
            setUpViewerAdaptor();

            if (_viewerAdaptor != null)
            {
                // Any depth unit symbol that starts with M after trimming and upper-casing, such
                // as " m ", sets DepthScaleValue on settings before the adaptor sees it; other
                // units leave the value as passed.
                if (fieldModel.DepthUnitSymbol.Trim().ToUpper().StartsWith("M"))
                {
                    settings.DepthScaleValue = 3.280839895013123;
                }

                _viewerAdaptor.SetUp(Panel_3D, fieldModel, settings);
                ConfigureControlsForData(fieldModel, settings);
                SetDefaultDataDepths();
                this._fieldModel = fieldModel;
                this._viewerSettings = settings;

                //sets check boxes, scalebar in/out, camera type, labels, background colours etc
                applySettings();
            }
        }

        /// <summary>
        /// Copies control states and the side-slice fields into application settings and saves
        /// them. The side-slice angles come from the fields rather than the combo texts, and the
        /// interval is not stored because applySettings rebuilds it from start and end.
        /// </summary>
        public void saveSettings()
        {
            Properties.Settings.Default.AspectRatio = this.slider_Scale.Value;
            Properties.Settings.Default.BackgroundColourBottom = this.colorPickerDropDown_start.SelectedColor;
            Properties.Settings.Default.BackgroundColourTop = this.colorPickerDropDown_end.SelectedColor;
            Properties.Settings.Default.LabelColour = this.colorPickerDropDown_labels.SelectedColor;
            Properties.Settings.Default.CameraOrthographic = this.buttonX_ChangeCameraType.Checked;
            Properties.Settings.Default.DisplayLogInterval = this.checkBox_MarkLogPlotInterval.Checked;
            Properties.Settings.Default.FillColour = this.colorPickerButton_FillColour.SelectedColor;
            Properties.Settings.Default.FillTransparency = this.slider_Transparency.Value;
            Properties.Settings.Default.LinkToImageLog = this.checkBox_LinkIntervalToLogPlot.Checked;
            Properties.Settings.Default.OrientationType = (int)GetOrientationType();
            Properties.Settings.Default.RulerScaleVisible = this.buttonX_RefLine.Checked;
            Properties.Settings.Default.ShowPicks = this.buttonX_showPicks.Checked;
            Properties.Settings.Default.ShowWellDiagram = this.buttonItemViewWellDiagram.Checked;
            Properties.Settings.Default.PickSize = this.slider_pickSize.Value;
            Properties.Settings.Default.RulerOrigin = sliderItem_RulerOrigin.Value;
            Properties.Settings.Default.ShowSideSlice = this.checkBoxXSideSlice.Checked;
            Properties.Settings.Default.SideSliceStartAngleDeg = sideSliceStartAngleDeg;
            Properties.Settings.Default.SideSliceEndAngleDeg = sideSliceEndAngleDeg;
            Properties.Settings.Default.Save();
        }

        private OrientationType GetOrientationType()
        {
            // Compass wins if both it and Axes are checked; with neither checked, the result stays
            // None.
            OrientationType orientationType = Viewer3DPanel.OrientationType.None;

            if (this.checkBoxItem_Compass.Checked)
                orientationType = Viewer3DPanel.OrientationType.Compass;
            else if (this.checkBoxItem_Axes.Checked)
                orientationType = Viewer3DPanel.OrientationType.Axes;

            return orientationType;
        }

        private void PopulateAngleCombos()
        {
            // Clears the three side-slice combos before refilling them from sideSliceAnglesDeg, so
            // a repeated call does not duplicate entries; the interval combo gets only 90, 180 and
            // 270.
            comboBoxExSideSliceStart.Items.Clear();
            comboBoxExSideSliceEnd.Items.Clear();
            comboBoxExSideSliceInterval.Items.Clear();

            foreach (var angle in sideSliceAnglesDeg)
            {
                comboBoxExSideSliceStart.Items.Add(angle);
                comboBoxExSideSliceEnd.Items.Add(angle);
                if (angle != 0)
                    comboBoxExSideSliceInterval.Items.Add(angle);
            }
        }

        private void setUpViewerAdaptor()
        {
            // Asks the factory for a Coin3D adaptor and attaches it to the 3D panel and the gnomon
            // panel. Any exception is caught and reported in a message box rather than passed on.
            // If the factory call throws, _viewerAdaptor keeps its previous value, which is null
            // on first use, and SetUp then does nothing further.
            try
            {
                _viewerAdaptor = ViewerAdaptorFactory.GetViewerAdaptor(ViewerAdaptorFactory.Viewer.Coin3D);
                _viewerAdaptor.AddViewer(this.Panel_3D,this.panel_Gnomon);
            }
            catch (Exception)
            {
                string message =
                   "There is a problem launching the 3d Viewer. The 3D panel cannot be viewed at this time.";
            
                MessageBox.Show(message,
                  "Problem launching 3D viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Tidy up the 3D viewer. After calling CleanUp, the viewer should not be used to display any data.
        /// </summary>
        public void CleanUp()
        {
            // Clean up the 3D view first.
            if (_viewerAdaptor != null)
                _viewerAdaptor.DestroyViewer(Panel_3D);

            // Commands are detached and docks closed after the viewer is destroyed, and _view is
            // dropped so any later View3DCommands access builds a new command set from the handle.
            cleanUpEvents();
            closeAllViews();
            _view = null;

            // Clean up the field model if we have one.
            if (this._fieldModel != null)
            {
                // The field model is cleaned up and set to null, so a repeated CleanUp skips it.
                _fieldModel.CleanUp();
                _fieldModel = null;
            }
        }

        /// <summary>
        /// Once the window handle is destroyed (perhaps we have been hidden, for disposed), clean up unnecessary objects.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The base handler runs first and then CleanUp, so CleanUp runs on every handle
            // destruction and not only on disposal.
            base.OnHandleDestroyed(e);

            CleanUp();
        }

        /// <summary>
        /// remove any event references so that garbage collector can destroy object if it needs to
        /// </summary>
        private void cleanUpEvents()
        {
            // Setting each Command to null drops the button's reference to the viewer command.
            buttonX_showAll.Command = null;
            buttonX_ChangeCameraType.Command= null;
            buttonX_ChangeCursorMode.Command= null;
            buttonX_stereoAnaglyph.Command = null;
            buttonX_home.Command = null;
            navUserControl.NavUpButton.Command = null;
            navUserControl.NavDownButton.Command = null;
            navUserControl.NavLeftButton.Command = null;
            navUserControl.NavRightButton.Command = null;
            buttonItem_Copy.Command = null;
        }

        private void closeAllViews()
        {
            // Close (not just hide) the current open docks.

            foreach (DevComponents.DotNetBar.Bar bar in dotNetBarManager1.Bars)
            {
                if (bar.Items != null)
                {
                    // Iterates over a copy of bar.Items, so closing tabs, which may change that
                    // collection, does not disturb the loop.
                    foreach (var item in new System.Collections.ArrayList(bar.Items))
                    {
                        var dockitem = item as DockContainerItem;
                        if (dockitem != null)
                        {
                            bar.CloseDockTab(dockitem);
                        }
                    }
                }
            }
        }

        public void GotoDepth(double depth)
        {
            // Forwards the depth straight to the viewer's GotoDepth command; unlike SetDataDepths,
            // it neither clamps the depth nor updates the depth text boxes.
            View3DCommands.GotoDepth.Execute(
                new FENVITEC.Engine3D.Command.View.DepthCommandSource(depth));
        }
    }
}
