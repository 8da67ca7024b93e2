/*
 * Main MDI window of the montage editor: it builds the menus, toolbars, status bar and file
 * dialogs, and hosts TDrawingForm children. Menu commands are not handled here. MenuItem_Click
 * maps each menu item to its matching toolbar button and raises MenuItemClick, so one subscriber
 * can serve both the menus and the toolbars. The constructor must run InitializeComponent before
 * ToolBarManager docks the toolbars, the zoom panel and the style settings form. Load then finds
 * the MdiClient, which later paint, resize, drag and WndProc code depend on. The zoom combo box
 * and ScaledChanged keep the active document's SurfaceScale and the displayed percentage in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using FENVITEC.IP.MontageBuilder.UI.Units;
using rpaulo.toolbar;

namespace FENVITEC.IP.MontageBuilder.UI {
	[TUnitName("FENVITEC.IP.MontageBuilder.UI.MainForm")] 
	public class TMainform : Form {
		private IContainer components;
		private OpenFileDialog InsertImageDialog;
		private MenuItem MenuItem3;
		private ToolBarButton tbbSep8;
		private ToolBarButton tbbSep9;
		private OpenFileDialog OpenFileDialog1;
		private SaveFileDialog SaveFileDialog1;
		private MenuItem miView;
		private ToolBarButton tbbSep10;
		private SaveFileDialog SaveFileDialog2;
		private ImageList ImageList2;
		private MenuItem miHelpContents;
		private MenuItem miSep9;
		private ToolBarButton tbbSep14;
		private MenuItem miEditLink;
		/// <summary>
		/// Counts NewDocument calls and numbers new document titles. It is incremented before the
		/// settings dialog is shown, so a cancelled document still uses up a number.
		/// </summary>
		private int DocumentCreatedCount;
		/// <summary>
		/// Backing delegate for MenuItemClick. Menu clicks and the save prompt in ChildForm_Closing
		/// raise it with the toolbar button that stands for the command.
		/// </summary>
		private ToolBarButtonClickEventHandler FMenuItemClick;
		/// <summary>
		/// The MdiClient found in TMainform_Load. It stays null until Load runs, which is why
		/// WndProc checks it.
		/// </summary>
		private Control MdiClientCtrl;
		public ToolBar tlbTools;
		public ToolBarButton tbbSelect;
		public ToolBarButton tbbLine;
		public ToolBarButton tbbImage;
		public MainMenu MainMenu1;
		public MenuItem miFile;
		public MenuItem miOpen;
		public MenuItem miSave;
		public MenuItem miExit;
		public MenuItem miNew;
		public ToolBarButton tbbZoomIn;
		public ToolBarButton tbbZoomOut;
		public ToolBarButton tbbAlignLeft;
		public ToolBarButton tbbAlignRight;
		public ToolBarButton tbbAlignBottom;
		public ToolBarButton tbbAlignTop;
		public ToolBarButton tbbSep1;
		public ToolBarButton tbbVCenter;
		public ToolBarButton tbbHCenter;
		public ToolBarButton tbbVCenterPage;
		public ToolBarButton tbbHCenterPage;
		public ToolBarButton tbbSep2;
		public ToolBarButton tbbZoomSelect;
		public ToolBarButton tbbSep3;
		public ToolBarButton tbbRectangle;
		public ToolBarButton tbbSquare;
		public ToolBarButton tbbCircle;
		public ToolBarButton tbbElipse;
		public ImageList ImageList1;
		public Panel pnlZoom;
		public StatusBar StatusBar1;
		public StatusBarPanel sbpMousePos;
		public StatusBarPanel sbpFileName;
		public ToolBarButton tbbZoomFitWindow;
		public ToolBarButton tbbNewDoc;
		public ToolBarButton tbbOpen;
		public ToolBarButton tbbSave;
		public ToolBarButton tbbSaveAll;
		public MenuItem miSaveAll;
		public MenuItem MenuItem2;
		public ToolBarButton tbbLinkImage;
		public ToolBarButton tbbSep4;
		public ToolBar tlbClipboard;
		public ToolBarButton tbbPaste;
		public ToolBarButton tbbCopy;
		public ToolBarButton tbbCut;
		public ToolBar tlbRotFlip;
		public ToolBarButton tbbRotateRight;
		public ToolBarButton tbbRotateLeft;
		public ToolBarButton tbbFlipHor;
		public ToolBarButton tbbFlipVer;
		public ToolBarManager tbManager;
		public ToolBar tlbAlign;
		public ToolBar tlbZoom;
		public ComboBox cbZoomScale;
		public ToolBar tlbProject;
		public ToolBar tlbLayout;
		public ToolBarButton tbbMoveForward;
		public ToolBarButton tbbMoveBackward;
		public ToolBarButton tbbBringToFront;
		public ToolBarButton tbbSendToBack;
		public ToolBar tlbSettings;
		public ToolBarButton tbbGrid;
		public ToolBarButton tbbSnapToGrid;
		public ToolBarButton tbbRuler;
		public ToolBarButton tbbSep5;
		public ToolBarButton tbbText;
		public TStyleSettingsForm settingsFrm;
		public TTextBoxSettingsForm textBoxSettingFrm;
		public MenuItem miPrint;
		public MenuItem miLine;
		public MenuItem miRectangle;
		public MenuItem miSquare;
		public MenuItem miCircle;
		public MenuItem miElipse;
		public MenuItem miTextBox;
		public MenuItem miImage;
		public MenuItem miInsert;
		public MenuItem MenuItem11;
		public MenuItem miPageSetup;
		public MenuItem MenuItem1;
		public MenuItem miEdit;
		public MenuItem miCut;
		public MenuItem miCopy;
		public MenuItem miPaste;
		public MenuItem miCopyDoc;
		public MenuItem miSelectAll;
		public MenuItem MenuItem4;
		public MenuItem MenuItem5;
		public MenuItem miClose;
		public MenuItem miHelp;
		public MenuItem miWindow;
		public MenuItem miWinClose;
		public MenuItem miCloseAll;
		public TDocumentSettingsForm documentSettingsFrm;
		public ToolBarButton tbbUndo;
		public ToolBarButton tbbPrint;
		public MenuItem miUndo;
		public MenuItem miDelete;
		public ToolBarButton tbbDelete;
		public ContextMenu ContextMenu1;
		public MenuItem miCMCopy;
		public MenuItem miCMPaste;
		public MenuItem miCMCut;
		public MenuItem miCMDelete;
		public MenuItem miCMProperties;
		public MenuItem miCMSep;
		public MenuItem miPrintPreview;
		public MenuItem miSaveAs;
		public MenuItem miToolbars;
		public MenuItem miAbout;
		public MenuItem miLinkImage;
		public MenuItem miRefresh;
		public StatusBarPanel sbpDocSize;
		public StatusBarPanel sbpShapeCount;
		public ToolBarButton tbbRefresh;
		public MenuItem miSaveSelection;
		public ToolBarButton tbbTriangle;
		public ToolBarButton tbbGroup;
		public ToolBarButton tbbUnGroup;
		public MenuItem miCMEditLink;

		/// <summary>
		/// Creates and configures every control. Most menu items route their Click to
		/// MenuItem_Click, and toolbars identify their buttons' icons by ImageIndex into
		/// ImageList1.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			ResourceManager resources = new ResourceManager(typeof(TMainform));
			this.tlbTools = new ToolBar();
			this.tbbSelect = new ToolBarButton();
			this.tbbLine = new ToolBarButton();
			this.tbbRectangle = new ToolBarButton();
			this.tbbSquare = new ToolBarButton();
			this.tbbCircle = new ToolBarButton();
			this.tbbElipse = new ToolBarButton();
			this.tbbTriangle = new ToolBarButton();
			this.tbbSep4 = new ToolBarButton();
			this.tbbText = new ToolBarButton();
			this.tbbSep5 = new ToolBarButton();
			this.tbbImage = new ToolBarButton();
			this.tbbLinkImage = new ToolBarButton();
			this.ImageList1 = new ImageList(this.components);
			this.MainMenu1 = new MainMenu();
			this.miFile = new MenuItem();
			this.miOpen = new MenuItem();
			this.miNew = new MenuItem();
			this.miSave = new MenuItem();
			this.miSaveAll = new MenuItem();
			this.miSaveAs = new MenuItem();
			this.miSaveSelection = new MenuItem();
			this.miClose = new MenuItem();
			this.MenuItem2 = new MenuItem();
			this.miPageSetup = new MenuItem();
			this.MenuItem1 = new MenuItem();
			this.miPrintPreview = new MenuItem();
			this.miPrint = new MenuItem();
			this.MenuItem11 = new MenuItem();
			this.miExit = new MenuItem();
			this.miEdit = new MenuItem();
			this.miUndo = new MenuItem();
			this.MenuItem3 = new MenuItem();
			this.miCopy = new MenuItem();
			this.miPaste = new MenuItem();
			this.miCut = new MenuItem();
			this.miDelete = new MenuItem();
			this.MenuItem4 = new MenuItem();
			this.miCopyDoc = new MenuItem();
			this.MenuItem5 = new MenuItem();
			this.miSelectAll = new MenuItem();
			this.miView = new MenuItem();
			this.miRefresh = new MenuItem();
			this.miToolbars = new MenuItem();
			this.miInsert = new MenuItem();
			this.miLine = new MenuItem();
			this.miRectangle = new MenuItem();
			this.miSquare = new MenuItem();
			this.miCircle = new MenuItem();
			this.miElipse = new MenuItem();
			this.miTextBox = new MenuItem();
			this.miImage = new MenuItem();
			this.miLinkImage = new MenuItem();
			this.miWindow = new MenuItem();
			this.miWinClose = new MenuItem();
			this.miCloseAll = new MenuItem();
			this.miHelp = new MenuItem();
			this.miHelpContents = new MenuItem();
			this.miSep9 = new MenuItem();
			this.miAbout = new MenuItem();
			this.tlbAlign = new ToolBar();
			this.tbbAlignLeft = new ToolBarButton();
			this.tbbAlignRight = new ToolBarButton();
			this.tbbAlignTop = new ToolBarButton();
			this.tbbAlignBottom = new ToolBarButton();
			this.tbbSep1 = new ToolBarButton();
			this.tbbVCenter = new ToolBarButton();
			this.tbbHCenter = new ToolBarButton();
			this.tbbSep2 = new ToolBarButton();
			this.tbbVCenterPage = new ToolBarButton();
			this.tbbHCenterPage = new ToolBarButton();
			this.tlbZoom = new ToolBar();
			this.tbbZoomIn = new ToolBarButton();
			this.tbbZoomOut = new ToolBarButton();
			this.tbbZoomSelect = new ToolBarButton();
			this.tbbZoomFitWindow = new ToolBarButton();
			this.tbbSep3 = new ToolBarButton();
			this.cbZoomScale = new ComboBox();
			this.pnlZoom = new Panel();
			this.StatusBar1 = new StatusBar();
			this.sbpFileName = new StatusBarPanel();
			this.sbpDocSize = new StatusBarPanel();
			this.sbpShapeCount = new StatusBarPanel();
			this.sbpMousePos = new StatusBarPanel();
			this.InsertImageDialog = new OpenFileDialog();
			this.tlbProject = new ToolBar();
			this.tbbNewDoc = new ToolBarButton();
			this.tbbOpen = new ToolBarButton();
			this.tbbSave = new ToolBarButton();
			this.tbbSaveAll = new ToolBarButton();
			this.tbbPrint = new ToolBarButton();
			this.tbbSep10 = new ToolBarButton();
			this.tbbRefresh = new ToolBarButton();
			this.tlbClipboard = new ToolBar();
			this.tbbCut = new ToolBarButton();
			this.tbbCopy = new ToolBarButton();
			this.tbbPaste = new ToolBarButton();
			this.tbbSep8 = new ToolBarButton();
			this.tbbUndo = new ToolBarButton();
			this.tbbSep9 = new ToolBarButton();
			this.tbbDelete = new ToolBarButton();
			this.tlbRotFlip = new ToolBar();
			this.tbbRotateRight = new ToolBarButton();
			this.tbbRotateLeft = new ToolBarButton();
			this.tbbFlipHor = new ToolBarButton();
			this.tbbFlipVer = new ToolBarButton();
			this.tlbLayout = new ToolBar();
			this.tbbGroup = new ToolBarButton();
			this.tbbUnGroup = new ToolBarButton();
			this.tbbSep14 = new ToolBarButton();
			this.tbbMoveForward = new ToolBarButton();
			this.tbbMoveBackward = new ToolBarButton();
			this.tbbBringToFront = new ToolBarButton();
			this.tbbSendToBack = new ToolBarButton();
			this.tlbSettings = new ToolBar();
			this.tbbGrid = new ToolBarButton();
			this.tbbRuler = new ToolBarButton();
			this.tbbSnapToGrid = new ToolBarButton();
			this.OpenFileDialog1 = new OpenFileDialog();
			this.SaveFileDialog1 = new SaveFileDialog();
			this.ContextMenu1 = new ContextMenu();
			this.miCMCopy = new MenuItem();
			this.miCMPaste = new MenuItem();
			this.miCMCut = new MenuItem();
			this.miCMDelete = new MenuItem();
			this.miCMSep = new MenuItem();
			this.miCMProperties = new MenuItem();
			this.miCMEditLink = new MenuItem();
			this.SaveFileDialog2 = new SaveFileDialog();
			this.ImageList2 = new ImageList(this.components);
			this.pnlZoom.SuspendLayout();
			((ISupportInitialize)this.sbpFileName).BeginInit();
			((ISupportInitialize)this.sbpDocSize).BeginInit();
			((ISupportInitialize)this.sbpShapeCount).BeginInit();
			((ISupportInitialize)this.sbpMousePos).BeginInit();
			this.SuspendLayout();
			// 
			// tlbTools
			// 
			this.tlbTools.Appearance = ToolBarAppearance.Flat;
			this.tlbTools.Buttons.AddRange(new ToolBarButton[12] {
	  this.tbbSelect, this.tbbLine, this.tbbRectangle, this.tbbSquare, this.tbbCircle, this.tbbElipse, this.tbbTriangle, this.tbbSep4, this.tbbText, this.tbbSep5, this.tbbImage, this.tbbLinkImage});
				  this.tlbTools.Divider = false;
				  this.tlbTools.Dock = DockStyle.None;
				  this.tlbTools.DropDownArrows = true;
				  this.tlbTools.ImageList = this.ImageList1;
				  this.tlbTools.Location = new Point(24, 48);
				  this.tlbTools.Name = "tlbTools";
				  this.tlbTools.ShowToolTips = true;
				  this.tlbTools.Size = new Size(256, 26);
				  this.tlbTools.TabIndex = 1;
				// 
				// tbbSelect
				// 
				this.tbbSelect.ImageIndex = 0;
			this.tbbSelect.Pushed = true;
			this.tbbSelect.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbSelect.Tag = "";
			this.tbbSelect.ToolTipText = "Use to select objects on the page";
				// 
				// tbbLine
				// 
				this.tbbLine.ImageIndex = 31;
			this.tbbLine.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbLine.Tag = "";
			this.tbbLine.ToolTipText = "Click and hold the drag to draw a line";
				// 
				// tbbRectangle
				// 
				this.tbbRectangle.ImageIndex = 33;
			this.tbbRectangle.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbRectangle.ToolTipText = "Click and hold then drag to create a rectangle";
				// 
				// tbbSquare
				// 
				this.tbbSquare.ImageIndex = 34;
			this.tbbSquare.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbSquare.ToolTipText = "Click and hold then drag to create a square";
				// 
				// tbbCircle
				// 
				this.tbbCircle.ImageIndex = 35;
			this.tbbCircle.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbCircle.ToolTipText = "Click and hold then drag to create a circle";
				// 
				// tbbElipse
				// 
				this.tbbElipse.ImageIndex = 36;
			this.tbbElipse.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbElipse.ToolTipText = "Click and hold then drag to create an Elipse";
				// 
				// tbbTriangle
				// 
				this.tbbTriangle.ImageIndex = 63;
			this.tbbTriangle.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbTriangle.ToolTipText = "Click and hold then drag to create an Triangle";
				// 
				// tbbSep4
				// 
				
			this.tbbSep4.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbText
				// 
				this.tbbText.ImageIndex = 58;
			this.tbbText.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbText.ToolTipText = "Text box";
				// 
				// tbbSep5
				// 
				
			this.tbbSep5.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbImage
				// 
				this.tbbImage.ImageIndex = 32;
			this.tbbImage.ToolTipText = "Insert an image";
				// 
				// tbbLinkImage
				// 
				this.tbbLinkImage.ImageIndex = 41;
			this.tbbLinkImage.ToolTipText = "Insert an image but only as a link";
				// 
				// ImageList1
				// 
				this.ImageList1.ImageSize = new Size(16, 16);
			this.ImageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = Color.Silver;
				// 
				// MainMenu1
				// 
				this.MainMenu1.MenuItems.AddRange(new MenuItem[6] {
				  this.miFile, this.miEdit, this.miView, this.miInsert, this.miWindow, this.miHelp});
			// 
			// miFile
			// 
			this.miFile.Index = 0;
			this.miFile.MenuItems.AddRange(new MenuItem[14] {
	  this.miOpen, this.miNew, this.miSave, this.miSaveAll, this.miSaveAs, this.miSaveSelection, this.miClose, this.MenuItem2, this.miPageSetup, this.MenuItem1, this.miPrintPreview, this.miPrint, this.MenuItem11, this.miExit});
				  this.miFile.Text = "&File";
				// 
				// miOpen
				// 
				this.miOpen.Index = 0;
				this.miOpen.Shortcut = Shortcut.CtrlO;
				this.miOpen.Text = "&Open";
				this.miOpen.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miNew
				// 
				this.miNew.Index = 1;
				this.miNew.Shortcut = Shortcut.CtrlN;
				this.miNew.Text = "&New";
				this.miNew.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miSave
				// 
				this.miSave.Index = 2;
				this.miSave.Shortcut = Shortcut.CtrlS;
				this.miSave.Text = "&Save";
				this.miSave.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miSaveAll
				// 
				this.miSaveAll.Index = 3;
				this.miSaveAll.Shortcut = Shortcut.CtrlShiftS;
				this.miSaveAll.Text = "Save &All Documents";
				this.miSaveAll.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miSaveAs
				// 
				this.miSaveAs.Index = 4;
				this.miSaveAs.Shortcut = Shortcut.F12;
				this.miSaveAs.Text = "Save As";
				this.miSaveAs.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miSaveSelection
				// 
				this.miSaveSelection.Index = 5;
				this.miSaveSelection.Shortcut = Shortcut.ShiftF12;
				this.miSaveSelection.Text = "Save Selection...";
				this.miSaveSelection.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miClose
				// 
				this.miClose.Index = 6;
				this.miClose.Shortcut = Shortcut.CtrlF4;
				this.miClose.Text = "&Close";
				this.miClose.Click += new EventHandler(this.MenuItem_Click);
				// 
				// MenuItem2
				// 
				this.MenuItem2.Index = 7;
				this.MenuItem2.Text = "-";
				// 
				// miPageSetup
				// 
				this.miPageSetup.Index = 8;
				this.miPageSetup.Text = "P&age Setup...";
				this.miPageSetup.Click += new EventHandler(this.MenuItem_Click);
				// 
				// MenuItem1
				// 
				this.MenuItem1.Index = 9;
				this.MenuItem1.Text = "-";
				// 
				// miPrintPreview
				// 
				this.miPrintPreview.Index = 10;
				this.miPrintPreview.Text = "Print Pre&view";
				this.miPrintPreview.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miPrint
				// 
				this.miPrint.Index = 11;
				this.miPrint.Text = "&Print...";
				this.miPrint.Click += new EventHandler(this.MenuItem_Click);
				// 
				// MenuItem11
				// 
				this.MenuItem11.Index = 12;
				this.MenuItem11.Text = "-";
				// 
				// miExit
				// 
				this.miExit.Index = 13;
				this.miExit.Shortcut = Shortcut.AltF4;
				this.miExit.Text = "&Exit";
				this.miExit.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miEdit
				// 
				this.miEdit.Index = 1;
				this.miEdit.MenuItems.AddRange(new MenuItem[10] {
				  this.miUndo, this.MenuItem3, this.miCopy, this.miPaste, this.miCut, this.miDelete, this.MenuItem4, this.miCopyDoc, this.MenuItem5, this.miSelectAll});
			this.miEdit.Text = "&Edit";
			// 
			// miUndo
			// 
			this.miUndo.Index = 0;
			this.miUndo.Shortcut = Shortcut.CtrlZ;
			this.miUndo.Text = "&Undo";
			this.miUndo.Click += new EventHandler(this.MenuItem_Click);
			// 
			// MenuItem3
			// 
			this.MenuItem3.Index = 1;
			this.MenuItem3.Text = "-";
			// 
			// miCopy
			// 
			this.miCopy.Index = 2;
			this.miCopy.Shortcut = Shortcut.CtrlC;
			this.miCopy.Text = "&Copy";
			this.miCopy.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miPaste
			// 
			this.miPaste.Index = 3;
			this.miPaste.Shortcut = Shortcut.CtrlV;
			this.miPaste.Text = "&Paste";
			this.miPaste.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miCut
			// 
			this.miCut.Index = 4;
			this.miCut.Shortcut = Shortcut.CtrlX;
			this.miCut.Text = "C&ut";
			this.miCut.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miDelete
			// 
			this.miDelete.Index = 5;
			this.miDelete.Shortcut = Shortcut.Del;
			this.miDelete.Text = "&Delete";
			this.miDelete.Click += new EventHandler(this.MenuItem_Click);
			// 
			// MenuItem4
			// 
			this.MenuItem4.Index = 6;
			this.MenuItem4.Text = "-";
			// 
			// miCopyDoc
			// 
			this.miCopyDoc.Index = 7;
			this.miCopyDoc.Shortcut = Shortcut.CtrlShiftC;
			this.miCopyDoc.Text = "Copy Docu&ment";
			this.miCopyDoc.Click += new EventHandler(this.MenuItem_Click);
			// 
			// MenuItem5
			// 
			this.MenuItem5.Index = 8;
			this.MenuItem5.Text = "-";
			// 
			// miSelectAll
			// 
			this.miSelectAll.Index = 9;
			this.miSelectAll.Shortcut = Shortcut.CtrlA;
			this.miSelectAll.Text = "Select &All";
			this.miSelectAll.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miView
			// 
			this.miView.Index = 2;
			this.miView.MenuItems.AddRange(new MenuItem[2] {
				  this.miRefresh, this.miToolbars});
			this.miView.Text = "&View";
			this.miView.Popup += new EventHandler(this.miView_Popup);
			// 
			// miRefresh
			// 
			this.miRefresh.Index = 0;
			this.miRefresh.Shortcut = Shortcut.F5;
			this.miRefresh.Text = "&Refresh";
			this.miRefresh.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miToolbars
			// 
			this.miToolbars.Index = 1;
			this.miToolbars.Text = "&Toolbars";
			// 
			// miInsert
			// 
			this.miInsert.Index = 3;
			this.miInsert.MenuItems.AddRange(new MenuItem[8] {
				  this.miLine, this.miRectangle, this.miSquare, this.miCircle, this.miElipse, this.miTextBox, this.miImage, this.miLinkImage});
			this.miInsert.Text = "&Insert";
			// 
			// miLine
			// 
			this.miLine.Index = 0;
			this.miLine.Text = "&Line";
			this.miLine.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miRectangle
			// 
			this.miRectangle.Index = 1;
			this.miRectangle.Text = "&Rectangle";
			this.miRectangle.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miSquare
			// 
			this.miSquare.Index = 2;
			this.miSquare.Text = "&Square";
			this.miSquare.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miCircle
			// 
			this.miCircle.Index = 3;
			this.miCircle.Text = "&Circle";
			this.miCircle.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miElipse
			// 
			this.miElipse.Index = 4;
			this.miElipse.Text = "&Elipse";
			this.miElipse.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miTextBox
			// 
			this.miTextBox.Index = 5;
			this.miTextBox.Text = "&Textbox";
			this.miTextBox.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miImage
			// 
			this.miImage.Index = 6;
			this.miImage.Text = "&Image";
			this.miImage.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miLinkImage
			// 
			this.miLinkImage.Index = 7;
			this.miLinkImage.Text = "Lin&ked Image";
			this.miLinkImage.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miWindow
			// 
			this.miWindow.Index = 4;
			this.miWindow.MdiList = true;
			this.miWindow.MenuItems.AddRange(new MenuItem[2] {
				  this.miWinClose, this.miCloseAll});
			this.miWindow.Text = "&Window";
			// 
			// miWinClose
			// 
			this.miWinClose.Index = 0;
			this.miWinClose.Text = "&Close";
			this.miWinClose.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miCloseAll
			// 
			this.miCloseAll.Index = 1;
			this.miCloseAll.Text = "Close &All";
			this.miCloseAll.Click += new EventHandler(this.MenuItem_Click);
			// 
			// miHelp
			// 
			this.miHelp.Index = 5;
			this.miHelp.MenuItems.AddRange(new MenuItem[3] {
				  this.miHelpContents, this.miSep9, this.miAbout});
			this.miHelp.Text = "&Help";
			// 
			// miHelpContents
			// 
			this.miHelpContents.Index = 0;
			this.miHelpContents.Text = "&Contents";
			this.miHelpContents.Click += new EventHandler(this.miHelpContents_Click);
			// 
			// miSep9
			// 
			this.miSep9.Index = 1;
			this.miSep9.Text = "-";
			// 
			// miAbout
			// 
			this.miAbout.Index = 2;
			this.miAbout.Text = "&About";
			this.miAbout.Click += new EventHandler(this.MenuItem_Click);
			// 
			// tlbAlign
			// 
			this.tlbAlign.Appearance = ToolBarAppearance.Flat;
			this.tlbAlign.Buttons.AddRange(new ToolBarButton[10] {
	  this.tbbAlignLeft, this.tbbAlignRight, this.tbbAlignTop, this.tbbAlignBottom, this.tbbSep1, this.tbbVCenter, this.tbbHCenter, this.tbbSep2, this.tbbVCenterPage, this.tbbHCenterPage});
				  this.tlbAlign.Divider = false;
				  this.tlbAlign.Dock = DockStyle.None;
				  this.tlbAlign.DropDownArrows = true;
				  this.tlbAlign.ImageList = this.ImageList1;
				  this.tlbAlign.Location = new Point(48, 160);
				  this.tlbAlign.Name = "tlbAlign";
				  this.tlbAlign.ShowToolTips = true;
				  this.tlbAlign.Size = new Size(201, 26);
				  this.tlbAlign.TabIndex = 4;
				// 
				// tbbAlignLeft
				// 
				this.tbbAlignLeft.ImageIndex = 3;
			this.tbbAlignLeft.ToolTipText = "Align Left Edges";
				// 
				// tbbAlignRight
				// 
				this.tbbAlignRight.ImageIndex = 4;
			this.tbbAlignRight.ToolTipText = "Align Right Edges";
				// 
				// tbbAlignTop
				// 
				this.tbbAlignTop.ImageIndex = 6;
			this.tbbAlignTop.ToolTipText = "Align Top Edges";
				// 
				// tbbAlignBottom
				// 
				this.tbbAlignBottom.ImageIndex = 1;
			this.tbbAlignBottom.ToolTipText = "Align Bottom Edges";
				// 
				// tbbSep1
				// 
				
			this.tbbSep1.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbVCenter
				// 
				this.tbbVCenter.ImageIndex = 7;
			this.tbbVCenter.ToolTipText = "Align Vertical Centres";
				// 
				// tbbHCenter
				// 
				this.tbbHCenter.ImageIndex = 2;
			this.tbbHCenter.ToolTipText = "Align Horizontal Centres";
				// 
				// tbbSep2
				// 
				
			this.tbbSep2.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbVCenterPage
				// 
				this.tbbVCenterPage.ImageIndex = 10;
			this.tbbVCenterPage.ToolTipText = "Vertically Center on Page";
				// 
				// tbbHCenterPage
				// 
				this.tbbHCenterPage.ImageIndex = 9;
			this.tbbHCenterPage.ToolTipText = "Horizontally Centre on Page";
				// 
				// tlbZoom
				// 
				this.tlbZoom.Appearance = ToolBarAppearance.Flat;
			this.tlbZoom.Buttons.AddRange(new ToolBarButton[5] {
	  this.tbbZoomIn, this.tbbZoomOut, this.tbbZoomSelect, this.tbbZoomFitWindow, this.tbbSep3});
				  this.tlbZoom.Divider = false;
				  this.tlbZoom.Dock = DockStyle.None;
				  this.tlbZoom.DropDownArrows = true;
				  this.tlbZoom.ImageList = this.ImageList1;
				  this.tlbZoom.Location = new Point(0, 0);
				  this.tlbZoom.Name = "tlbZoom";
				  this.tlbZoom.ShowToolTips = true;
				  this.tlbZoom.Size = new Size(103, 26);
				  this.tlbZoom.TabIndex = 6;
				// 
				// tbbZoomIn
				// 
				this.tbbZoomIn.ImageIndex = 27;
			this.tbbZoomIn.ToolTipText = "Zoom In";
				// 
				// tbbZoomOut
				// 
				this.tbbZoomOut.ImageIndex = 28;
			this.tbbZoomOut.ToolTipText = "Zoom Out";
				// 
				// tbbZoomSelect
				// 
				this.tbbZoomSelect.ImageIndex = 29;
			this.tbbZoomSelect.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbZoomSelect.ToolTipText = "Select Zoom Area";
				// 
				// tbbZoomFitWindow
				// 
				this.tbbZoomFitWindow.ImageIndex = 30;
			this.tbbZoomFitWindow.ToolTipText = "Zooms so the whole document can be seen in the window";
				// 
				// tbbSep3
				// 
				
			this.tbbSep3.Style = ToolBarButtonStyle.Separator;
				// 
				// cbZoomScale
				// 
				this.cbZoomScale.Items.AddRange(new object[13] {
	  "400%", "300%", "200%", "175%", "150%", "125%", "100%", "75%", "60%", "50%", "30%", "10%", "Fit Window"});
			this.cbZoomScale.Location = new Point(104, 3);
			this.cbZoomScale.MaxDropDownItems = 13;
			this.cbZoomScale.Name = "cbZoomScale";
			this.cbZoomScale.Size = new Size(56, 21);
			this.cbZoomScale.TabIndex = 8;
			this.cbZoomScale.Text = "100%";
			this.cbZoomScale.TextChanged += new EventHandler(this.cbZoomScale_TextChanged);
				// 
				// pnlZoom
				// 
				this.pnlZoom.Controls.Add(this.tlbZoom);
				this.pnlZoom.Controls.Add(this.cbZoomScale);
				this.pnlZoom.Location = new Point(200, 296);
				this.pnlZoom.Name = "pnlZoom";
				this.pnlZoom.Size = new Size(160, 26);
				this.pnlZoom.TabIndex = 10;
				// 
				// StatusBar1
				// 
				this.StatusBar1.CausesValidation = false;
			this.StatusBar1.Location = new Point(0, 811);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Panels.AddRange(new StatusBarPanel[4] {
	  this.sbpFileName, this.sbpDocSize, this.sbpShapeCount, this.sbpMousePos});
				  this.StatusBar1.ShowPanels = true;
				  this.StatusBar1.Size = new Size(944, 22);
				  this.StatusBar1.TabIndex = 14;
				  this.StatusBar1.Text = "StatusBar1";
			// 
			// sbpFileName
			// 
			this.sbpFileName.AutoSize = StatusBarPanelAutoSize.Spring;
			this.sbpFileName.Width = 328;
			// 
			// sbpDocSize
			// 
			this.sbpDocSize.ToolTipText = "The size of the document surface";
			this.sbpDocSize.Width = 250;
			// 
			// sbpShapeCount
			// 
			this.sbpShapeCount.ToolTipText = "The number of shapes on this surface";
			this.sbpShapeCount.Width = 200;
			// 
			// sbpMousePos
			// 
			this.sbpMousePos.Width = 150;
			this.InsertImageDialog.AddExtension = false;
			this.InsertImageDialog.CheckFileExists = false;
			this.InsertImageDialog.CheckPathExists = false;
			this.InsertImageDialog.Filter = "All Image Files|*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tiff;*.tif|Enhanced Metaf" +
				"ile (*.emf)|*.emf|Bitmap (*.bmp)|*.bmp|Gif (*.gif)|*.gif|JPEG (*.jpg,*.jpeg)|*.jp" +
				"g;*.jpeg|PNG (*.png)|*.png|TIFF (*.tiff)|*.tiff|All files (*.*)|*.*";
			this.InsertImageDialog.Title = "Insert Image";
			// 
			// tlbProject
			// 
			this.tlbProject.Appearance = ToolBarAppearance.Flat;
			this.tlbProject.Buttons.AddRange(new ToolBarButton[7] {
	  this.tbbNewDoc, this.tbbOpen, this.tbbSave, this.tbbSaveAll, this.tbbPrint, this.tbbSep10, this.tbbRefresh});
				  this.tlbProject.ButtonSize = new Size(23, 22);
				  this.tlbProject.Divider = false;
				  this.tlbProject.Dock = DockStyle.None;
				  this.tlbProject.DropDownArrows = true;
				  this.tlbProject.ImageList = this.ImageList1;
				  this.tlbProject.Location = new Point(336, 80);
				  this.tlbProject.Name = "tlbProject";
				  this.tlbProject.ShowToolTips = true;
				  this.tlbProject.Size = new Size(152, 26);
				  this.tlbProject.TabIndex = 16;
				// 
				// tbbNewDoc
				// 
				this.tbbNewDoc.ImageIndex = 37;
			this.tbbNewDoc.ToolTipText = "Create a new document";
				// 
				// tbbOpen
				// 
				this.tbbOpen.ImageIndex = 38;
			this.tbbOpen.ToolTipText = "Open a file to edit";
				// 
				// tbbSave
				// 
				this.tbbSave.ImageIndex = 39;
			this.tbbSave.ToolTipText = "Save current document";
				// 
				// tbbSaveAll
				// 
				this.tbbSaveAll.ImageIndex = 40;
			this.tbbSaveAll.ToolTipText = "Save all documents";
				// 
				// tbbPrint
				// 
				this.tbbPrint.ImageIndex = 61;
			this.tbbPrint.ToolTipText = "Displays the print dialog window";
				// 
				// tbbSep10
				// 
				
			this.tbbSep10.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbRefresh
				// 
				this.tbbRefresh.ImageIndex = 62;
			this.tbbRefresh.ToolTipText = "Refresh the current page, this will reload linked images";
				// 
				// tlbClipboard
				// 
				this.tlbClipboard.Appearance = ToolBarAppearance.Flat;
			this.tlbClipboard.Buttons.AddRange(new ToolBarButton[7] {
	  this.tbbCut, this.tbbCopy, this.tbbPaste, this.tbbSep8, this.tbbUndo, this.tbbSep9, this.tbbDelete});
				  this.tlbClipboard.ButtonSize = new Size(23, 22);
				  this.tlbClipboard.Divider = false;
				  this.tlbClipboard.Dock = DockStyle.None;
				  this.tlbClipboard.DropDownArrows = true;
				  this.tlbClipboard.ImageList = this.ImageList1;
				  this.tlbClipboard.Location = new Point(360, 176);
				  this.tlbClipboard.Name = "tlbClipboard";
				  this.tlbClipboard.ShowToolTips = true;
				  this.tlbClipboard.Size = new Size(136, 26);
				  this.tlbClipboard.TabIndex = 18;
				// 
				// tbbCut
				// 
				this.tbbCut.ImageIndex = 43;
			this.tbbCut.ToolTipText = "Cut the select object/s onto the Windows clipboard";
				// 
				// tbbCopy
				// 
				this.tbbCopy.ImageIndex = 60;
			this.tbbCopy.ToolTipText = "Copy selected object onto the Windows clipboard";
				// 
				// tbbPaste
				// 
				this.tbbPaste.ImageIndex = 54;
			this.tbbPaste.ToolTipText = "Paste the contents of the Windows clipboard into the drawing surface";
				// 
				// tbbSep8
				// 
				
			this.tbbSep8.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbUndo
				// 
				this.tbbUndo.Enabled = false;
			this.tbbUndo.ImageIndex = 59;
			this.tbbUndo.ToolTipText = "Undo last action";
				// 
				// tbbSep9
				// 
				
			this.tbbSep9.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbDelete
				// 
				this.tbbDelete.ImageIndex = 44;
			this.tbbDelete.ToolTipText = "Delete the selected shapes";
				// 
				// tlbRotFlip
				// 
				this.tlbRotFlip.Appearance = ToolBarAppearance.Flat;
			this.tlbRotFlip.Buttons.AddRange(new ToolBarButton[4] {
	  this.tbbRotateRight, this.tbbRotateLeft, this.tbbFlipHor, this.tbbFlipVer});
				  this.tlbRotFlip.ButtonSize = new Size(23, 22);
				  this.tlbRotFlip.Divider = false;
				  this.tlbRotFlip.Dock = DockStyle.None;
				  this.tlbRotFlip.DropDownArrows = true;
				  this.tlbRotFlip.ImageList = this.ImageList1;
				  this.tlbRotFlip.Location = new Point(528, 128);
				  this.tlbRotFlip.Name = "tlbRotFlip";
				  this.tlbRotFlip.ShowToolTips = true;
				  this.tlbRotFlip.Size = new Size(92, 26);
				  this.tlbRotFlip.TabIndex = 20;
				// 
				// tbbRotateRight
				// 
				this.tbbRotateRight.ImageIndex = 57;
			this.tbbRotateRight.ToolTipText = "Rotate the selected object/s 90 degrees right";
				// 
				// tbbRotateLeft
				// 
				this.tbbRotateLeft.ImageIndex = 56;
			this.tbbRotateLeft.ToolTipText = "Rotate the selected object/s 90 degrees left";
				// 
				// tbbFlipHor
				// 
				this.tbbFlipHor.ImageIndex = 47;
			this.tbbFlipHor.ToolTipText = "Flip the selected object/s horizontally";
				// 
				// tbbFlipVer
				// 
				this.tbbFlipVer.ImageIndex = 48;
			this.tbbFlipVer.ToolTipText = "Flip the selected object/s vertically";
				// 
				// tlbLayout
				// 
				this.tlbLayout.Appearance = ToolBarAppearance.Flat;
			this.tlbLayout.Buttons.AddRange(new ToolBarButton[7] {
	  this.tbbGroup, this.tbbUnGroup, this.tbbSep14, this.tbbMoveForward, this.tbbMoveBackward, this.tbbBringToFront, this.tbbSendToBack});
				  this.tlbLayout.ButtonSize = new Size(23, 22);
				  this.tlbLayout.Divider = false;
				  this.tlbLayout.Dock = DockStyle.None;
				  this.tlbLayout.DropDownArrows = true;
				  this.tlbLayout.ImageList = this.ImageList1;
				  this.tlbLayout.Location = new Point(520, 312);
				  this.tlbLayout.Name = "tlbLayout";
				  this.tlbLayout.ShowToolTips = true;
				  this.tlbLayout.Size = new Size(152, 26);
				  this.tlbLayout.TabIndex = 22;
				// 
				// tbbGroup
				// 
				this.tbbGroup.ImageIndex = 51;
			this.tbbGroup.ToolTipText = "Group the selected objects";
				// 
				// tbbUnGroup
				// 
				this.tbbUnGroup.ImageIndex = 14;
			this.tbbUnGroup.ToolTipText = "Ungroup into separate shapes";
				// 
				// tbbSep14
				// 
				
			this.tbbSep14.Style = ToolBarButtonStyle.Separator;
				// 
				// tbbMoveForward
				// 
				this.tbbMoveForward.ImageIndex = 21;
			this.tbbMoveForward.ToolTipText = "Move selected shape forward one layer";
				// 
				// tbbMoveBackward
				// 
				this.tbbMoveBackward.ImageIndex = 20;
			this.tbbMoveBackward.ToolTipText = "Move selected shape backward one layer";
				// 
				// tbbBringToFront
				// 
				this.tbbBringToFront.ImageIndex = 8;
			this.tbbBringToFront.ToolTipText = "Move the selected shape on top of all shapes";
				// 
				// tbbSendToBack
				// 
				this.tbbSendToBack.ImageIndex = 25;
			this.tbbSendToBack.ToolTipText = "Move the selected shape to the back of all shapes";
				// 
				// tlbSettings
				// 
				this.tlbSettings.Appearance = ToolBarAppearance.Flat;
			this.tlbSettings.Buttons.AddRange(new ToolBarButton[3] {
	  this.tbbGrid, this.tbbRuler, this.tbbSnapToGrid});
				  this.tlbSettings.ButtonSize = new Size(23, 22);
				  this.tlbSettings.Divider = false;
				  this.tlbSettings.Dock = DockStyle.None;
				  this.tlbSettings.DropDownArrows = true;
				  this.tlbSettings.ImageList = this.ImageList1;
				  this.tlbSettings.Location = new Point(354, 469);
				  this.tlbSettings.Name = "tlbSettings";
				  this.tlbSettings.ShowToolTips = true;
				  this.tlbSettings.Size = new Size(92, 26);
				  this.tlbSettings.TabIndex = 24;
				// 
				// tbbGrid
				// 
				this.tbbGrid.ImageIndex = 15;
			this.tbbGrid.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbGrid.ToolTipText = "Display Grid";
				// 
				// tbbRuler
				// 
				this.tbbRuler.ImageIndex = 24;
			this.tbbRuler.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbRuler.ToolTipText = "Show/Hide ruler";
				// 
				// tbbSnapToGrid
				// 
				this.tbbSnapToGrid.ImageIndex = 26;
			this.tbbSnapToGrid.Style = ToolBarButtonStyle.ToggleButton;
			this.tbbSnapToGrid.ToolTipText = "Snap shapes to the grid when editing them";
				// 
				// OpenFileDialog1
				// 
				this.OpenFileDialog1.DefaultExt = "ipm";
			this.OpenFileDialog1.Filter = "MontageBuilder Files (*.ipm, *.svg)|*.ipm;*.svg|Montage File (*.ipm)|*.ipm|SVG Fo" +
				"rmat (*.svg)|*.svg|All files (*.*)|*.*";
			this.OpenFileDialog1.Title = "Open File";
				// 
				// SaveFileDialog1
				// 
				this.SaveFileDialog1.Filter = "Montage File (*.ipm)|*.ipm|SVG Format (*.svg)|*.svg|Enhanced Metafile (*.emf)|*.e" +
				"mf|Bitmap (*.bmp)|*.bmp|Gif (*.gif)|*.gif|JPEG (*.jpg,*.jpeg)|*.jpg;*.jpeg|PNG (*" +
				".png)|*.png|TIFF (*.tiff)|*.tiff|CGM (*.cgm)|*.cgm|All files (*.*)|*.*";
			this.SaveFileDialog1.Title = "Save File";
				// 
				// ContextMenu1
				// 
				this.ContextMenu1.MenuItems.AddRange(new MenuItem[7] {
				  this.miCMCopy, this.miCMPaste, this.miCMCut, this.miCMDelete, this.miCMSep, this.miCMProperties, this.miCMEditLink});
				// 
				// miCMCopy
				// 
				this.miCMCopy.Index = 0;
				this.miCMCopy.Text = "&Copy";
				this.miCMCopy.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miCMPaste
				// 
				this.miCMPaste.Index = 1;
				this.miCMPaste.Text = "&Paste";
				this.miCMPaste.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miCMCut
				// 
				this.miCMCut.Index = 2;
				this.miCMCut.Text = "C&ut";
				this.miCMCut.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miCMDelete
				// 
				this.miCMDelete.Index = 3;
				this.miCMDelete.Text = "&Delete";
				this.miCMDelete.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miCMSep
				// 
				this.miCMSep.Index = 4;
				this.miCMSep.Text = "-";
				// 
				// miCMProperties
				// 
				this.miCMProperties.Index = 5;
				this.miCMProperties.Text = "&Properties";
				this.miCMProperties.Click += new EventHandler(this.MenuItem_Click);
				// 
				// miCMEditLink
				// 
				this.miCMEditLink.Index = 6;
				this.miCMEditLink.Text = "&Edit Link";
				this.miCMEditLink.Visible = false;
				this.miCMEditLink.Click += new EventHandler(this.MenuItem_Click);
				// 
				// SaveFileDialog2
				// 
				this.SaveFileDialog2.Filter = "Enhanced Metafile (*.emf)|*.emf|Bitmap (*.bmp)|*.bmp|Gif (*.gif)|*.gif|JPEG (*.jpg" +
				",*.jpeg)|*.jpg;*.jpeg|PNG (*.png)|*.png|TIFF (*.tiff)|*.tiff|CGM (*.cgm)|*.cgm|Al" +
				"l files (*.*)|*.*";
			this.SaveFileDialog2.Title = "Save Selection To File";
				// 
				// ImageList2
				// 
				this.ImageList2.ColorDepth = ColorDepth.Depth24Bit;
			this.ImageList2.ImageSize = new Size(135, 35);
			this.ImageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("ImageList2.ImageStream")));
			this.ImageList2.TransparentColor = Color.Gray;
			// 
			// TMainform
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(944, 833);
			this.Controls.Add(this.tlbSettings);
			this.Controls.Add(this.tlbLayout);
			this.Controls.Add(this.tlbRotFlip);
			this.Controls.Add(this.tlbClipboard);
			this.Controls.Add(this.tlbProject);
			this.Controls.Add(this.pnlZoom);
			this.Controls.Add(this.tlbAlign);
			this.Controls.Add(this.tlbTools);
			this.Controls.Add(this.StatusBar1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Menu = this.MainMenu1;
			this.Name = "TMainform";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = IpResources.ApplicationLongName + " MontageBuilder";
			this.Load += new EventHandler(this.TMainform_Load);
			this.HelpRequested += new HelpEventHandler(this.TMainform_HelpRequested);
			pnlZoom.ResumeLayout(false);
			((ISupportInitialize)this.sbpFileName).EndInit();
			((ISupportInitialize)this.sbpDocSize).EndInit();
			((ISupportInitialize)this.sbpShapeCount).EndInit();
			((ISupportInitialize)this.sbpMousePos).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// "Fit Window" is matched exactly and zooms to fit. Any other text has "%" removed and is
		/// parsed as a percentage, so "150%" gives 150 and a SurfaceScale of 1.5. Text that fails
		/// to parse leaves the scale unchanged, but the workspace is still invalidated. The
		/// "150.00" form written back by ScaledChanged parses the same way.
		/// </summary>
		private void cbZoomScale_TextChanged(object sender, EventArgs e) {
			if (ActiveDrawingForm != null) {
				TDrawingForm drwForm = ActiveDrawingForm;
				if (string.CompareOrdinal(cbZoomScale.Text, "Fit Window") == 0)
					drwForm.DrawingWorkSpace.ZoomFitWindow();
				else
				{
					float scale;
					if (float.TryParse(cbZoomScale.Text.Replace("%", ""), out scale))
						drwForm.DrawingWorkSpace.SurfaceScale = (float) (scale / 100d);
				}
				drwForm.DrawingWorkSpace.Invalidate();
			}
		}


		/// <summary>
		/// Each menu item is translated into its toolbar button, so subscribers handle one set of
		/// commands. Items not listed here, such as Save As, Exit, Select All or Properties, leave
		/// button null. Subscribers must then tell those items apart by sender.
		/// </summary>
		private void MenuItem_Click(object sender, EventArgs e) {
			MenuItem menuItem = sender as MenuItem;
			ToolBarButton button = default;
			if (menuItem != null) {
				if (menuItem.Equals(miOpen))
					button = tbbOpen;
				if (menuItem.Equals(miSave))
					button = tbbSave;
				if (menuItem.Equals(miNew))
					button = tbbNewDoc;
				if (menuItem.Equals(miSaveAll))
					button = tbbSaveAll;
				if (menuItem.Equals(miPrint))
					button = tbbPrint;
				if (menuItem.Equals(miLine))
					button = tbbLine;
				if (menuItem.Equals(miRectangle))
					button = tbbRectangle;
				if (menuItem.Equals(miSquare))
					button = tbbSquare;
				if (menuItem.Equals(miCircle))
					button = tbbCircle;
				if (menuItem.Equals(miElipse))
					button = tbbElipse;
				if (menuItem.Equals(miTextBox))
					button = tbbText;
				if (menuItem.Equals(miImage))
					button = tbbImage;
				if (menuItem.Equals(miLinkImage))
					button = tbbLinkImage;
				if (menuItem.Equals(miCut) || menuItem.Equals(miCMCut))
					button = tbbCut;
				if (menuItem.Equals(miCopy) || menuItem.Equals(miCMCopy))
					button = tbbCopy;
				if (menuItem.Equals(miPaste) || menuItem.Equals(miCMPaste))
					button = tbbPaste;
				if (menuItem.Equals(miDelete) || menuItem.Equals(miCMDelete))
					button = tbbDelete;
				if (menuItem.Equals(miUndo))
					button = tbbUndo;
				if (menuItem.Equals(miRefresh))
					button = tbbRefresh;
				// Raised only when someone has subscribed. Without a subscriber, menu clicks do
				// nothing.
				if (FMenuItemClick != null)
					FMenuItemClick(sender, new ToolBarButtonClickEventArgs(button));
			}
		}

		/// <summary>
		/// The Toolbars submenu is rebuilt on every popup, with one checked-or-unchecked entry per
		/// control that tbManager manages. It therefore always reflects current visibility.
		/// </summary>
		private void miView_Popup(object sender, EventArgs e) {
			miToolbars.MenuItems.Clear();

			foreach (object item in tbManager.GetControls()) {
				Control ctrl= item as Control;
				ToolBarDockHolder holder= tbManager.GetHolder(ctrl);

				MenuItem menu= new MenuItem(holder.ToolbarTitle,new EventHandler(miToolbars_Click));
				menu.Checked= holder.Visible;

				miToolbars.MenuItems.Add(menu);
			}
		}

		private void miToolbars_Click(object sender, EventArgs e) {
			ToolBarDockHolder holder;
			MenuItem item= sender as MenuItem;


			// The holder is looked up by the menu text, which is the ToolbarTitle set in the
			// constructor. Titles must therefore be unique for the toggle to hit the right
			// toolbar.
			holder= tbManager.GetHolder(item.Text);
			tbManager.ShowControl(holder.Control,!holder.Control.Visible);
		}

		private void ChildForm_Closing(object sender, CancelEventArgs e) {
			TDrawingForm drwForm = sender as TDrawingForm;
			// A dirty document prompts before closing. Yes raises the Save command; if the
			// document is still dirty afterwards (save cancelled or failed), the close is
			// cancelled along with the Cancel answer.
			if (drwForm != null && drwForm.IsDirty) {
				DialogResult DResult =
					MessageBox.Show(this, "Do you want to save changes to \"" + drwForm.Text + "\"",
						"Unsaved document", MessageBoxButtons.YesNoCancel);
				if (DResult == DialogResult.Yes && FMenuItemClick != null)
					FMenuItemClick(sender, new ToolBarButtonClickEventArgs(tbbSave));

				e.Cancel = DResult == DialogResult.Cancel || (DResult == DialogResult.Yes && drwForm.IsDirty);
			}
			// If the text box being edited in the text box settings form lies on the closing
			// document's surface, it is detached so the form does not keep editing a shape that is
			// going away.
			if (!e.Cancel && drwForm.DrawingWorkSpace.DrawingSurface.Shapes.IndexOf(textBoxSettingFrm.TextBox) > -1)
				textBoxSettingFrm.TextBox = null;

			// Status panels are blanked only when MdiChildren reports no children.
			if (MdiChildren.Length <= 0) {
				sbpMousePos.Text = "";
				sbpFileName.Text = "";
				sbpDocSize.Text = "";
				sbpShapeCount.Text = "";
			}
		}

		private void TMainform_Load(Object sender, EventArgs e) {
			// The MdiClient created by IsMdiContainer is a child in Controls. Only the first one
			// found is hooked. Its drag events are forwarded to the form's own
			// OnDragEnter/OnDragDrop, so drops on the empty MDI area behave as drops on the form.
			foreach (object item in Controls) {
				Control ctrl= item as Control;
				if (ctrl is MdiClient) {
					ctrl.Paint+= new PaintEventHandler(MdiClient_Paint);
					ctrl.Resize+= new EventHandler(MdiClient_Resize);

					ctrl.DragEnter+= new DragEventHandler(MdiClient_DragEnter);
					ctrl.DragDrop+= new DragEventHandler(MdiClient_DragDrop);
					ctrl.AllowDrop= true;

					MdiClientCtrl= ctrl;
					break;
				}
			}
			textBoxSettingFrm.Left= this.Left;
		}

		/// <summary>
		/// F1 anywhere in the form opens the same help topic as Help &gt; Contents.
		/// </summary>
		private void TMainform_HelpRequested(Object sender, HelpEventArgs hlpevent) => miHelpContents_Click(sender, null);

		private void miHelpContents_Click(Object sender, EventArgs e) => Help.ShowHelp(this, "Interact.chm", "MontageBuilder.htm");

		/// <summary>
		/// Draws the first ImageList2 image (135x35) in the client area's bottom-right corner,
		/// inset by the scroll bar sizes. For example, a width of 800 with a 17-pixel scroll bar
		/// puts it at x = 800 - 135 - 17 = 648.
		/// </summary>
		private void MdiClient_Paint(Object sender, PaintEventArgs e) {
			Image image;

			Size size= MdiClientCtrl.Size;
			image= ImageList2.Images[0];
			e.Graphics.DrawImage(image, size.Width - image.Width - SystemInformation.VerticalScrollBarWidth, size.Height - image.Height - SystemInformation.HorizontalScrollBarHeight);
		}

		/// <summary>
		/// The whole client area is invalidated so the corner image is repainted at its new
		/// position rather than leaving the old copy behind.
		/// </summary>
		private void MdiClient_Resize(Object sender, EventArgs e) => MdiClientCtrl.Invalidate();

		private void MdiClient_DragEnter(Object sender, DragEventArgs e) => OnDragEnter(e);

		private void MdiClient_DragDrop(Object sender, DragEventArgs e) => OnDragDrop(e);

		protected override void Dispose(bool Disposing) {
			if (Disposing && components != null)
				components.Dispose();
			base.Dispose(Disposing);
		}

		/// <summary>
		/// The text box settings form and the style settings form are created in the constructor
		/// and are not components, so they are shut down here explicitly.
		/// </summary>
		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);

			textBoxSettingFrm.Close();

			settingsFrm.Dispose();
		}

		protected override void WndProc(ref Message m) {
			base.WndProc(ref m);

			// After a child-window notification, the MdiClient is repainted when its outer size
			// minus 4 no longer equals its client size, for example when a scroll bar has taken
			// part of the client area. This keeps the corner image placed against the visible
			// edge.
			if (m.Msg == 0x0210) { /*WM_PARENTNOTIFY*/
				if (MdiClientCtrl != null) {
					if (MdiClientCtrl.Width - 4 != MdiClientCtrl.ClientSize.Width ||
							MdiClientCtrl.Height - 4 != MdiClientCtrl.ClientSize.Height)
						MdiClientCtrl.Invalidate();
				}
			}

			/*WM_SYSCOMMAND and SC_MAXIMIZE*/
			if ((m.Msg != 0x0112 || m.WParam.ToInt32() != 0xF030) &&
					(m.Msg != 0x00a3 || m.WParam.ToInt32() != 0x0002)
					)
				return;

			// Reached only for a maximize system command or a double-click on the title bar; the
			// active drawing form is then fully refreshed.
			if (ActiveDrawingForm != null)
				ActiveDrawingForm.Refresh();
		}

		public TMainform() {
			InitializeComponent();

			// Toolbars are handed to the ToolBarManager only after InitializeComponent has created
			// them. The titles set here are what miView_Popup lists and what miToolbars_Click
			// looks up.
			this.tbManager= new ToolBarManager(this,this);
			this.tbManager.Bottom.BringToFront();
			this.tbManager.AddControl(this.tlbProject,DockStyle.Top).ToolbarTitle= "Project";
			this.tbManager.AddControl(this.tlbTools,DockStyle.Left).ToolbarTitle= "Tools";
			// The zoom panel's holder is kept so its title and allowed borders can be set after
			// the Align toolbar is added. It may dock only at the top or bottom.
			ToolBarDockHolder tmph= this.tbManager.AddControl(this.pnlZoom,DockStyle.Top);
			this.tbManager.AddControl(this.tlbAlign,DockStyle.Top).ToolbarTitle= "Align";
			tmph.ToolbarTitle= "Zoom";
			tmph.AllowedBorders= AllowedBorders.Top|AllowedBorders.Bottom;
			this.tbManager.AddControl(this.tlbRotFlip,DockStyle.Top).ToolbarTitle= "Rotate/Flip";
			this.tbManager.AddControl(this.tlbClipboard,DockStyle.Top).ToolbarTitle= "Clipboard";
			this.tbManager.AddControl(this.tlbLayout,DockStyle.Top).ToolbarTitle= "Layout";
			this.tbManager.AddControl(this.tlbSettings,DockStyle.Top).ToolbarTitle= "Settings";

			this.settingsFrm= new TStyleSettingsForm();
			// The style settings form is docked as a toolbar-like panel on the right and may dock
			// only on the left or right edges.
			tmph= this.tbManager.AddControl(this.settingsFrm,DockStyle.Right);
			tmph.ToolbarTitle= "Shape Properties";
			tmph.AllowedBorders= AllowedBorders.Left|AllowedBorders.Right;

			// The text box settings form and the document settings form are owned windows, not
			// docked. The document settings form is shown modally by NewDocument.
			textBoxSettingFrm= new TTextBoxSettingsForm();
			textBoxSettingFrm.Owner= this;

			documentSettingsFrm= new TDocumentSettingsForm();
			documentSettingsFrm.Owner= this;
			// Sending the status bar to the back of the z-order makes it dock first, so it keeps
			// the bottom edge below any bottom-docked toolbars.
			StatusBar1.SendToBack();
		}

		/// <summary>
		/// A button's ImageIndex serves as its tool identifier. Every button in tlb whose
		/// ImageIndex differs from selectTool is released, so passing 33 keeps only tbbRectangle
		/// pushed. A null toolbar is ignored.
		/// </summary>
		public void UnSelectToolButtons(ToolBar tlb, int selectTool) {
			if (tlb != null) {
				int i;
				int stop;

				stop= tlb.Buttons.Count - 1;
				for (i= 0; i <= stop; i++) {
					if (tlb.Buttons[i].ImageIndex != selectTool)
						tlb.Buttons[i].Pushed= false;
				}
			}
		}

		/// <summary>
		/// Returns the chosen path, or null on cancel. The dialog does not check that the file
		/// exists.
		/// </summary>
		public string GetInsertImage() {
			string Result= null;
			if (InsertImageDialog.ShowDialog(this) == DialogResult.OK)
				Result= InsertImageDialog.FileName;
			return Result;
		}

		public TDrawingForm NewDocument() => NewDocument(true);

		/// <summary>
		/// With showDialog true, the document settings dialog is shown for the new child. Cancel
		/// detaches and closes it and returns null. Only an accepted document gets its number
		/// appended to its title, for example " 3". It also gets the zoom sync and unsaved-changes
		/// prompt handlers.
		/// </summary>
		public TDrawingForm NewDocument(bool showDialog) {
			TDrawingForm drwForm= new TDrawingForm();
			drwForm.MdiParent= this;

			DocumentCreatedCount++;
			TDrawingForm Result= default;
			string digit= Convert.ToString(DocumentCreatedCount);
			if (showDialog && documentSettingsFrm.ShowDialog(drwForm) == DialogResult.Cancel) {
				drwForm.MdiParent= null;
				drwForm.Close();
				drwForm= null;
			}
			else {
				drwForm.Text+= " "+digit;
				drwForm.Visible= true;
				drwForm.SurfaceScaleChanged+= new EventHandler(ScaledChanged);
				drwForm.Closing+= new CancelEventHandler(ChildForm_Closing);

				Result= drwForm;
			}

			return Result;
		}

		public string GetOpenFileName() {
			string Result= null;
			if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
				Result= OpenFileDialog1.FileName;

			return Result;
		}

		/// <summary>
		/// The extension is stripped from the remembered name so the filter picked in the dialog
		/// decides the new one. "plan.ipm" becomes "plan." and then "plan". Returns null on cancel.
		/// </summary>
		public string GetSaveFileName() {
			string Result= null;

			if (Path.HasExtension(SaveFileDialog1.FileName))
				SaveFileDialog1.FileName= Path.ChangeExtension(SaveFileDialog1.FileName, "").Trim('.');

			if (SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
				Result= SaveFileDialog1.FileName;
			return Result;
		}

		/// <summary>
		/// Same as GetSaveFileName but uses the selection dialog, whose filters offer only image
		/// and CGM formats.
		/// </summary>
		public string GetSaveSelectionFileName() {
			string Result= null;

			if (Path.HasExtension(SaveFileDialog2.FileName))
				SaveFileDialog2.FileName= Path.ChangeExtension(SaveFileDialog2.FileName, "").Trim('.');

			if (SaveFileDialog2.ShowDialog(this) == DialogResult.OK)
				Result= SaveFileDialog2.FileName;
			return Result;
		}

		public void ShowError(string msg) => MessageBox.Show(this, msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

		/// <summary>
		/// A SurfaceScale of 1.5 is shown as "150.00". Writing the text raises
		/// cbZoomScale_TextChanged, which parses it back to the same scale.
		/// </summary>
		public void ScaledChanged(object sender, EventArgs e) {
			if (ActiveDrawingForm != null)
				cbZoomScale.Text= (100 * ActiveDrawingForm.DrawingWorkSpace.SurfaceScale ).ToString("0.00");
		}

		/// <summary>
		/// The browse button reuses the insert-image dialog. link is always overwritten with the
		/// input box's Output, whichever way the box was closed.
		/// </summary>
		public void ShowEditLink(ref string link) {
			FileInputBox inputBox= new FileInputBox(InsertImageDialog, "Enter link or select a file by clicking the browse button", "Enter/Edit Link", link, -1, -1);
			inputBox.ShowDialog(this);
			link= inputBox.Output;
			inputBox.Dispose();
		}

		[Browsable(false)]
		public TDrawingForm ActiveDrawingForm => (TDrawingForm) ActiveMdiChild;

		[Browsable(false)]
		public event ToolBarButtonClickEventHandler MenuItemClick	{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => FMenuItemClick= Delegate.Combine(FMenuItemClick, value) as ToolBarButtonClickEventHandler;
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove => FMenuItemClick= Delegate.Remove(FMenuItemClick, value) as ToolBarButtonClickEventHandler;
		}
	} // TMainform
} // FENVITEC.IP.MontageBuilder.UI
