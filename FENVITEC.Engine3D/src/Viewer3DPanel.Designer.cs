using System;
using System.Windows.Forms;

namespace FENVITEC.Engine3D.Viewer
{
    public partial class Viewer3DPanel : UserControl
    {
        #region Private Member of Main Viewer

        /// <summary>
        /// Layout suspended until the end so docking and sizes apply in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Viewer3DPanel));
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.barImageDisplaySettings = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerImageDisplaySettings = new DevComponents.DotNetBar.PanelDockContainer();
            this.expandablePanelPicks = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelEx_pickSettings = new DevComponents.DotNetBar.PanelEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.slider_pickSize = new DevComponents.DotNetBar.Controls.Slider();
            this.expandableSplitterImageFill = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandablePanelImageFill = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExImageFill = new DevComponents.DotNetBar.PanelEx();
            this.colorPickerButton_FillColour = new DevComponents.DotNetBar.ColorPickerButton();
            this.slider_Transparency = new DevComponents.DotNetBar.Controls.Slider();
            this.dockContainerImageDisplaySettings = new DevComponents.DotNetBar.DockContainerItem();
            this.barWellDiagram = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerWellDiagram = new DevComponents.DotNetBar.PanelDockContainer();
            this.expandablePanelWellStructure = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExWellStructure = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitterWellStructure = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandablePanelSliceOptions = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExSectionOptions = new DevComponents.DotNetBar.PanelEx();
            this.panelSideSlice = new System.Windows.Forms.Panel();
            this.comboBoxExSideSliceEnd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExSideSliceStart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExSideSliceInterval = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXSideSliceStart = new DevComponents.DotNetBar.LabelX();
            this.labelXSideSliceEnd = new DevComponents.DotNetBar.LabelX();
            this.labelXSideSliceInterval = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXSideSlice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dockContainerWellDiagram = new DevComponents.DotNetBar.DockContainerItem();
            this.barOrientation = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerOrientation = new DevComponents.DotNetBar.PanelDockContainer();
            this.panel_GnomonContainer = new DevComponents.DotNetBar.PanelEx();
            this.panel_Gnomon = new DevComponents.DotNetBar.PanelEx();
            this.dockContainerOrientation = new DevComponents.DotNetBar.DockContainerItem();
            this.barInteraction = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerInteraction = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelExInteraction = new DevComponents.DotNetBar.PanelEx();
            this.checkBox_MarkLogPlotInterval = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_LinkIntervalToLogPlot = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dockContainerItemInteraction = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.barNavigation = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerNavigation = new DevComponents.DotNetBar.PanelDockContainer();
            this.expandablePanelLegend = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExLegend = new DevComponents.DotNetBar.PanelEx();
            this.legendControl = new LegendControl();
            this.expandablePanelNavigation = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExNavigation = new DevComponents.DotNetBar.PanelEx();
            this.navPanel = new System.Windows.Forms.Panel();
            this.navUserControl = new NavUserControl();
            this.button_ZoomOut = new FENVITEC.Engine.Viewer.RepeatButton();
            this.slider_Scale = new DevComponents.DotNetBar.Controls.Slider();
            this.button_ZoomIn = new FENVITEC.Engine.Viewer.RepeatButton();
            this.label_sliderScale = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.expandablePanelDataLimits = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExDataLimits = new DevComponents.DotNetBar.PanelEx();
            this.buttonXResetToWellRange = new DevComponents.DotNetBar.ButtonX();
            this.buttonXUseCurrentInterval = new DevComponents.DotNetBar.ButtonX();
            this.repeatButtonDataDepthDown = new FENVITEC.Engine.Viewer.RepeatButton();
            this.repeatButtonDataDepthUp = new FENVITEC.Engine.Viewer.RepeatButton();
            this.textBoxXDataStep = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXDataStep = new DevComponents.DotNetBar.LabelX();
            this.textBoxXDataBottomDepth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXDataBottomDepth = new DevComponents.DotNetBar.LabelX();
            this.textBoxXDataTopDepth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXDataTopDepth = new DevComponents.DotNetBar.LabelX();
            this.dockContainerItemNavigation = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar6 = new DevComponents.DotNetBar.Bar();
            this.buttonX_home = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_showAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_rotation = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_ChangeCursorMode = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_ChangeCameraType = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_stereoAnaglyph = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemViewImage = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_showPicks = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemViewWellDiagram = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_RefLine = new DevComponents.DotNetBar.ButtonItem();
            this.sliderItem_RulerOrigin = new DevComponents.DotNetBar.SliderItem();
            this.buttonItem_3DAxes = new DevComponents.DotNetBar.ButtonItem();
            this.checkBoxItem_Compass = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem_Axes = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem_NoOrientation = new DevComponents.DotNetBar.CheckBoxItem();
            this.buttonItem_Colours = new DevComponents.DotNetBar.ButtonItem();
            this.colorPickerDropDown_labels = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.colorPickerDropDown_end = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.colorPickerDropDown_start = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.buttonItem_Print = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Copy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Save = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.Panel_3D_container = new System.Windows.Forms.Panel();
            this.Panel_3D = new DevComponents.DotNetBar.PanelEx();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barImageDisplaySettings)).BeginInit();
            this.barImageDisplaySettings.SuspendLayout();
            this.panelDockContainerImageDisplaySettings.SuspendLayout();
            this.expandablePanelPicks.SuspendLayout();
            this.panelEx_pickSettings.SuspendLayout();
            this.expandablePanelImageFill.SuspendLayout();
            this.panelExImageFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barWellDiagram)).BeginInit();
            this.barWellDiagram.SuspendLayout();
            this.panelDockContainerWellDiagram.SuspendLayout();
            this.expandablePanelWellStructure.SuspendLayout();
            this.expandablePanelSliceOptions.SuspendLayout();
            this.panelExSectionOptions.SuspendLayout();
            this.panelSideSlice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barOrientation)).BeginInit();
            this.barOrientation.SuspendLayout();
            this.panelDockContainerOrientation.SuspendLayout();
            this.panel_GnomonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barInteraction)).BeginInit();
            this.barInteraction.SuspendLayout();
            this.panelDockContainerInteraction.SuspendLayout();
            this.panelExInteraction.SuspendLayout();
            this.dockSite2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barNavigation)).BeginInit();
            this.barNavigation.SuspendLayout();
            this.panelDockContainerNavigation.SuspendLayout();
            this.expandablePanelLegend.SuspendLayout();
            this.panelExLegend.SuspendLayout();
            this.expandablePanelNavigation.SuspendLayout();
            this.panelExNavigation.SuspendLayout();
            this.navPanel.SuspendLayout();
            this.expandablePanelDataLimits.SuspendLayout();
            this.panelExDataLimits.SuspendLayout();
            this.dockSite8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar6)).BeginInit();
            this.Panel_3D_container.SuspendLayout();
            this.SuspendLayout();

            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = dotNetBarLicenseKey;
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.ParentUserControl = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.ShowCustomizeContextMenu = false;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            this.dotNetBarManager1.BarUndock += new System.EventHandler(this.dotNetBarManager1_BarUndock);
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 697);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(702, 0);
            this.dockSite4.TabIndex = 6;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.barImageDisplaySettings);
            this.dockSite1.Controls.Add(this.barWellDiagram);
            this.dockSite1.Controls.Add(this.barOrientation);
            this.dockSite1.Controls.Add(this.barInteraction);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barOrientation, 235, 98),
            new DevComponents.DotNetBar.DocumentBarContainer(this.barWellDiagram, 235, 223),
            new DevComponents.DotNetBar.DocumentBarContainer(this.barImageDisplaySettings, 235, 239),
            new DevComponents.DotNetBar.DocumentBarContainer(this.barInteraction, 235, 87)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite1.Location = new System.Drawing.Point(0, 41);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(238, 656);
            this.dockSite1.TabIndex = 3;
            this.dockSite1.TabStop = false;
            // 
            // barImageDisplaySettings
            // 
            this.barImageDisplaySettings.AccessibleDescription = "DotNetBar Bar (barImageDisplaySettings)";
            this.barImageDisplaySettings.AccessibleName = "DotNetBar Bar";
            this.barImageDisplaySettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barImageDisplaySettings.AutoSyncBarCaption = true;
            this.barImageDisplaySettings.CloseSingleTab = true;
            this.barImageDisplaySettings.Controls.Add(this.panelDockContainerImageDisplaySettings);
            this.barImageDisplaySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barImageDisplaySettings.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barImageDisplaySettings.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerImageDisplaySettings});
            this.barImageDisplaySettings.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barImageDisplaySettings.Location = new System.Drawing.Point(0, 327);
            this.barImageDisplaySettings.Name = "barImageDisplaySettings";
            this.barImageDisplaySettings.Size = new System.Drawing.Size(235, 239);
            this.barImageDisplaySettings.Stretch = true;
            this.barImageDisplaySettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barImageDisplaySettings.TabIndex = 1;
            this.barImageDisplaySettings.TabStop = false;
            this.barImageDisplaySettings.Text = "Image Display Settings";
            // 
            // panelDockContainerImageDisplaySettings
            // 
            this.panelDockContainerImageDisplaySettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerImageDisplaySettings.Controls.Add(this.expandablePanelPicks);
            this.panelDockContainerImageDisplaySettings.Controls.Add(this.expandableSplitterImageFill);
            this.panelDockContainerImageDisplaySettings.Controls.Add(this.expandablePanelImageFill);
            this.panelDockContainerImageDisplaySettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerImageDisplaySettings.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerImageDisplaySettings.Name = "panelDockContainerImageDisplaySettings";
            this.panelDockContainerImageDisplaySettings.Size = new System.Drawing.Size(229, 213);
            this.panelDockContainerImageDisplaySettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerImageDisplaySettings.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerImageDisplaySettings.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerImageDisplaySettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerImageDisplaySettings.Style.GradientAngle = 90;
            this.panelDockContainerImageDisplaySettings.TabIndex = 0;
            // 
            // expandablePanelPicks
            // 
            this.expandablePanelPicks.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelPicks.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelPicks.Controls.Add(this.panelEx_pickSettings);
            this.expandablePanelPicks.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelPicks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanelPicks.Location = new System.Drawing.Point(0, 0);
            this.expandablePanelPicks.Name = "expandablePanelPicks";
            this.expandablePanelPicks.Size = new System.Drawing.Size(229, 136);
            this.expandablePanelPicks.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelPicks.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelPicks.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelPicks.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelPicks.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelPicks.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelPicks.Style.GradientAngle = 90;
            this.expandablePanelPicks.TabIndex = 20;
            this.expandablePanelPicks.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelPicks.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelPicks.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelPicks.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelPicks.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelPicks.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelPicks.TitleStyle.GradientAngle = 90;
            this.expandablePanelPicks.TitleText = "Picks";
            // 
            // panelEx_pickSettings
            // 
            this.panelEx_pickSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_pickSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_pickSettings.Controls.Add(this.labelX2);
            this.panelEx_pickSettings.Controls.Add(this.slider_pickSize);
            this.panelEx_pickSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_pickSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx_pickSettings.Location = new System.Drawing.Point(0, 26);
            this.panelEx_pickSettings.Name = "panelEx_pickSettings";
            this.panelEx_pickSettings.Size = new System.Drawing.Size(229, 110);
            this.panelEx_pickSettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_pickSettings.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx_pickSettings.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx_pickSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_pickSettings.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx_pickSettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_pickSettings.Style.GradientAngle = 90;
            this.panelEx_pickSettings.TabIndex = 18;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX2.Location = new System.Drawing.Point(0, 23);
            this.labelX2.Name = "labelX2";
            this.labelX2.PaddingLeft = 2;
            this.labelX2.Size = new System.Drawing.Size(229, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Pick Display Options";
            // 
            // slider_pickSize
            // 
            this.slider_pickSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_pickSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.slider_pickSize.LabelWidth = 70;
            this.slider_pickSize.Location = new System.Drawing.Point(0, 0);
            this.slider_pickSize.Maximum = 50;
            this.slider_pickSize.Name = "slider_pickSize";
            this.slider_pickSize.Size = new System.Drawing.Size(229, 23);
            this.slider_pickSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_pickSize.TabIndex = 1;
            this.slider_pickSize.Text = "Pick Size";
            this.slider_pickSize.TrackMarker = false;
            this.slider_pickSize.Value = 1;
            this.slider_pickSize.ValueChanged += new System.EventHandler(this.slider_pickSize_ValueChanged);
            // 
            // expandableSplitterImageFill
            // 
            this.expandableSplitterImageFill.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitterImageFill.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterImageFill.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterImageFill.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitterImageFill.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitterImageFill.Expandable = false;
            this.expandableSplitterImageFill.ExpandableControl = this.expandablePanelPicks;
            this.expandableSplitterImageFill.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterImageFill.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterImageFill.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitterImageFill.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterImageFill.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitterImageFill.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterImageFill.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitterImageFill.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitterImageFill.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitterImageFill.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitterImageFill.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitterImageFill.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitterImageFill.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterImageFill.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterImageFill.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitterImageFill.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterImageFill.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterImageFill.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterImageFill.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitterImageFill.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitterImageFill.Location = new System.Drawing.Point(0, 136);
            this.expandableSplitterImageFill.Name = "expandableSplitterImageFill";
            this.expandableSplitterImageFill.Size = new System.Drawing.Size(229, 4);
            this.expandableSplitterImageFill.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitterImageFill.TabIndex = 22;
            this.expandableSplitterImageFill.TabStop = false;
            // 
            // expandablePanelImageFill
            // 
            this.expandablePanelImageFill.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelImageFill.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelImageFill.Controls.Add(this.panelExImageFill);
            this.expandablePanelImageFill.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelImageFill.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandablePanelImageFill.Location = new System.Drawing.Point(0, 140);
            this.expandablePanelImageFill.Name = "expandablePanelImageFill";
            this.expandablePanelImageFill.Size = new System.Drawing.Size(229, 73);
            this.expandablePanelImageFill.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelImageFill.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelImageFill.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelImageFill.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelImageFill.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelImageFill.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelImageFill.Style.GradientAngle = 90;
            this.expandablePanelImageFill.TabIndex = 5;
            this.expandablePanelImageFill.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelImageFill.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelImageFill.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelImageFill.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelImageFill.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelImageFill.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelImageFill.TitleStyle.GradientAngle = 90;
            this.expandablePanelImageFill.TitleText = "Image Fill";
            // 
            // panelExImageFill
            // 
            this.panelExImageFill.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExImageFill.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExImageFill.Controls.Add(this.colorPickerButton_FillColour);
            this.panelExImageFill.Controls.Add(this.slider_Transparency);
            this.panelExImageFill.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExImageFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExImageFill.Location = new System.Drawing.Point(0, 26);
            this.panelExImageFill.Name = "panelExImageFill";
            this.panelExImageFill.Size = new System.Drawing.Size(229, 47);
            this.panelExImageFill.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExImageFill.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExImageFill.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExImageFill.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExImageFill.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExImageFill.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExImageFill.Style.GradientAngle = 90;
            this.panelExImageFill.TabIndex = 5;
            // 
            // colorPickerButton_FillColour
            // 
            this.colorPickerButton_FillColour.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton_FillColour.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.colorPickerButton_FillColour.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorPickerButton_FillColour.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton_FillColour.Image")));
            this.colorPickerButton_FillColour.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.colorPickerButton_FillColour.ImageTextSpacing = 60;
            this.colorPickerButton_FillColour.Location = new System.Drawing.Point(0, 23);
            this.colorPickerButton_FillColour.Name = "colorPickerButton_FillColour";
            this.colorPickerButton_FillColour.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.colorPickerButton_FillColour.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton_FillColour.Size = new System.Drawing.Size(229, 23);
            this.colorPickerButton_FillColour.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButton_FillColour.TabIndex = 6;
            this.colorPickerButton_FillColour.Text = "Colour";
            this.colorPickerButton_FillColour.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.colorPickerButton_FillColour.SelectedColorChanged += new System.EventHandler(this.colorPickerButton_FillColour_SelectedColorChanged);
            this.colorPickerButton_FillColour.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.colorPickerButton_FillColour_ColorPreview);
            this.colorPickerButton_FillColour.PopupClose += new System.EventHandler(this.colorPickerButton_FillColour_PopupClose);
            // 
            // slider_Transparency
            // 
            this.slider_Transparency.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Transparency.Dock = System.Windows.Forms.DockStyle.Top;
            this.slider_Transparency.LabelWidth = 60;
            this.slider_Transparency.Location = new System.Drawing.Point(0, 0);
            this.slider_Transparency.Maximum = 10;
            this.slider_Transparency.Name = "slider_Transparency";
            this.slider_Transparency.Size = new System.Drawing.Size(229, 23);
            this.slider_Transparency.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_Transparency.TabIndex = 5;
            this.slider_Transparency.Text = "Opacity";
            this.slider_Transparency.Value = 5;
            this.slider_Transparency.ValueChanged += new System.EventHandler(this.slider_Transparency_ValueChanged);
            // 
            // dockContainerImageDisplaySettings
            // 
            this.dockContainerImageDisplaySettings.Control = this.panelDockContainerImageDisplaySettings;
            this.dockContainerImageDisplaySettings.Name = "dockContainerImageDisplaySettings";
            this.dockContainerImageDisplaySettings.Text = "Image Display Settings";
            // 
            // barWellDiagram
            // 
            this.barWellDiagram.AccessibleDescription = "DotNetBar Bar (barWellDiagram)";
            this.barWellDiagram.AccessibleName = "DotNetBar Bar";
            this.barWellDiagram.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barWellDiagram.AutoSyncBarCaption = true;
            this.barWellDiagram.CloseSingleTab = true;
            this.barWellDiagram.Controls.Add(this.panelDockContainerWellDiagram);
            this.barWellDiagram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barWellDiagram.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barWellDiagram.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerWellDiagram});
            this.barWellDiagram.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barWellDiagram.Location = new System.Drawing.Point(0, 101);
            this.barWellDiagram.Name = "barWellDiagram";
            this.barWellDiagram.Size = new System.Drawing.Size(235, 223);
            this.barWellDiagram.Stretch = true;
            this.barWellDiagram.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barWellDiagram.TabIndex = 13;
            this.barWellDiagram.TabStop = false;
            this.barWellDiagram.Text = "Well Diagram";
            // 
            // panelDockContainerWellDiagram
            // 
            this.panelDockContainerWellDiagram.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerWellDiagram.Controls.Add(this.expandablePanelWellStructure);
            this.panelDockContainerWellDiagram.Controls.Add(this.expandableSplitterWellStructure);
            this.panelDockContainerWellDiagram.Controls.Add(this.expandablePanelSliceOptions);
            this.panelDockContainerWellDiagram.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerWellDiagram.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerWellDiagram.Name = "panelDockContainerWellDiagram";
            this.panelDockContainerWellDiagram.Size = new System.Drawing.Size(229, 197);
            this.panelDockContainerWellDiagram.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerWellDiagram.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerWellDiagram.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerWellDiagram.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerWellDiagram.Style.GradientAngle = 90;
            this.panelDockContainerWellDiagram.TabIndex = 0;
            // 
            // expandablePanelWellStructure
            // 
            this.expandablePanelWellStructure.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelWellStructure.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelWellStructure.Controls.Add(this.panelExWellStructure);
            this.expandablePanelWellStructure.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelWellStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanelWellStructure.HideControlsWhenCollapsed = true;
            this.expandablePanelWellStructure.Location = new System.Drawing.Point(0, 0);
            this.expandablePanelWellStructure.Name = "expandablePanelWellStructure";
            this.expandablePanelWellStructure.Size = new System.Drawing.Size(229, 57);
            this.expandablePanelWellStructure.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelWellStructure.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelWellStructure.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelWellStructure.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelWellStructure.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelWellStructure.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelWellStructure.Style.GradientAngle = 90;
            this.expandablePanelWellStructure.TabIndex = 19;
            this.expandablePanelWellStructure.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelWellStructure.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelWellStructure.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelWellStructure.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelWellStructure.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelWellStructure.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelWellStructure.TitleStyle.GradientAngle = 90;
            this.expandablePanelWellStructure.TitleText = "Well Structure";
            // 
            // panelExWellStructure
            // 
            this.panelExWellStructure.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExWellStructure.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExWellStructure.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExWellStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExWellStructure.Location = new System.Drawing.Point(0, 26);
            this.panelExWellStructure.Name = "panelExWellStructure";
            this.panelExWellStructure.Size = new System.Drawing.Size(229, 31);
            this.panelExWellStructure.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExWellStructure.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExWellStructure.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExWellStructure.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExWellStructure.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExWellStructure.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExWellStructure.Style.GradientAngle = 90;
            this.panelExWellStructure.TabIndex = 1;
            // 
            // expandableSplitterWellStructure
            // 
            this.expandableSplitterWellStructure.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterWellStructure.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterWellStructure.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitterWellStructure.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.expandableSplitterWellStructure.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitterWellStructure.Expandable = false;
            this.expandableSplitterWellStructure.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterWellStructure.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterWellStructure.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitterWellStructure.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterWellStructure.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitterWellStructure.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterWellStructure.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitterWellStructure.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitterWellStructure.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitterWellStructure.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitterWellStructure.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitterWellStructure.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitterWellStructure.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterWellStructure.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterWellStructure.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitterWellStructure.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterWellStructure.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitterWellStructure.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitterWellStructure.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitterWellStructure.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitterWellStructure.Location = new System.Drawing.Point(0, 57);
            this.expandableSplitterWellStructure.Name = "expandableSplitterWellStructure";
            this.expandableSplitterWellStructure.Size = new System.Drawing.Size(229, 4);
            this.expandableSplitterWellStructure.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitterWellStructure.TabIndex = 21;
            this.expandableSplitterWellStructure.TabStop = false;
            // 
            // expandablePanelSliceOptions
            // 
            this.expandablePanelSliceOptions.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelSliceOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelSliceOptions.Controls.Add(this.panelExSectionOptions);
            this.expandablePanelSliceOptions.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelSliceOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandablePanelSliceOptions.HideControlsWhenCollapsed = true;
            this.expandablePanelSliceOptions.Location = new System.Drawing.Point(0, 61);
            this.expandablePanelSliceOptions.Name = "expandablePanelSliceOptions";
            this.expandablePanelSliceOptions.Size = new System.Drawing.Size(229, 136);
            this.expandablePanelSliceOptions.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSliceOptions.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelSliceOptions.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelSliceOptions.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelSliceOptions.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelSliceOptions.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelSliceOptions.Style.GradientAngle = 90;
            this.expandablePanelSliceOptions.TabIndex = 20;
            this.expandablePanelSliceOptions.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSliceOptions.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelSliceOptions.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelSliceOptions.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelSliceOptions.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelSliceOptions.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelSliceOptions.TitleStyle.GradientAngle = 90;
            this.expandablePanelSliceOptions.TitleText = "Slice Options";
            // 
            // panelExSectionOptions
            // 
            this.panelExSectionOptions.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExSectionOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExSectionOptions.Controls.Add(this.panelSideSlice);
            this.panelExSectionOptions.Controls.Add(this.checkBoxXSideSlice);
            this.panelExSectionOptions.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExSectionOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExSectionOptions.Location = new System.Drawing.Point(0, 26);
            this.panelExSectionOptions.Name = "panelExSectionOptions";
            this.panelExSectionOptions.Size = new System.Drawing.Size(229, 110);
            this.panelExSectionOptions.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSectionOptions.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExSectionOptions.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExSectionOptions.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExSectionOptions.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExSectionOptions.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExSectionOptions.Style.GradientAngle = 90;
            this.panelExSectionOptions.TabIndex = 1;
            // 
            // panelSideSlice
            // 
            this.panelSideSlice.Controls.Add(this.comboBoxExSideSliceEnd);
            this.panelSideSlice.Controls.Add(this.comboBoxExSideSliceStart);
            this.panelSideSlice.Controls.Add(this.comboBoxExSideSliceInterval);
            this.panelSideSlice.Controls.Add(this.labelXSideSliceStart);
            this.panelSideSlice.Controls.Add(this.labelXSideSliceEnd);
            this.panelSideSlice.Controls.Add(this.labelXSideSliceInterval);
            this.panelSideSlice.Enabled = false;
            this.panelSideSlice.Location = new System.Drawing.Point(20, 30);
            this.panelSideSlice.Name = "panelSideSlice";
            this.panelSideSlice.Size = new System.Drawing.Size(117, 71);
            this.panelSideSlice.TabIndex = 3;
            // 
            // comboBoxExSideSliceEnd
            // 
            this.comboBoxExSideSliceEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxExSideSliceEnd.DisplayMember = "Text";
            this.comboBoxExSideSliceEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSideSliceEnd.FormattingEnabled = true;
            this.comboBoxExSideSliceEnd.ItemHeight = 14;
            this.comboBoxExSideSliceEnd.Location = new System.Drawing.Point(60, 23);
            this.comboBoxExSideSliceEnd.Name = "comboBoxExSideSliceEnd";
            this.comboBoxExSideSliceEnd.Size = new System.Drawing.Size(57, 20);
            this.comboBoxExSideSliceEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExSideSliceEnd.TabIndex = 3;
            this.comboBoxExSideSliceEnd.TextChanged += new System.EventHandler(this.comboBoxExSideSliceEnd_TextChanged);
            // 
            // comboBoxExSideSliceStart
            // 
            this.comboBoxExSideSliceStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxExSideSliceStart.DisplayMember = "Text";
            this.comboBoxExSideSliceStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSideSliceStart.FormattingEnabled = true;
            this.comboBoxExSideSliceStart.ItemHeight = 14;
            this.comboBoxExSideSliceStart.Location = new System.Drawing.Point(60, 0);
            this.comboBoxExSideSliceStart.Name = "comboBoxExSideSliceStart";
            this.comboBoxExSideSliceStart.Size = new System.Drawing.Size(57, 20);
            this.comboBoxExSideSliceStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExSideSliceStart.TabIndex = 1;
            this.comboBoxExSideSliceStart.TextChanged += new System.EventHandler(this.comboBoxExSideSliceStart_TextChanged);
            // 
            // comboBoxExSideSliceInterval
            // 
            this.comboBoxExSideSliceInterval.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxExSideSliceInterval.DisplayMember = "Text";
            this.comboBoxExSideSliceInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSideSliceInterval.FormattingEnabled = true;
            this.comboBoxExSideSliceInterval.ItemHeight = 14;
            this.comboBoxExSideSliceInterval.Location = new System.Drawing.Point(60, 46);
            this.comboBoxExSideSliceInterval.Name = "comboBoxExSideSliceInterval";
            this.comboBoxExSideSliceInterval.Size = new System.Drawing.Size(57, 20);
            this.comboBoxExSideSliceInterval.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExSideSliceInterval.TabIndex = 5;
            this.comboBoxExSideSliceInterval.TextChanged += new System.EventHandler(this.comboBoxExSideSliceInterval_TextChanged);
            // 
            // labelXSideSliceStart
            // 
            this.labelXSideSliceStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSideSliceStart.Location = new System.Drawing.Point(0, 0);
            this.labelXSideSliceStart.Name = "labelXSideSliceStart";
            this.labelXSideSliceStart.Size = new System.Drawing.Size(50, 23);
            this.labelXSideSliceStart.TabIndex = 0;
            this.labelXSideSliceStart.Text = "Start";
            // 
            // labelXSideSliceEnd
            // 
            this.labelXSideSliceEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSideSliceEnd.Location = new System.Drawing.Point(0, 23);
            this.labelXSideSliceEnd.Name = "labelXSideSliceEnd";
            this.labelXSideSliceEnd.Size = new System.Drawing.Size(50, 23);
            this.labelXSideSliceEnd.TabIndex = 2;
            this.labelXSideSliceEnd.Text = "End";
            // 
            // labelXSideSliceInterval
            // 
            this.labelXSideSliceInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSideSliceInterval.Location = new System.Drawing.Point(0, 46);
            this.labelXSideSliceInterval.Name = "labelXSideSliceInterval";
            this.labelXSideSliceInterval.Size = new System.Drawing.Size(50, 23);
            this.labelXSideSliceInterval.TabIndex = 4;
            this.labelXSideSliceInterval.Text = "Interval";
            // 
            // checkBoxXSideSlice
            // 
            this.checkBoxXSideSlice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSideSlice.Location = new System.Drawing.Point(4, 4);
            this.checkBoxXSideSlice.Name = "checkBoxXSideSlice";
            this.checkBoxXSideSlice.Size = new System.Drawing.Size(100, 23);
            this.checkBoxXSideSlice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSideSlice.TabIndex = 2;
            this.checkBoxXSideSlice.Text = "Side slice";
            this.checkBoxXSideSlice.CheckedChanged += new System.EventHandler(this.checkBoxXSideSlice_CheckedChanged);
            // 
            // dockContainerWellDiagram
            // 
            this.dockContainerWellDiagram.Control = this.panelDockContainerWellDiagram;
            this.dockContainerWellDiagram.Name = "dockContainerWellDiagram";
            this.dockContainerWellDiagram.Text = "Well Diagram";
            // 
            // barOrientation
            // 
            this.barOrientation.AccessibleDescription = "DotNetBar Bar (barOrientation)";
            this.barOrientation.AccessibleName = "DotNetBar Bar";
            this.barOrientation.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barOrientation.AutoSyncBarCaption = true;
            this.barOrientation.CloseSingleTab = true;
            this.barOrientation.Controls.Add(this.panelDockContainerOrientation);
            this.barOrientation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barOrientation.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barOrientation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerOrientation});
            this.barOrientation.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barOrientation.Location = new System.Drawing.Point(0, 0);
            this.barOrientation.Name = "barOrientation";
            this.barOrientation.Size = new System.Drawing.Size(235, 98);
            this.barOrientation.Stretch = true;
            this.barOrientation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barOrientation.TabIndex = 2;
            this.barOrientation.TabStop = false;
            this.barOrientation.Text = "Orientation";
            // 
            // panelDockContainerOrientation
            // 
            this.panelDockContainerOrientation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerOrientation.Controls.Add(this.panel_GnomonContainer);
            this.panelDockContainerOrientation.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerOrientation.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerOrientation.Name = "panelDockContainerOrientation";
            this.panelDockContainerOrientation.Size = new System.Drawing.Size(229, 72);
            this.panelDockContainerOrientation.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerOrientation.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerOrientation.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerOrientation.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerOrientation.Style.GradientAngle = 90;
            this.panelDockContainerOrientation.TabIndex = 0;
            // 
            // panel_GnomonContainer
            // 
            this.panel_GnomonContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel_GnomonContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panel_GnomonContainer.Controls.Add(this.panel_Gnomon);
            this.panel_GnomonContainer.DisabledBackColor = System.Drawing.Color.Empty;
            this.panel_GnomonContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_GnomonContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_GnomonContainer.Name = "panel_GnomonContainer";
            this.panel_GnomonContainer.Size = new System.Drawing.Size(229, 72);
            this.panel_GnomonContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_GnomonContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_GnomonContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_GnomonContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panel_GnomonContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_GnomonContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_GnomonContainer.Style.GradientAngle = 90;
            this.panel_GnomonContainer.TabIndex = 2;
            this.panel_GnomonContainer.Text = "panelEx3";
            this.panel_GnomonContainer.SizeChanged += new System.EventHandler(this.panel_GnomonContainer_SizeChanged);
            // 
            // panel_Gnomon
            // 
            this.panel_Gnomon.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel_Gnomon.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panel_Gnomon.DisabledBackColor = System.Drawing.Color.Empty;
            this.panel_Gnomon.Location = new System.Drawing.Point(0, 0);
            this.panel_Gnomon.Name = "panel_Gnomon";
            this.panel_Gnomon.Size = new System.Drawing.Size(140, 114);
            this.panel_Gnomon.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Gnomon.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Gnomon.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Gnomon.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panel_Gnomon.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Gnomon.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Gnomon.Style.GradientAngle = 90;
            this.panel_Gnomon.TabIndex = 1;
            // 
            // dockContainerOrientation
            // 
            this.dockContainerOrientation.Control = this.panelDockContainerOrientation;
            this.dockContainerOrientation.Name = "dockContainerOrientation";
            this.dockContainerOrientation.Text = "Orientation";
            // 
            // barInteraction
            // 
            this.barInteraction.AccessibleDescription = "DotNetBar Bar (barInteraction)";
            this.barInteraction.AccessibleName = "DotNetBar Bar";
            this.barInteraction.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barInteraction.CloseSingleTab = true;
            this.barInteraction.Controls.Add(this.panelDockContainerInteraction);
            this.barInteraction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barInteraction.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barInteraction.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemInteraction});
            this.barInteraction.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barInteraction.Location = new System.Drawing.Point(0, 569);
            this.barInteraction.Name = "barInteraction";
            this.barInteraction.Size = new System.Drawing.Size(235, 87);
            this.barInteraction.Stretch = true;
            this.barInteraction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barInteraction.TabIndex = 0;
            this.barInteraction.TabStop = false;
            this.barInteraction.Text = "Interaction";
            // 
            // panelDockContainerInteraction
            // 
            this.panelDockContainerInteraction.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerInteraction.Controls.Add(this.panelExInteraction);
            this.panelDockContainerInteraction.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerInteraction.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerInteraction.Name = "panelDockContainerInteraction";
            this.panelDockContainerInteraction.Size = new System.Drawing.Size(229, 61);
            this.panelDockContainerInteraction.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerInteraction.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerInteraction.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerInteraction.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerInteraction.Style.GradientAngle = 90;
            this.panelDockContainerInteraction.TabIndex = 0;
            this.panelDockContainerInteraction.Text = "Interaction";
            // 
            // panelExInteraction
            // 
            this.panelExInteraction.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExInteraction.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExInteraction.Controls.Add(this.checkBox_MarkLogPlotInterval);
            this.panelExInteraction.Controls.Add(this.checkBox_LinkIntervalToLogPlot);
            this.panelExInteraction.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExInteraction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExInteraction.Location = new System.Drawing.Point(0, 0);
            this.panelExInteraction.Name = "panelExInteraction";
            this.panelExInteraction.Size = new System.Drawing.Size(229, 61);
            this.panelExInteraction.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExInteraction.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExInteraction.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExInteraction.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExInteraction.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExInteraction.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExInteraction.Style.GradientAngle = 90;
            this.panelExInteraction.TabIndex = 0;
            // 
            // checkBox_MarkLogPlotInterval
            // 
            this.checkBox_MarkLogPlotInterval.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_MarkLogPlotInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_MarkLogPlotInterval.Checked = true;
            this.checkBox_MarkLogPlotInterval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_MarkLogPlotInterval.CheckValue = "Y";
            this.checkBox_MarkLogPlotInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_MarkLogPlotInterval.Location = new System.Drawing.Point(0, 23);
            this.checkBox_MarkLogPlotInterval.Name = "checkBox_MarkLogPlotInterval";
            this.checkBox_MarkLogPlotInterval.Size = new System.Drawing.Size(229, 23);
            this.checkBox_MarkLogPlotInterval.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_MarkLogPlotInterval.TabIndex = 22;
            this.checkBox_MarkLogPlotInterval.Text = "Mark Log Plot Interval";
            this.checkBox_MarkLogPlotInterval.CheckedChanged += new System.EventHandler(this.checkBox_MarkLogPlotInterval_CheckedChanged);
            // 
            // checkBox_LinkIntervalToLogPlot
            // 
            this.checkBox_LinkIntervalToLogPlot.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_LinkIntervalToLogPlot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_LinkIntervalToLogPlot.Checked = true;
            this.checkBox_LinkIntervalToLogPlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_LinkIntervalToLogPlot.CheckValue = "Y";
            this.checkBox_LinkIntervalToLogPlot.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_LinkIntervalToLogPlot.Location = new System.Drawing.Point(0, 0);
            this.checkBox_LinkIntervalToLogPlot.Name = "checkBox_LinkIntervalToLogPlot";
            this.checkBox_LinkIntervalToLogPlot.Size = new System.Drawing.Size(229, 23);
            this.checkBox_LinkIntervalToLogPlot.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_LinkIntervalToLogPlot.TabIndex = 21;
            this.checkBox_LinkIntervalToLogPlot.Text = "Link Interval to Log Plot";
            this.checkBox_LinkIntervalToLogPlot.CheckedChanged += new System.EventHandler(this.checkBox_LinkIntervalToLogPlot_CheckedChanged);
            // 
            // dockContainerItemInteraction
            // 
            this.dockContainerItemInteraction.Control = this.panelDockContainerInteraction;
            this.dockContainerItemInteraction.Name = "dockContainerItemInteraction";
            this.dockContainerItemInteraction.Text = "Interaction";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Controls.Add(this.barNavigation);
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barNavigation, 141, 656)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite2.Location = new System.Drawing.Point(558, 41);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(144, 656);
            this.dockSite2.TabIndex = 4;
            this.dockSite2.TabStop = false;
            // 
            // barNavigation
            // 
            this.barNavigation.AccessibleDescription = "DotNetBar Bar (barNavigation)";
            this.barNavigation.AccessibleName = "DotNetBar Bar";
            this.barNavigation.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barNavigation.CloseSingleTab = true;
            this.barNavigation.Controls.Add(this.panelDockContainerNavigation);
            this.barNavigation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barNavigation.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barNavigation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemNavigation});
            this.barNavigation.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barNavigation.Location = new System.Drawing.Point(3, 0);
            this.barNavigation.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.barNavigation.Name = "barNavigation";
            this.barNavigation.Size = new System.Drawing.Size(141, 656);
            this.barNavigation.Stretch = true;
            this.barNavigation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barNavigation.TabIndex = 1;
            this.barNavigation.TabStop = false;
            this.barNavigation.Text = "Navigation";
            // 
            // panelDockContainerNavigation
            // 
            this.panelDockContainerNavigation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerNavigation.Controls.Add(this.expandablePanelLegend);
            this.panelDockContainerNavigation.Controls.Add(this.expandablePanelNavigation);
            this.panelDockContainerNavigation.Controls.Add(this.expandablePanelDataLimits);
            this.panelDockContainerNavigation.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerNavigation.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerNavigation.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelDockContainerNavigation.Name = "panelDockContainerNavigation";
            this.panelDockContainerNavigation.Size = new System.Drawing.Size(135, 630);
            this.panelDockContainerNavigation.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerNavigation.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerNavigation.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerNavigation.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerNavigation.Style.GradientAngle = 90;
            this.panelDockContainerNavigation.TabIndex = 0;
            // 
            // expandablePanelLegend
            // 
            this.expandablePanelLegend.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelLegend.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelLegend.Controls.Add(this.panelExLegend);
            this.expandablePanelLegend.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanelLegend.HideControlsWhenCollapsed = true;
            this.expandablePanelLegend.Location = new System.Drawing.Point(0, 379);
            this.expandablePanelLegend.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.expandablePanelLegend.Name = "expandablePanelLegend";
            this.expandablePanelLegend.Size = new System.Drawing.Size(135, 251);
            this.expandablePanelLegend.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelLegend.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelLegend.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelLegend.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelLegend.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelLegend.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelLegend.Style.GradientAngle = 90;
            this.expandablePanelLegend.TabIndex = 0;
            this.expandablePanelLegend.TitleHeight = 21;
            this.expandablePanelLegend.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelLegend.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelLegend.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelLegend.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelLegend.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelLegend.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelLegend.TitleStyle.GradientAngle = 90;
            this.expandablePanelLegend.TitleText = "Legend";
            // 
            // panelExLegend
            // 
            this.panelExLegend.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExLegend.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExLegend.Controls.Add(this.legendControl);
            this.panelExLegend.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExLegend.Location = new System.Drawing.Point(0, 21);
            this.panelExLegend.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelExLegend.Name = "panelExLegend";
            this.panelExLegend.Size = new System.Drawing.Size(135, 230);
            this.panelExLegend.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExLegend.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExLegend.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExLegend.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExLegend.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExLegend.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExLegend.Style.GradientAngle = 90;
            this.panelExLegend.TabIndex = 2;
            // 
            // legendControl
            // 
            this.legendControl.BackColor = System.Drawing.Color.Transparent;
            this.legendControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendControl.Location = new System.Drawing.Point(0, 0);
            this.legendControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.legendControl.Name = "legendControl";
            this.legendControl.Size = new System.Drawing.Size(135, 230);
            this.legendControl.TabIndex = 0;
            // 
            // expandablePanelNavigation
            // 
            this.expandablePanelNavigation.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelNavigation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelNavigation.Controls.Add(this.panelExNavigation);
            this.expandablePanelNavigation.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanelNavigation.HideControlsWhenCollapsed = true;
            this.expandablePanelNavigation.Location = new System.Drawing.Point(0, 199);
            this.expandablePanelNavigation.Name = "expandablePanelNavigation";
            this.expandablePanelNavigation.Size = new System.Drawing.Size(135, 180);
            this.expandablePanelNavigation.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelNavigation.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelNavigation.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelNavigation.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelNavigation.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelNavigation.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelNavigation.Style.GradientAngle = 90;
            this.expandablePanelNavigation.TabIndex = 0;
            this.expandablePanelNavigation.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelNavigation.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelNavigation.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelNavigation.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelNavigation.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelNavigation.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelNavigation.TitleStyle.GradientAngle = 90;
            this.expandablePanelNavigation.TitleText = "Navigation";
            // 
            // panelExNavigation
            // 
            this.panelExNavigation.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExNavigation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExNavigation.Controls.Add(this.navPanel);
            this.panelExNavigation.Controls.Add(this.button_ZoomOut);
            this.panelExNavigation.Controls.Add(this.slider_Scale);
            this.panelExNavigation.Controls.Add(this.button_ZoomIn);
            this.panelExNavigation.Controls.Add(this.label_sliderScale);
            this.panelExNavigation.Controls.Add(this.labelX1);
            this.panelExNavigation.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExNavigation.Location = new System.Drawing.Point(0, 26);
            this.panelExNavigation.Name = "panelExNavigation";
            this.panelExNavigation.Size = new System.Drawing.Size(135, 154);
            this.panelExNavigation.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExNavigation.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.panelExNavigation.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(194)))), ((int)(((byte)(201)))));
            this.panelExNavigation.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelExNavigation.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExNavigation.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExNavigation.Style.GradientAngle = 90;
            this.panelExNavigation.TabIndex = 12;
            // 
            // navPanel
            // 
            this.navPanel.Controls.Add(this.navUserControl);
            this.navPanel.Location = new System.Drawing.Point(0, 46);
            this.navPanel.Name = "navPanel";
            this.navPanel.Size = new System.Drawing.Size(100, 100);
            this.navPanel.TabIndex = 13;
            // 
            // navUserControl
            // 
            this.navUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navUserControl.Location = new System.Drawing.Point(0, 0);
            this.navUserControl.Margin = new System.Windows.Forms.Padding(0);
            this.navUserControl.MaximumSize = new System.Drawing.Size(100, 100);
            this.navUserControl.Name = "navUserControl";
            this.navUserControl.Size = new System.Drawing.Size(100, 100);
            this.navUserControl.TabIndex = 12;
            this.navUserControl.View3DCommands = null;
            // 
            // button_ZoomOut
            // 
            this.button_ZoomOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_ZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.button_ZoomOut.BackgroundImage = global::FENVITEC.Engine3D.Properties.Resources.ZoomOut;
            this.button_ZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ZoomOut.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.button_ZoomOut.FocusCuesEnabled = false;
            this.button_ZoomOut.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.button_ZoomOut.HoverImage = global::FENVITEC.Engine3D.Properties.Resources.ZoomOutHover;
            this.button_ZoomOut.Image = global::FENVITEC.Engine3D.Properties.Resources.ZoomOut;
            this.button_ZoomOut.InitialDelay = 1000;
            this.button_ZoomOut.Location = new System.Drawing.Point(101, 129);
            this.button_ZoomOut.Name = "button_ZoomOut";
            this.button_ZoomOut.PressedImage = global::FENVITEC.Engine3D.Properties.Resources.ZoomOutPressed;
            this.button_ZoomOut.RepeatDelay = 100;
            this.button_ZoomOut.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.button_ZoomOut.Size = new System.Drawing.Size(19, 17);
            this.button_ZoomOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.button_ZoomOut.TabIndex = 11;
            this.button_ZoomOut.Click += new System.EventHandler(this.slider_Zoom_DecreaseButtonClick);
            // 
            // slider_Scale
            // 
            this.slider_Scale.BackColor = System.Drawing.Color.Transparent;
            this.slider_Scale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Scale.LabelWidth = 1;
            this.slider_Scale.Location = new System.Drawing.Point(2, 23);
            this.slider_Scale.Maximum = 1000;
            this.slider_Scale.Minimum = 10;
            this.slider_Scale.Name = "slider_Scale";
            this.slider_Scale.Size = new System.Drawing.Size(100, 23);
            this.slider_Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_Scale.TabIndex = 1;
            this.slider_Scale.TextColor = System.Drawing.Color.White;
            this.slider_Scale.TrackMarker = false;
            this.slider_Scale.Value = 30;
            this.slider_Scale.ValueChanged += new System.EventHandler(this.slider_Scale_ValueChanged);
            // 
            // button_ZoomIn
            // 
            this.button_ZoomIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_ZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.button_ZoomIn.BackgroundImage = global::FENVITEC.Engine3D.Properties.Resources.ZoomIn;
            this.button_ZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ZoomIn.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.button_ZoomIn.FocusCuesEnabled = false;
            this.button_ZoomIn.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.button_ZoomIn.HoverImage = global::FENVITEC.Engine3D.Properties.Resources.ZoomInHover;
            this.button_ZoomIn.Image = global::FENVITEC.Engine3D.Properties.Resources.ZoomIn;
            this.button_ZoomIn.InitialDelay = 1000;
            this.button_ZoomIn.Location = new System.Drawing.Point(101, 46);
            this.button_ZoomIn.Name = "button_ZoomIn";
            this.button_ZoomIn.PressedImage = global::FENVITEC.Engine3D.Properties.Resources.ZoomInPressed;
            this.button_ZoomIn.RepeatDelay = 100;
            this.button_ZoomIn.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.button_ZoomIn.Size = new System.Drawing.Size(19, 17);
            this.button_ZoomIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.button_ZoomIn.TabIndex = 0;
            this.button_ZoomIn.Click += new System.EventHandler(this.slider_Zoom_IncreaseButtonClick);
            // 
            // label_sliderScale
            // 
            this.label_sliderScale.AntiAlias = false;
            this.label_sliderScale.BackColor = System.Drawing.Color.Transparent;
            this.label_sliderScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sliderScale.ForeColor = System.Drawing.Color.Black;
            this.label_sliderScale.Location = new System.Drawing.Point(2, 4);
            this.label_sliderScale.Name = "label_sliderScale";
            this.label_sliderScale.Size = new System.Drawing.Size(100, 23);
            this.label_sliderScale.TabIndex = 10;
            this.label_sliderScale.Text = "Aspect 3.0";
            this.label_sliderScale.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(103, 46);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(19, 100);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "Zoom";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            // 
            // expandablePanelDataLimits
            // 
            this.expandablePanelDataLimits.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelDataLimits.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelDataLimits.Controls.Add(this.panelExDataLimits);
            this.expandablePanelDataLimits.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelDataLimits.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanelDataLimits.HideControlsWhenCollapsed = true;
            this.expandablePanelDataLimits.Location = new System.Drawing.Point(0, 0);
            this.expandablePanelDataLimits.Name = "expandablePanelDataLimits";
            this.expandablePanelDataLimits.Size = new System.Drawing.Size(135, 199);
            this.expandablePanelDataLimits.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelDataLimits.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelDataLimits.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelDataLimits.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelDataLimits.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelDataLimits.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelDataLimits.Style.GradientAngle = 90;
            this.expandablePanelDataLimits.TabIndex = 0;
            this.expandablePanelDataLimits.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelDataLimits.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelDataLimits.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelDataLimits.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelDataLimits.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelDataLimits.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelDataLimits.TitleStyle.GradientAngle = 90;
            this.expandablePanelDataLimits.TitleText = "Data Limits";
            // 
            // panelExDataLimits
            // 
            this.panelExDataLimits.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExDataLimits.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExDataLimits.Controls.Add(this.buttonXResetToWellRange);
            this.panelExDataLimits.Controls.Add(this.buttonXUseCurrentInterval);
            this.panelExDataLimits.Controls.Add(this.repeatButtonDataDepthDown);
            this.panelExDataLimits.Controls.Add(this.repeatButtonDataDepthUp);
            this.panelExDataLimits.Controls.Add(this.textBoxXDataStep);
            this.panelExDataLimits.Controls.Add(this.labelXDataStep);
            this.panelExDataLimits.Controls.Add(this.textBoxXDataBottomDepth);
            this.panelExDataLimits.Controls.Add(this.labelXDataBottomDepth);
            this.panelExDataLimits.Controls.Add(this.textBoxXDataTopDepth);
            this.panelExDataLimits.Controls.Add(this.labelXDataTopDepth);
            this.panelExDataLimits.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExDataLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExDataLimits.Location = new System.Drawing.Point(0, 26);
            this.panelExDataLimits.Name = "panelExDataLimits";
            this.panelExDataLimits.Size = new System.Drawing.Size(135, 173);
            this.panelExDataLimits.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExDataLimits.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExDataLimits.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExDataLimits.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExDataLimits.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExDataLimits.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExDataLimits.Style.GradientAngle = 90;
            this.panelExDataLimits.TabIndex = 0;
            // 
            // buttonXResetToWellRange
            // 
            this.buttonXResetToWellRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXResetToWellRange.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonXResetToWellRange.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXResetToWellRange.Location = new System.Drawing.Point(5, 144);
            this.buttonXResetToWellRange.Name = "buttonXResetToWellRange";
            this.buttonXResetToWellRange.Size = new System.Drawing.Size(121, 23);
            this.buttonXResetToWellRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXResetToWellRange.TabIndex = 9;
            this.buttonXResetToWellRange.Text = "Reset to whole well";
            this.buttonXResetToWellRange.Click += new System.EventHandler(this.buttonXResetToWellRange_Click);
            // 
            // buttonXUseCurrentInterval
            // 
            this.buttonXUseCurrentInterval.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUseCurrentInterval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonXUseCurrentInterval.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXUseCurrentInterval.Location = new System.Drawing.Point(5, 117);
            this.buttonXUseCurrentInterval.Name = "buttonXUseCurrentInterval";
            this.buttonXUseCurrentInterval.Size = new System.Drawing.Size(121, 23);
            this.buttonXUseCurrentInterval.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXUseCurrentInterval.TabIndex = 8;
            this.buttonXUseCurrentInterval.Text = "Set to display interval";
            this.buttonXUseCurrentInterval.Click += new System.EventHandler(this.buttonXUseCurrentInterval_Click);
            // 
            // repeatButtonDataDepthDown
            // 
            this.repeatButtonDataDepthDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.repeatButtonDataDepthDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.repeatButtonDataDepthDown.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.repeatButtonDataDepthDown.FadeEffect = false;
            this.repeatButtonDataDepthDown.FocusCuesEnabled = false;
            this.repeatButtonDataDepthDown.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.repeatButtonDataDepthDown.HoverImage = global::FENVITEC.Engine3D.Properties.Resources.DownArrowHover;
            this.repeatButtonDataDepthDown.Image = global::FENVITEC.Engine3D.Properties.Resources.DownArrow;
            this.repeatButtonDataDepthDown.InitialDelay = 1000;
            this.repeatButtonDataDepthDown.Location = new System.Drawing.Point(69, 87);
            this.repeatButtonDataDepthDown.Name = "repeatButtonDataDepthDown";
            this.repeatButtonDataDepthDown.PressedImage = global::FENVITEC.Engine3D.Properties.Resources.DownArrowPressed;
            this.repeatButtonDataDepthDown.RepeatDelay = 100;
            this.repeatButtonDataDepthDown.Size = new System.Drawing.Size(23, 23);
            this.repeatButtonDataDepthDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.repeatButtonDataDepthDown.TabIndex = 7;
            this.repeatButtonDataDepthDown.Click += new System.EventHandler(this.repeatButtonDataDepthDown_Click);
            // 
            // repeatButtonDataDepthUp
            // 
            this.repeatButtonDataDepthUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.repeatButtonDataDepthUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.repeatButtonDataDepthUp.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.repeatButtonDataDepthUp.FadeEffect = false;
            this.repeatButtonDataDepthUp.FocusCuesEnabled = false;
            this.repeatButtonDataDepthUp.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.repeatButtonDataDepthUp.HoverImage = global::FENVITEC.Engine3D.Properties.Resources.UpArrowHover;
            this.repeatButtonDataDepthUp.Image = global::FENVITEC.Engine3D.Properties.Resources.UpArrow;
            this.repeatButtonDataDepthUp.InitialDelay = 1000;
            this.repeatButtonDataDepthUp.Location = new System.Drawing.Point(37, 87);
            this.repeatButtonDataDepthUp.Name = "repeatButtonDataDepthUp";
            this.repeatButtonDataDepthUp.PressedImage = global::FENVITEC.Engine3D.Properties.Resources.UpArrowPressed;
            this.repeatButtonDataDepthUp.RepeatDelay = 100;
            this.repeatButtonDataDepthUp.Size = new System.Drawing.Size(23, 23);
            this.repeatButtonDataDepthUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.repeatButtonDataDepthUp.TabIndex = 6;
            this.repeatButtonDataDepthUp.Click += new System.EventHandler(this.repeatButtonDataDepthUp_Click);
            // 
            // textBoxXDataStep
            // 
            this.textBoxXDataStep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxXDataStep.Border.Class = "TextBoxBorder";
            this.textBoxXDataStep.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXDataStep.Location = new System.Drawing.Point(76, 58);
            this.textBoxXDataStep.Name = "textBoxXDataStep";
            this.textBoxXDataStep.PreventEnterBeep = true;
            this.textBoxXDataStep.Size = new System.Drawing.Size(55, 20);
            this.textBoxXDataStep.TabIndex = 5;
            this.textBoxXDataStep.TextChanged += new System.EventHandler(this.textBoxXDataStep_TextChanged);
            // 
            // labelXDataStep
            // 
            this.labelXDataStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataStep.Location = new System.Drawing.Point(4, 57);
            this.labelXDataStep.Name = "labelXDataStep";
            this.labelXDataStep.Size = new System.Drawing.Size(67, 23);
            this.labelXDataStep.TabIndex = 4;
            this.labelXDataStep.Text = "Scroll step";
            // 
            // textBoxXDataBottomDepth
            // 
            this.textBoxXDataBottomDepth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxXDataBottomDepth.Border.Class = "TextBoxBorder";
            this.textBoxXDataBottomDepth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXDataBottomDepth.Location = new System.Drawing.Point(76, 30);
            this.textBoxXDataBottomDepth.Name = "textBoxXDataBottomDepth";
            this.textBoxXDataBottomDepth.PreventEnterBeep = true;
            this.textBoxXDataBottomDepth.Size = new System.Drawing.Size(55, 20);
            this.textBoxXDataBottomDepth.TabIndex = 3;
            this.textBoxXDataBottomDepth.TextChanged += new System.EventHandler(this.textBoxXDataBottomDepth_TextChanged);
            this.textBoxXDataBottomDepth.Leave += new System.EventHandler(this.textBoxXDataDepths_Leave);
            // 
            // labelXDataBottomDepth
            // 
            this.labelXDataBottomDepth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataBottomDepth.Location = new System.Drawing.Point(4, 29);
            this.labelXDataBottomDepth.Name = "labelXDataBottomDepth";
            this.labelXDataBottomDepth.Size = new System.Drawing.Size(67, 23);
            this.labelXDataBottomDepth.TabIndex = 2;
            this.labelXDataBottomDepth.Text = "Bottom depth";
            // 
            // textBoxXDataTopDepth
            // 
            this.textBoxXDataTopDepth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxXDataTopDepth.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxXDataTopDepth.Border.Class = "TextBoxBorder";
            this.textBoxXDataTopDepth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXDataTopDepth.Location = new System.Drawing.Point(76, 6);
            this.textBoxXDataTopDepth.Name = "textBoxXDataTopDepth";
            this.textBoxXDataTopDepth.PreventEnterBeep = true;
            this.textBoxXDataTopDepth.Size = new System.Drawing.Size(55, 20);
            this.textBoxXDataTopDepth.TabIndex = 1;
            this.textBoxXDataTopDepth.TextChanged += new System.EventHandler(this.textBoxXDataTopDepth_TextChanged);
            this.textBoxXDataTopDepth.Leave += new System.EventHandler(this.textBoxXDataDepths_Leave);
            // 
            // labelXDataTopDepth
            // 
            this.labelXDataTopDepth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataTopDepth.Location = new System.Drawing.Point(4, 5);
            this.labelXDataTopDepth.Name = "labelXDataTopDepth";
            this.labelXDataTopDepth.Size = new System.Drawing.Size(67, 23);
            this.labelXDataTopDepth.TabIndex = 0;
            this.labelXDataTopDepth.Text = "Top depth";
            // 
            // dockContainerItemNavigation
            // 
            this.dockContainerItemNavigation.Control = this.panelDockContainerNavigation;
            this.dockContainerItemNavigation.Name = "dockContainerItemNavigation";
            this.dockContainerItemNavigation.Text = "Navigation";
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Controls.Add(this.bar3);
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 697);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(702, 21);
            this.dockSite8.TabIndex = 10;
            this.dockSite8.TabStop = false;
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bar3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bar3.DockOffset = 487;
            this.bar3.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.bar3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.MenuBar = true;
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(702, 20);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar3.TabIndex = 2;
            this.bar3.TabStop = false;
            this.bar3.Text = "bar3";
            // 
            // labelItem1
            // 
            this.labelItem1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "(company name placeholder)";
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 41);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 656);
            this.dockSite5.TabIndex = 7;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(702, 41);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 656);
            this.dockSite6.TabIndex = 8;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar6);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(702, 41);
            this.dockSite7.TabIndex = 9;
            this.dockSite7.TabStop = false;
            // 
            // bar6
            // 
            this.bar6.AccessibleDescription = "DotNetBar Bar (bar6)";
            this.bar6.AccessibleName = "DotNetBar Bar";
            this.bar6.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar6.CanCustomize = false;
            this.bar6.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar6.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonX_home,
            this.buttonX_showAll,
            this.buttonX_rotation,
            this.buttonX_ChangeCursorMode,
            this.buttonX3,
            this.buttonX_ChangeCameraType,
            this.buttonX_stereoAnaglyph,
            this.buttonItemViewImage,
            this.buttonX_showPicks,
            this.buttonItemViewWellDiagram,
            this.buttonX_RefLine,
            this.buttonItem_3DAxes,
            this.buttonItem_Colours,
            this.buttonItem_Print,
            this.buttonItem_Copy,
            this.buttonItem_Save});
            this.bar6.Location = new System.Drawing.Point(0, 0);
            this.bar6.Name = "bar6";
            this.bar6.Size = new System.Drawing.Size(591, 41);
            this.bar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar6.TabIndex = 1;
            this.bar6.TabStop = false;
            this.bar6.Text = "Toolbar";
            // 
            // buttonX_home
            // 
            this.buttonX_home.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_home.Image = global::FENVITEC.Engine3D.Properties.Resources.buttonX_home_PressedImage;
            this.buttonX_home.Name = "buttonX_home";
            this.buttonX_home.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_home.PressedImage")));
            this.buttonX_home.Tooltip = "Home";
            // 
            // buttonX_showAll
            // 
            this.buttonX_showAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_showAll.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_showAll.HoverImage")));
            this.buttonX_showAll.Image = global::FENVITEC.Engine3D.Properties.Resources.buttonX_showAll_HoverImage;
            this.buttonX_showAll.Name = "buttonX_showAll";
            this.buttonX_showAll.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_showAll.PressedImage")));
            this.buttonX_showAll.Tooltip = "Show all";
            // 
            // buttonX_rotation
            // 
            this.buttonX_rotation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_rotation.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_rotation.Image")));
            this.buttonX_rotation.Name = "buttonX_rotation";
            this.buttonX_rotation.Visible = false;
            // 
            // buttonX_ChangeCursorMode
            // 
            this.buttonX_ChangeCursorMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ChangeCursorMode.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_ChangeCursorMode.Image")));
            this.buttonX_ChangeCursorMode.Name = "buttonX_ChangeCursorMode";
            this.buttonX_ChangeCursorMode.Visible = false;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.AutoCheckOnClick = true;
            this.buttonX3.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX3.HoverImage")));
            this.buttonX3.Image = global::FENVITEC.Engine3D.Properties.Resources.buttonX3_HoverImage;
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX3.PressedImage")));
            this.buttonX3.Visible = false;
            // 
            // buttonX_ChangeCameraType
            // 
            this.buttonX_ChangeCameraType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ChangeCameraType.AutoCheckOnClick = true;
            this.buttonX_ChangeCameraType.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_ChangeCameraType.Image")));
            this.buttonX_ChangeCameraType.Name = "buttonX_ChangeCameraType";
            this.buttonX_ChangeCameraType.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_ChangeCameraType.PressedImage")));
            this.buttonX_ChangeCameraType.Tooltip = "Perspective/orthographic view";
            // 
            // buttonX_stereoAnaglyph
            // 
            this.buttonX_stereoAnaglyph.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_stereoAnaglyph.AutoCheckOnClick = true;
            this.buttonX_stereoAnaglyph.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_stereoAnaglyph.HoverImage")));
            this.buttonX_stereoAnaglyph.Image = global::FENVITEC.Engine3D.Properties.Resources.buttonX_stereoAnaglyph_HoverImage;
            this.buttonX_stereoAnaglyph.Name = "buttonX_stereoAnaglyph";
            this.buttonX_stereoAnaglyph.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_stereoAnaglyph.PressedImage")));
            this.buttonX_stereoAnaglyph.Tooltip = "Show in stereo 3D";
            // 
            // buttonItemViewImage
            // 
            this.buttonItemViewImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonItemViewImage.AutoCheckOnClick = true;
            this.buttonItemViewImage.Checked = true;
            this.buttonItemViewImage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonItemViewImage.Image = global::FENVITEC.Engine3D.Properties.Resources.ImageData;
            this.buttonItemViewImage.Name = "buttonItemViewImage";
            this.buttonItemViewImage.PressedImage = global::FENVITEC.Engine3D.Properties.Resources.ImageDataPressed;
            this.buttonItemViewImage.Tooltip = "Show/hide image data";
            this.buttonItemViewImage.Click += new System.EventHandler(this.buttonItemViewImage_Click);
            // 
            // buttonX_showPicks
            // 
            this.buttonX_showPicks.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_showPicks.AutoCheckOnClick = true;
            this.buttonX_showPicks.Checked = true;
            this.buttonX_showPicks.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX_showPicks.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_showPicks.HoverImage")));
            this.buttonX_showPicks.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_showPicks.Image")));
            this.buttonX_showPicks.Name = "buttonX_showPicks";
            this.buttonX_showPicks.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_showPicks.PressedImage")));
            this.buttonX_showPicks.Tooltip = "Show/hide all picks";
            this.buttonX_showPicks.Click += new System.EventHandler(this.buttonX_showPicks_Click);
            // 
            // buttonItemViewWellDiagram
            // 
            this.buttonItemViewWellDiagram.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonItemViewWellDiagram.AutoCheckOnClick = true;
            this.buttonItemViewWellDiagram.Checked = true;
            this.buttonItemViewWellDiagram.Image = global::FENVITEC.Engine3D.Properties.Resources.WellDiagram;
            this.buttonItemViewWellDiagram.Name = "buttonItemViewWellDiagram";
            this.buttonItemViewWellDiagram.PressedImage = global::FENVITEC.Engine3D.Properties.Resources.WellDiagramPressed;
            this.buttonItemViewWellDiagram.Tooltip = "Show/hide well diagram";
            this.buttonItemViewWellDiagram.Click += new System.EventHandler(this.buttonItemViewWellDiagram_Click);
            // 
            // buttonX_RefLine
            // 
            this.buttonX_RefLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_RefLine.AutoCheckOnClick = true;
            this.buttonX_RefLine.Image = global::FENVITEC.Engine3D.Properties.Resources.base_ruler;
            this.buttonX_RefLine.Name = "buttonX_RefLine";
            this.buttonX_RefLine.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sliderItem_RulerOrigin});
            this.buttonX_RefLine.Tooltip = "Show/hide ruler";
            this.buttonX_RefLine.Click += new System.EventHandler(this.buttonX_RefLine_Click);
            // 
            // sliderItem_RulerOrigin
            // 
            this.sliderItem_RulerOrigin.AutoCollapseOnClick = false;
            this.sliderItem_RulerOrigin.LabelWidth = defaultInteractionBarHeight;
            this.sliderItem_RulerOrigin.Name = "sliderItem_RulerOrigin";
            this.sliderItem_RulerOrigin.Text = "Ruler Origin";
            this.sliderItem_RulerOrigin.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.sliderItem_RulerOrigin.TrackMarker = false;
            this.sliderItem_RulerOrigin.Value = 0;
            this.sliderItem_RulerOrigin.ValueChanged += new System.EventHandler(this.sliderItem_RulerOrigin_ValueChanged);
            // 
            // buttonItem_3DAxes
            // 
            this.buttonItem_3DAxes.AutoExpandOnClick = true;
            this.buttonItem_3DAxes.Image = global::FENVITEC.Engine3D.Properties.Resources.Gnomon_Icon;
            this.buttonItem_3DAxes.Name = "buttonItem_3DAxes";
            this.buttonItem_3DAxes.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem_Compass,
            this.checkBoxItem_Axes,
            this.checkBoxItem_NoOrientation});
            this.buttonItem_3DAxes.Text = "Axes";
            this.buttonItem_3DAxes.Tooltip = "Set the orientation indicator style";
            // 
            // checkBoxItem_Compass
            // 
            this.checkBoxItem_Compass.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem_Compass.Checked = true;
            this.checkBoxItem_Compass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItem_Compass.Name = "checkBoxItem_Compass";
            this.checkBoxItem_Compass.Text = "Compass";
            this.checkBoxItem_Compass.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxItem_Gnomon_CheckedChanged);
            // 
            // checkBoxItem_Axes
            // 
            this.checkBoxItem_Axes.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem_Axes.Name = "checkBoxItem_Axes";
            this.checkBoxItem_Axes.Text = "Axes";
            this.checkBoxItem_Axes.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxItem_Gnomon_CheckedChanged);
            // 
            // checkBoxItem_NoOrientation
            // 
            this.checkBoxItem_NoOrientation.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem_NoOrientation.Name = "checkBoxItem_NoOrientation";
            this.checkBoxItem_NoOrientation.Text = "None";
            this.checkBoxItem_NoOrientation.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxItem_Gnomon_CheckedChanged);
            // 
            // buttonItem_Colours
            // 
            this.buttonItem_Colours.Image = global::FENVITEC.Engine3D.Properties.Resources.ColourDrop_24x24;
            this.buttonItem_Colours.Name = "buttonItem_Colours";
            this.buttonItem_Colours.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.colorPickerDropDown_labels,
            this.colorPickerDropDown_end,
            this.colorPickerDropDown_start});
            this.buttonItem_Colours.Text = "Colours";
            this.buttonItem_Colours.Tooltip = "Colour settings";
            // 
            // colorPickerDropDown_labels
            // 
            this.colorPickerDropDown_labels.Name = "colorPickerDropDown_labels";
            this.colorPickerDropDown_labels.Text = "Labels";
            this.colorPickerDropDown_labels.SelectedColorChanged += new System.EventHandler(this.colorPickerDropDown_labels_SelectedColorChanged);
            this.colorPickerDropDown_labels.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.colorPickerDropDown_labels_ColorPreview);
            this.colorPickerDropDown_labels.PopupClose += new System.EventHandler(this.colorPickerDropDown_labels_PopupClose);
            // 
            // colorPickerDropDown_end
            // 
            this.colorPickerDropDown_end.Name = "colorPickerDropDown_end";
            this.colorPickerDropDown_end.Text = "Background, top";
            this.colorPickerDropDown_end.SelectedColorChanged += new System.EventHandler(this.colorPickerDropDown_end_SelectedColorChanged);
            this.colorPickerDropDown_end.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.colorPickerDropDown_end_ColorPreview);
            this.colorPickerDropDown_end.PopupClose += new System.EventHandler(this.colorPickerDropDown_end_PopupClose);
            // 
            // colorPickerDropDown_start
            // 
            this.colorPickerDropDown_start.Name = "colorPickerDropDown_start";
            this.colorPickerDropDown_start.Text = "Background, bottom";
            this.colorPickerDropDown_start.SelectedColorChanged += new System.EventHandler(this.colorPickerDropDown_start_SelectedColorChanged);
            this.colorPickerDropDown_start.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.colorPickerDropDown_start_ColorPreview);
            this.colorPickerDropDown_start.PopupClose += new System.EventHandler(this.colorPickerDropDown_start_PopupClose);
            // 
            // buttonItem_Print
            // 
            this.buttonItem_Print.Name = "buttonItem_Print";
            this.buttonItem_Print.Text = "Print";
            this.buttonItem_Print.Visible = false;
            this.buttonItem_Print.Click += new System.EventHandler(this.buttonItem_Print_Click);
            // 
            // buttonItem_Copy
            // 
            this.buttonItem_Copy.Image = global::FENVITEC.Engine3D.Properties.Resources.copy_clipboard24;
            this.buttonItem_Copy.Name = "buttonItem_Copy";
            this.buttonItem_Copy.Tooltip = "Copy image to clipboard";
            this.buttonItem_Copy.Click += new System.EventHandler(this.buttonItem_Copy_Click);
            // 
            // buttonItem_Save
            // 
            this.buttonItem_Save.Image = global::FENVITEC.Engine3D.Properties.Resources.save24;
            this.buttonItem_Save.Name = "buttonItem_Save";
            this.buttonItem_Save.Tooltip = "Save image to file";
            this.buttonItem_Save.Click += new System.EventHandler(this.buttonItem_Save_Click);
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 41);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(702, 0);
            this.dockSite3.TabIndex = 5;
            this.dockSite3.TabStop = false;
            // 
            // Panel_3D_container
            // 
            this.Panel_3D_container.BackColor = System.Drawing.Color.Transparent;
            this.Panel_3D_container.Controls.Add(this.Panel_3D);
            this.Panel_3D_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_3D_container.Location = new System.Drawing.Point(238, 41);
            this.Panel_3D_container.Name = "Panel_3D_container";
            this.Panel_3D_container.Size = new System.Drawing.Size(320, 656);
            this.Panel_3D_container.TabIndex = 2;
            this.Panel_3D_container.SizeChanged += new System.EventHandler(this.Panel_3D_container_SizeChanged);
            // 
            // Panel_3D
            // 
            this.Panel_3D.CanvasColor = System.Drawing.SystemColors.Control;
            this.Panel_3D.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Panel_3D.DisabledBackColor = System.Drawing.Color.Empty;
            this.Panel_3D.Location = new System.Drawing.Point(0, 0);
            this.Panel_3D.Name = "Panel_3D";
            this.Panel_3D.Size = new System.Drawing.Size(550, 653);
            this.Panel_3D.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.Panel_3D.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.Panel_3D.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Panel_3D.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Panel_3D.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.Panel_3D.Style.GradientAngle = 90;
            this.Panel_3D.TabIndex = 0;
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // Viewer3DPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_3D_container);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Name = "Viewer3DPanel";
            this.Size = new System.Drawing.Size(702, 718);
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barImageDisplaySettings)).EndInit();
            this.barImageDisplaySettings.ResumeLayout(false);
            this.panelDockContainerImageDisplaySettings.ResumeLayout(false);
            this.expandablePanelPicks.ResumeLayout(false);
            this.panelEx_pickSettings.ResumeLayout(false);
            this.expandablePanelImageFill.ResumeLayout(false);
            this.panelExImageFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barWellDiagram)).EndInit();
            this.barWellDiagram.ResumeLayout(false);
            this.panelDockContainerWellDiagram.ResumeLayout(false);
            this.expandablePanelWellStructure.ResumeLayout(false);
            this.expandablePanelSliceOptions.ResumeLayout(false);
            this.panelExSectionOptions.ResumeLayout(false);
            this.panelSideSlice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barOrientation)).EndInit();
            this.barOrientation.ResumeLayout(false);
            this.panelDockContainerOrientation.ResumeLayout(false);
            this.panel_GnomonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barInteraction)).EndInit();
            this.barInteraction.ResumeLayout(false);
            this.panelDockContainerInteraction.ResumeLayout(false);
            this.panelExInteraction.ResumeLayout(false);
            this.dockSite2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barNavigation)).EndInit();
            this.barNavigation.ResumeLayout(false);
            this.panelDockContainerNavigation.ResumeLayout(false);
            this.expandablePanelLegend.ResumeLayout(false);
            this.panelExLegend.ResumeLayout(false);
            this.expandablePanelNavigation.ResumeLayout(false);
            this.panelExNavigation.ResumeLayout(false);
            this.navPanel.ResumeLayout(false);
            this.expandablePanelDataLimits.ResumeLayout(false);
            this.panelExDataLimits.ResumeLayout(false);
            this.dockSite8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar6)).EndInit();
            this.Panel_3D_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
