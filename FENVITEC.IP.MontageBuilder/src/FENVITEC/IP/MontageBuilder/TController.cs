/*
 * Connects the main MDI form's menus, toolbars, drag-and-drop and input events to the drawing
 * documents it hosts. Every menu and toolbar click goes to ProcessUserInput, which matches the
 * menu item by identity or the toolbar button by its ImageIndex. Mouse and key events from each
 * drawing workspace are passed on to the current tool in FActiveTool, which is reset to a
 * selection tool on each toolbar click. Edits that go through TCommandManager can be undone, and
 * CommandExecuted keeps the Undo button in step with the manager. Clipboard paste and drops share
 * PasteFromIDataObject, which uses newShapeLocation for placement. Saving and export share
 * SaveDrawingForm and CreateDocumentImage, which use FImageForm to agree on which form to render.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.MontageBuilder.Units;
using FENVITEC.IP.MontageBuilder.UI;
using FENVITEC.IP.MontageModel;
using System.Drawing.Drawing2D;
namespace FENVITEC.IP.MontageBuilder;

public class TController
{
    /// <summary>
    /// Receives the mouse and key input forwarded from the workspaces. A toolbar click replaces it
    /// with a new TSelectionTool before the button is handled, and some buttons then replace it
    /// again with a drawing tool.
    /// </summary>
    private ITool FActiveTool;
    private TMainform FMainForm;
    private TCommandManager FCommandManager;
    /// <summary>
    /// Surface position where pasted or dropped content is placed, set by DragDrop from the drop
    /// point. PointF.Empty means no drop point, so pasted items are either offset from their own
    /// location or centred in the view.
    /// </summary>
    internal PointF newShapeLocation;
    /// <summary>
    /// Form being saved, held only for the length of SaveDrawingForm so that CreateDocumentImage
    /// renders that form rather than the active one. It is set back to null in the finally block.
    /// </summary>
    private TDrawingForm FImageForm;

    /// <summary>
    /// Asks the main form for an image file and adds it as a shape. A null or empty name means the
    /// dialog was cancelled, and nothing is added.
    /// </summary>
    private void InsertImage(bool Linked) {
        if (MainForm.ActiveDrawingForm != null) {
            String fileName = MainForm.GetInsertImage();
            if (!String.IsNullOrEmpty(fileName)) {
                AddImageShape(fileName, Linked);
            }
        }
    }

    /// <summary>
    /// Builds a TImage on the active surface and adds it through TAddShapesCommand, so the insert
    /// can be undone. The new image ends up as the only selected shape, with the selection tool
    /// active. Returns null when no drawing form is active.
    /// </summary>
    private TImage AddImageShape(String imgFileName, bool Linked) {
        TImage Result = default;
        if (MainForm.ActiveDrawingForm != null) {
            TDrawingWorkSpace actualWorkSpace = MainForm.ActiveDrawingForm.DrawingWorkSpace;
            TImage img = new TImage();
            img.DrawingSurface = actualWorkSpace.DrawingSurface;
            img.Src = imgFileName;
            img.LinkImage = Linked;
            // Src and LinkImage are assigned before Bounds is read, so the centring uses the
            // bounds the image has once its source is set.
            img.Location = actualWorkSpace.CenterViewbox(img.Bounds);
            ICommand command = new TAddShapesCommand(img, actualWorkSpace.DrawingSurface);
            CommandManager.ExecuteCommand(command);
            // Other shapes are deselected before the new image is marked selected, so it ends up
            // as the only selected shape.
            ClearSelectedShapes();
            img.IsSelected = true;
            // This re-enters ProcessUserInput through a simulated click on the select button,
            // which replaces FActiveTool.
            SelectSelectionTool();
            Result = img;
        }
        return Result;
    }

    /// <summary>
    /// Saves or exports one form, choosing the format from the target extension. .svg and any
    /// unrecognised extension (including none) write the document itself. Raster, EMF and CGM
    /// targets export a rendered image. GetFilename prompts for a target name. SaveAs resolves
    /// relative paths against the target folder but leaves the form's Filename and IsDirty flag
    /// unchanged. Exports never clear IsDirty. Any failure is shown to the user instead of being
    /// thrown.
    /// </summary>
    private void SaveDrawingForm(TDrawingForm df, [DefaultParameterValue(true)] bool GetFilename, [DefaultParameterValue(false)] bool SaveAs) {
        String filename;
        Image img = default;
        try 
        {
            filename = df.Filename;
            // Set before any rendering so that "save all" (button 40) exports each child form and
            // not whichever one is active.
            FImageForm = df;
            // A cancelled dialog gives null or empty, which ends the save before anything is
            // written.
            if (GetFilename) filename = MainForm.GetSaveFileName();
            if (String.IsNullOrEmpty(filename)) {
                return;
            }
            // Lower-casing lets ".PNG" or ".Svg" match. A name without an extension gives "",
            // which falls through to the native-format branch at the end.
            String ext = Path.GetExtension(filename).ToLower();
            if (ext.Equals(".svg")) {
                // A normal save adopts the new name, and the form resolves its relative paths
                // itself. Save As only resolves paths against the target's directory, so the open
                // document keeps its current name.
                if (!SaveAs) {
                    df.Filename = filename;
                    df.ResolveRelativePaths();
                }
                else
                    df.DrawingWorkSpace.ResolveRelativePaths(Path.GetDirectoryName(filename));
                df.DrawingWorkSpace.DrawingSurface.Save(filename);
                if (!SaveAs)
                    df.IsDirty = false;
            }
            else
                if (ext.Equals(".emf")) {
                    // CreateDocumentImage returns a Metafile typed as Image, so the cast here
                    // succeeds.
                    img = CreateDocumentImage();
                    MetafileHelper.Units.MetafileHelper.SaveMetafile(img as Metafile, filename);
                }
                else
                    if (ext == ".jpg" || ext == ".jpeg") {
                        img = CreateDocumentImage();
                        img.Save(filename, ImageFormat.Jpeg);
                    }
                    else
                        if (ext == ".png") {
                            img = CreateDocumentImage();
                            img.Save(filename, ImageFormat.Png);
                        }
                        else
                            if (ext == ".gif") {
                                img = CreateDocumentImage();
                                img.Save(filename, ImageFormat.Gif);
                            }
                            else
                                if (ext == ".tiff" || ext == ".tif") {
                                    img = CreateDocumentImage();
                                    img.Save(filename, ImageFormat.Tiff);
                                }
                                else
                                    if (ext == ".bmp") {
                                        img = CreateDocumentImage();
                                        img.Save(filename, ImageFormat.Bmp);
                                    }
                                    else
                                        if (ext == ".cgm") {
                                            img = CreateDocumentImage();
                                            // CGM output is converted from the same document
                                            // metafile that the EMF branch writes.
                                            CgmUtils.Units.CgmUtils.EmfToCgm(filename, img as Metafile, 1);
                                        }
                                        else {
                                            // Every extension not listed above ends up here and is
                                            // written by TDataReaderWriter. This uses the same
                                            // filename and path handling as the .svg branch.
                                            if (!SaveAs) {
                                                df.Filename = filename;
                                                df.ResolveRelativePaths();
                                            }
                                            else
                                                df.DrawingWorkSpace.ResolveRelativePaths(Path.GetDirectoryName(filename));
                                            TDataReaderWriter.Save(filename, df.DrawingWorkSpace);
                                            if (!SaveAs)
                                                df.IsDirty = false;
                                        }
            // img stays null for the native and SVG saves, so only exported images are disposed
            // here.
            if (img != null) 
                img.Dispose();
        }
        catch (Exception E) {
            // df.Text is the form's caption, which identifies the document in the message.
            MainForm.ShowError("Unable to save : " + df.Text + "\r\n" + E.Message);
        }
        finally {
            FImageForm = null;
        }
    }

    /// <summary>
    /// Exports only the selected shapes. EMF and CGM are rendered without a background fill. The
    /// raster formats are rendered over white. At least one shape must be selected. An active
    /// drawing form is assumed, and its only caller, in ProcessUserInput, checks for one first.
    /// </summary>
    private void SaveSelection() {
        Metafile selectionImg;
        try 
        {
            if (MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.SelectedShapes.Count < 1) {
                MainForm.ShowError("You need to select at least one shape");
                return;
            }
            String filename = MainForm.GetSaveSelectionFileName();
            if (String.IsNullOrEmpty(filename)) {
                return;
            }
            String ext = Path.GetExtension(filename).ToLower();
            // The vector formats keep whatever lies behind the shapes unfilled, so ClearBackground
            // is false.
            if (ext == ".emf") {
                selectionImg = CreateSelectedShapesImage(false);
                MetafileHelper.Units.MetafileHelper.SaveMetafile(selectionImg, filename);
            }
            else
                if (ext == ".cgm") {
                    selectionImg = CreateSelectedShapesImage(false);
                    CgmUtils.Units.CgmUtils.EmfToCgm(filename, selectionImg, 1);
                }
                else {
                    // Raster targets get a white fill first, which JPEG, BMP and other formats
                    // without transparency need in place of an empty background.
                    selectionImg = CreateSelectedShapesImage(true);
                    if (ext == ".jpg" || ext == ".jpeg")
                        selectionImg.Save(filename, ImageFormat.Jpeg);
                    else
                        if (ext == ".png")
                            selectionImg.Save(filename, ImageFormat.Png);
                        else
                            if (ext == ".gif")
                                selectionImg.Save(filename, ImageFormat.Gif);
                            else
                                if (ext == ".tiff" || ext == ".tif")
                                    selectionImg.Save(filename, ImageFormat.Tiff);
                                else
                                    if (ext == ".bmp")
                                        selectionImg.Save(filename, ImageFormat.Bmp);
                }
            // A raster extension outside the list still renders the image, which is then disposed
            // without being written.
            selectionImg.Dispose();
        }
        catch (Exception E) {
            MainForm.ShowError("Unable to save selection : \r\n" + E.Message);
        }
    }

    /// <summary>
    /// Pastes clipboard or drag data, testing formats in a fixed order. A whole TDrawingSurface
    /// opens as a new document. Otherwise, when the sender is a drawing form and one is active, it
    /// tries a shape collection, an enhanced metafile, a bitmap, text, then a dropped image file.
    /// Otherwise a dropped .ipm or .svg file is opened. The current selection is cleared first, so
    /// the pasted items become the selection. Exceptions in the drawing-form branch are ignored.
    /// </summary>
    private void PasteFromIDataObject(IDataObject data, [DefaultParameterValue(true)] bool SenderIsDrawingForm) {
        ClearSelectedShapes();
        double dx, dy;
        if (data != null) {
            if (data.GetDataPresent(typeof(TDrawingSurface))) {
                object surf = data.GetData(typeof(TDrawingSurface));
                // NewDocument(false) creates the form, and the parameterless AddHandlers wires
                // whichever form is active at that moment.
                MainForm.NewDocument(false).DrawingWorkSpace.DrawingSurface = (surf) as TDrawingSurface;
                AddHandlers();
            }
            else
                if (SenderIsDrawingForm && MainForm.ActiveDrawingForm != null) {
                TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
                try 
                {
                    if (data.GetDataPresent(typeof(TShapeCollection))) {
                        dw.DrawingSurface.ClearSelectedShapes();
                        TShapeCollection shapes = (data.GetData(typeof(TShapeCollection))) as TShapeCollection;
                        // Example with no drop point: a shape at (10, 20) moves to (15, 25). With
                        // newShapeLocation (40, 50), every shape in the collection moves to the
                        // same point, (45, 55).
                        foreach (TShape shape in shapes) {
                            PointF loc = shape.Location;
                            if (newShapeLocation != PointF.Empty){
                                dx = newShapeLocation.X + 5;
                                dy = newShapeLocation.Y + 5;
                            }
                            else {
                                dx = loc.X + 5;
                                dy = loc.Y + 5;
                            }
                            shape.Location = new PointF((float)dx, (float)dy);
                            shape.IsSelected = true;
                        }
                        // Only this branch goes through the command manager. The metafile, bitmap
                        // and text branches add straight to Shapes, so those pastes are not on the
                        // undo list.
                        ICommand command = new TAddShapesCommand(shapes, dw.DrawingSurface);
                        CommandManager.ExecuteCommand(command);
                    }
                    else
                        if (data.GetDataPresent(DataFormats.EnhancedMetafile, false)) {
                        object data1 = data.GetData(DataFormats.EnhancedMetafile, false);
                        TImage img = new TImage();
                        img.IsSelected = true;
                        // The metafile is read from the system clipboard through the main form's
                        // window handle.
                        img.Img = MetafileHelper.Units.MetafileHelper.GetEnhMetafileFromClipboard(MainForm.Handle);
                        if (newShapeLocation != PointF.Empty){
                            dx = newShapeLocation.X + 5;
                            dy = newShapeLocation.Y + 5;
                            img.Location = new PointF((float)dx, (float)dy);
                        }                            
                        else
                            img.Location = dw.CenterViewbox(img.Bounds);
                        dw.DrawingSurface.Shapes.Add(img);
                    }
                    else
                        if (data.GetDataPresent(DataFormats.Bitmap, false)) {
                        object data2 = data.GetData(DataFormats.EnhancedMetafile, false);
                        TImage img = new TImage();
                        img.DrawingSurface = dw.DrawingSurface;
                        img.IsSelected = true;
                        // The bitmap is taken from the data object itself, and the branch returns
                        // to the same placement rule as the metafile branch.
                        img.Img = data.GetData(DataFormats.Bitmap, false) as Bitmap;
                        if (newShapeLocation != PointF.Empty){
                            dx = newShapeLocation.X + 5;
                            dy = newShapeLocation.Y + 5;
                            img.Location = new PointF((float)dx, (float)dy);
                        }
                        else
                            img.Location = dw.CenterViewbox(img.Bounds);
                        dw.DrawingSurface.Shapes.Add(img);
                    }
                    else
                        if (data.GetDataPresent(DataFormats.Text)) {
                        // The text is offered to TDataReaderWriter.ParseModelType first, which
                        // matches the SVG text written by CopyShapesToClipboard and CopyDoc. A
                        // parsed TShape is added as it is, without being moved or selected.
                        String txtAsXml = Convert.ToString(data.GetData(DataFormats.Text));
                        TShape shape = TDataReaderWriter.ParseModelType(txtAsXml) as TShape;
                        if (shape != null)
                            dw.DrawingSurface.Shapes.Add(shape);
                        else {
                            TTextBox text = new TTextBox();
                            text.IsSelected = true;
                            text.Text = Convert.ToString(data.GetData(DataFormats.Text));
                            // A Graphics from the main form is needed only so FitText can measure
                            // the text. It is disposed straight after.
                            Graphics g = MainForm.CreateGraphics();
                            text.FitText(g);
                            g.Dispose();
                            if (newShapeLocation != PointF.Empty)
                            {
                                dx = newShapeLocation.X + 5;
                                dy = newShapeLocation.Y + 5;
                                text.Location = new PointF((float)dx, (float)dy);
                            }
                            else
                                text.Location = dw.CenterViewbox(text.Bounds);
                            dw.DrawingSurface.Shapes.Add(text);
                        }
                    }
                    else
                            if (data.GetDataPresent(DataFormats.FileDrop)) {
                        // Only the first dropped file is used, and its name is lower-cased before
                        // the extension test.
                        String strfn = (data.GetData(DataFormats.FileDrop) as string[])[0].ToLower();
                        String fnext = Path.GetExtension(strfn);
                        // The extension is looked up in a space-separated list of image extensions
                        // by substring search.
                        if (".bmp .gif .jpg .jpeg .png .tif .tiff .emf .wmf".IndexOf(fnext) > -1) {
                            TImage newImageShape = AddImageShape(strfn, false);
                            // AddImageShape has already centred the image. A drop point then moves
                            // it exactly onto newShapeLocation, without the 5-unit offset used
                            // elsewhere.
                            if (newShapeLocation != PointF.Empty)
                                newImageShape.Location = newShapeLocation;
                        }
                    }
                }
                catch (Exception) {
                }
            }
            else
                if (data.GetDataPresent(DataFormats.FileDrop)) {
                // Reached for drops on the main form, or when no drawing form is active. Only .ipm
                // and .svg files are opened, each as a new document.
                String strfn = (data.GetData(DataFormats.FileDrop) as string[])[0].ToLower();
                String ext = Path.GetExtension(strfn);
                if (ext.ToLower() == ".ipm" || ext.ToLower() == ".svg")
                    OpenFromFile(strfn);
            }
        }
    }

    /// <summary>
    /// Passing true means a clipboard paste with an active form goes into the drawing-form branch,
    /// which places content in the current document.
    /// </summary>
    private void PasteFromClipboard() {
        PasteFromIDataObject(Clipboard.GetDataObject(), true);
    }

    /// <summary>
    /// Puts the selection on the clipboard in three forms: the TShapeCollection object, the SVG
    /// text of each shape one per line, and an enhanced metafile. Nothing happens when no shape is
    /// selected. An active drawing form is assumed, as the callers check for one. Failures are
    /// ignored.
    /// </summary>
    private void CopyShapesToClipboard() {
        TShapeCollection shapes = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.SelectedShapes;
        if (shapes.Count != 0) {
            try 
            {
                DataObject data = new DataObject();
                data.SetData(shapes);
                StringWriter sw = new StringWriter();
                foreach (TShape shape in shapes) sw.WriteLine(shape.GetSvg());
                data.SetData(DataFormats.Text, sw.ToString());
                // Passing true to SetDataObject asks for the data to stay on the clipboard after
                // the application exits.
                Clipboard.SetDataObject(data, true);
                // The metafile is added through the main form's window handle after the data
                // object is placed, alongside the formats already set.
                MetafileHelper.Units.MetafileHelper.AddEnhMetafileToClipboard(MainForm.Handle, CreateSelectedShapesImage(false));
            }
            catch (Exception) {
            }
        }
    }

    /// <summary>
    /// Copies the whole document as the TDrawingSurface object, its SVG text and a rendered
    /// metafile. Pasting the surface object opens it as a new document (the first branch of
    /// PasteFromIDataObject). Nothing happens without an active form, and errors are ignored.
    /// </summary>
    private void CopyDoc() {
        if (MainForm.ActiveDrawingForm != null) {
            try 
            {
                TDrawingWorkSpace currWorkSpace = MainForm.ActiveDrawingForm.DrawingWorkSpace;
                DataObject data = new DataObject();
                data.SetData(currWorkSpace.DrawingSurface);
                data.SetData(DataFormats.Text, currWorkSpace.DrawingSurface.GetSvg());
                Clipboard.SetDataObject(data, true);
                MetafileHelper.Units.MetafileHelper.AddEnhMetafileToClipboard(currWorkSpace.Handle, CreateDocumentImage() as Metafile);
            }
            catch (Exception) {
            }
        }
    }

    /// <summary>
    /// Records the selected shapes into an in-memory EMF+ dual metafile sized to their combined
    /// bounds. Surface units are converted to pixels at the workspace's DPI. The workspace's device
    /// context serves only as the metafile's reference. An active form with at least one selected
    /// shape is assumed.
    /// </summary>
    private Metafile CreateSelectedShapesImage(bool ClearBackground) {
        TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
        TShapeCollection selShapes = dw.DrawingSurface.SelectedShapes;
        RectangleF r = selShapes.GetMaxBounds();
        // One unit is added to each side before conversion, so a selection of 50 x 20 is sized as
        // 51 x 21.
        r.Width += 1;
        r.Height += 1;
        Graphics g = dw.CreateGraphics();
        Point loc = TCoordinateConverter.MM_To_Pixel(g.DpiX, g.DpiY, r.Location);
        Rectangle imageDim = new Rectangle(loc, new Size(TCoordinateConverter.MM_To_Pixel(g.DpiX, g.DpiY, r.Size.ToPointF())));
        // The HDC must be released with ReleaseHdc before g is disposed, which is done below after
        // all drawing into lGraph has finished.
        IntPtr hdc = g.GetHdc();
        MemoryStream ms = new MemoryStream();
        Metafile img = new Metafile(ms, hdc, imageDim, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual, "IP MontageBuilder Shape");
        Graphics lGraph = Graphics.FromImage(img);
        lGraph.SmoothingMode = SmoothingMode.AntiAlias;
        IPCanvas ipCanvas = new TCanvas(lGraph, null);
        // Only raster exports ask for the white fill. Metafiles for EMF, CGM and the clipboard are
        // left unfilled.
        if (ClearBackground) lGraph.Clear(Color.White);
        Pen psuedoPen = new Pen(Color.White);
        SolidBrush psuedoBrush = new SolidBrush(Color.White);
        RenderArgs args = new RenderArgs(ipCanvas, psuedoPen, psuedoBrush);
        // Shapes are rendered in selection-collection order, each drawing through the canvas that
        // wraps the metafile's Graphics.
        foreach (TShape shape in selShapes) shape.Render(args);
        psuedoPen.Dispose();
        psuedoBrush.Dispose();
        // lGraph is disposed before the HDC is released and the metafile returned, which completes
        // the recording.
        lGraph.Dispose();
        g.ReleaseHdc(hdc);
        g.Dispose();
        Metafile Result = img;
        ms.Close();
        return Result;
    }

    /// <summary>
    /// Renders the whole surface into an in-memory EMF+ dual metafile at 1:1 zoom. It uses
    /// FImageForm when a save is in progress, and the active form otherwise. The pixel rectangle
    /// runs from the surface bounds' top-left to just beyond its bottom-right. The caller owns and
    /// disposes the returned image.
    /// </summary>
    private Image CreateDocumentImage() {
        TDrawingWorkSpace dw = (FImageForm ?? MainForm.ActiveDrawingForm).DrawingWorkSpace;
        Graphics g = dw.CreateGraphics();
        float g_dpiX = g.DpiX;
        float g_dpiY = g.DpiY;
        Point upperLeft = TCoordinateConverter.MM_To_Pixel(g_dpiX, g_dpiY, dw.DrawingSurface.Bounds.Location);
        double rightAndBottom;
        // Margins are added in surface units before conversion. For bounds with Right 210 and
        // Bottom 297, the corner becomes (211.1, 298).
        rightAndBottom = dw.DrawingSurface.Bounds.Right + 1.1; float right = (float)rightAndBottom;
        rightAndBottom = dw.DrawingSurface.Bounds.Bottom + 1; float bottom = (float)rightAndBottom;
        Point lowerRight = TCoordinateConverter.MM_To_Pixel(g.DpiX, g.DpiY, new PointF(right, bottom));
        Rectangle imageDim = Rectangle.FromLTRB(upperLeft.X, upperLeft.Y, lowerRight.X, lowerRight.Y);
        IntPtr hdc = g.GetHdc();
        MemoryStream ms = new MemoryStream();
        Metafile img = new Metafile(ms, hdc, imageDim, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual, "IP MontageBuilder Document");
        Graphics lGraph = Graphics.FromImage(img);
        lGraph.SmoothingMode = SmoothingMode.AntiAlias;
        IPCanvas ipCanvas = new TCanvas(lGraph, null);
        // The zoom factor is set to 1 only while rendering, so exports do not depend on the user's
        // zoom. The previous value is restored right after.
        float oldScale = dw.DrawingSurface.ZoomFactor;
        dw.DrawingSurface.ZoomFactor = 1;
        dw.DrawingSurface.RenderSurfaceAndShapes(ipCanvas);
        dw.DrawingSurface.ZoomFactor = oldScale;
        lGraph.Dispose();
        g.ReleaseHdc(hdc);
        g.Dispose();
        Image Result = img;
        ms.Close();
        return Result;
    }

    /// <summary>
    /// Each linked TImage on the active surface gets its Src reassigned to the same value, so the
    /// Src setter runs again for it. Unlinked images, non-image items and nulls are skipped by the
    /// as-cast and the ?. test.
    /// </summary>
    private void RefreshLinkedImages() {
        if (MainForm.ActiveDrawingForm != null)
            foreach (object item in MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.Shapes) {
                TImage img = item as TImage;
                if (img?.LinkImage == true)
                    img.Src = img.Src;
            }
    }

    /// <summary>
    /// Raised by the command manager after a command runs. It enables Undo and names the command
    /// that would be undone next in the tooltip.
    /// </summary>
    private void CommandExecuted(object sender, EventArgs e) {
        MainForm.tbbUndo.Enabled = true;
        MainForm.tbbUndo.ToolTipText = "Undo " + CommandManager.NextUndoCommandName();
    }

    /// <summary>
    /// Wires the currently active drawing form. It is used after NewDocument(false), whose new form
    /// is expected to be active.
    /// </summary>
    private void AddHandlers() {
        AddHandlers(FMainForm.ActiveDrawingForm);
    }

    /// <summary>
    /// Routes a workspace's mouse, drag and key events to this controller. Each call adds another
    /// subscription, so one workspace wired twice would deliver every event twice. A null form is
    /// ignored.
    /// </summary>
    private void AddHandlers(TDrawingForm frm) {
        if (frm != null) {
            TDrawingWorkSpace dw = frm.DrawingWorkSpace;
            dw.MouseDown += new MouseEventHandler(this.MouseDown);
            dw.MouseMove += new MouseEventHandler(this.MouseMove);
            dw.MouseUp += new MouseEventHandler(this.MouseUp);
            dw.MouseWheel += new MouseEventHandler(this.MouseWheel);
            dw.DragEnter += new DragEventHandler(this.DragEnter);
            dw.DragDrop += new DragEventHandler(this.DragDrop);
            dw.KeyDown += new KeyEventHandler(this.KeyDown);
            dw.KeyUp += new KeyEventHandler(this.KeyUp);
            dw.KeyPress += new KeyPressEventHandler(this.KeyPress);
        }
    }

    /// <summary>
    /// Wires one ProcessUserInput handler to the menu and to all toolbars, and starts with a
    /// selection tool. The main form's own drag events are hooked too, so files dropped outside any
    /// drawing form can open as documents.
    /// </summary>
    public TController(TMainform mainForm) {
        this.FMainForm = mainForm;
        this.FCommandManager = new TCommandManager();
        this.FCommandManager.CommandExecuted += new EventHandler(this.CommandExecuted);
        this.FActiveTool = new TSelectionTool(this);
        mainForm.MdiChildActivate += new EventHandler(this.DrawingFormChanged);
        mainForm.MenuItemClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbTools.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbAlign.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbZoom.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbProject.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbClipboard.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbRotFlip.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbLayout.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.tlbSettings.ButtonClick += new ToolBarButtonClickEventHandler(this.ProcessUserInput);
        mainForm.textBoxSettingFrm.TextBoxChanged += new EventHandler(this.ShapeChanged_Handler);
        mainForm.settingsFrm.ShapeChanged += new EventHandler(this.ShapeChanged_Handler);
        mainForm.ContextMenu1.Popup += new EventHandler(this.ContextMenu_PopUp);
        mainForm.DragEnter += new DragEventHandler(this.DragEnter);
        mainForm.DragDrop += new DragEventHandler(this.DragDrop);
    }

    /// <summary>
    /// Current input tool, readable and replaceable from outside, for example by the tools
    /// themselves.
    /// </summary>
    [Browsable(false)]
    public ITool ActiveTool { get => FActiveTool; [param: In] set => FActiveTool = value; }

    [Browsable(false)]
    public TMainform MainForm { get => FMainForm; }

    [Browsable(false)]
    public TCommandManager CommandManager { get => FCommandManager; }

    /// <summary>
    /// Forwards a press to the active tool. With snap-to-grid on, the point is converted to surface
    /// coordinates, moved to the nearest grid point and converted back, so the tool only sees
    /// snapped client coordinates. Any press marks the document dirty. An active form is assumed
    /// whenever a tool exists.
    /// </summary>
    public void MouseDown(object sender, MouseEventArgs e) {
        if (FActiveTool != null) {
            TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
            if (dw.GuideGrid.SnapToGrid){
                Point pt = dw.SurfaceToClient(dw.GuideGrid.NearestGridPoint(dw.ClientToSurface(e.X, e.Y)));
                e = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
            }
            FActiveTool.MouseDown(e);
            MainForm.ActiveDrawingForm.IsDirty = true;
        }
    }

    /// <summary>
    /// Same snapping and dirty marking as MouseDown, so a drag starts and ends on grid points.
    /// </summary>
    public void MouseUp(object sender, MouseEventArgs e) {
        if (FActiveTool != null) {
            TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
            if (dw.GuideGrid.SnapToGrid){
                Point pt = dw.SurfaceToClient(dw.GuideGrid.NearestGridPoint(dw.ClientToSurface(e.X, e.Y)));
                e = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
            }
            FActiveTool.MouseUp(e);
            MainForm.ActiveDrawingForm.IsDirty = true;
        }
    }

    /// <summary>
    /// Forwards movement to the tool and shows the pointer position in the status bar. With
    /// snapping on, the selection tool receives snapped points only while the left button is held,
    /// so hovering uses the raw position. Other tools always get snapped points. The status bar
    /// uses the position from before snapping.
    /// </summary>
    public void MouseMove(object sender, MouseEventArgs e) {
        TDrawingWorkSpace dw;
        Point pt;
        PointF loc = MainForm.ActiveDrawingForm.DrawingWorkSpace.ClientToSurface(e.X, e.Y);
        if (FActiveTool != null) {
            dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
            if (dw.GuideGrid.SnapToGrid){
                if (FActiveTool is TSelectionTool) {
                    if (e.Button == MouseButtons.Left)
                    {
                        pt = dw.SurfaceToClient(dw.GuideGrid.NearestGridPoint(dw.ClientToSurface(e.X, e.Y)));
                        e = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
                    }
                }
                else
                {
                    pt = dw.SurfaceToClient(dw.GuideGrid.NearestGridPoint(dw.ClientToSurface(e.X, e.Y)));
                    e = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
                }
            }            
            FActiveTool.MouseMove(e);
        }
        // Millimetre documents show centimetres. A surface X of 125 is divided by 10 and shown as
        // "X = 12.50cm". Other units are converted to inches.
        if (MainForm.ActiveDrawingForm.DrawingWorkSpace.GuideGrid.LengthUnits == TLengthUnits.luMilliMeters)
            MainForm.sbpMousePos.Text = String.Format("X = {0:0.00}cm, Y = {1:0.00}cm", loc.X / 10d, loc.Y / 10d);
        else
            MainForm.sbpMousePos.Text = String.Format("X = {0:0.00}in, Y = {1:0.00}in", TCoordinateConverter.MM_To_Inch(loc.X), TCoordinateConverter.MM_To_Inch(loc.Y));
    }

    public void MouseWheel(object sender, MouseEventArgs e) {
        if (FActiveTool != null)
            FActiveTool.MouseWheel(e);

    }

    /// <summary>
    /// Shows a drop as allowed when the data has an image or text format. File drops are shown as
    /// allowed when the first file suits the target: .ipm or .svg on the main form, image
    /// extensions on a workspace. The formats are joined with "~" and searched as one string, so a
    /// match is a substring test.
    /// </summary>
    public void DragEnter(object sender, DragEventArgs e) {
        String formats = String.Join("~", e.Data.GetFormats(true));
        if (!String.IsNullOrEmpty(formats)) {
            if (formats.IndexOf(DataFormats.Bitmap) > -1 || formats.IndexOf(DataFormats.EnhancedMetafile) > -1 || formats.IndexOf(DataFormats.MetafilePict) > -1 || formats.IndexOf(DataFormats.Tiff) > -1 || formats.IndexOf(DataFormats.Text) > -1) {
                e.Effect = ((DragDropEffects.Copy | DragDropEffects.Move) | DragDropEffects.Link);
            }
            if (formats.IndexOf(DataFormats.FileDrop) > -1) {
                String strfn = (e.Data.GetData(DataFormats.FileDrop) as string[])[0].ToLower();
                String fnext = Path.GetExtension(strfn);
                if (sender is TMainform) {
                    if (".ipm .svg".IndexOf(fnext) > -1)
                        e.Effect = ((DragDropEffects.Copy | DragDropEffects.Move) | DragDropEffects.Link);
                }
                else if (sender is TDrawingWorkSpace) {
                    if (".bmp .gif .jpg .jpeg .png .tif .tiff .emf .wmf".IndexOf(fnext) > -1)
                        e.Effect = ((DragDropEffects.Copy | DragDropEffects.Move) | DragDropEffects.Link);
                }
            }
        }
    }

    public void DragDrop(object sender, DragEventArgs e) {
        // AllowedEffect reflects what the drag source offers. Drops are handled only when it
        // offers copy, move and link together.
        if (e.AllowedEffect == ((DragDropEffects.Copy | DragDropEffects.Move) | DragDropEffects.Link)) {
            IDataObject data = e.Data;
            if (MainForm.ActiveDrawingForm != null) {
                TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
                // DragEventArgs gives screen coordinates, so the point is converted to workspace
                // client coordinates and then to surface units for newShapeLocation.
                newShapeLocation = dw.ClientToSurface(dw.PointToClient(new Point(e.X, e.Y)));
            }
            // The sender decides the branch: a workspace pastes into the document, while the main
            // form only opens .ipm or .svg files.
            PasteFromIDataObject(data, sender is TDrawingWorkSpace);
            if (MainForm.ActiveDrawingForm != null) MainForm.ActiveDrawingForm.Refresh();
        }
    }

    /// <summary>
    /// Key events reach the tool only when it implements IKeyInput. Other tools ignore the
    /// keyboard.
    /// </summary>
    public void KeyDown(object sender, KeyEventArgs e) {
        if (FActiveTool != null) {
            IKeyInput ki = FActiveTool as IKeyInput;
            if (ki != null)
                ki.KeyDown(e);
        }
    }

    public void KeyUp(object sender, KeyEventArgs e) {
        if (FActiveTool != null) {
            IKeyInput ki = FActiveTool as IKeyInput;
            if (ki != null)
                ki.KeyUp(e);
        }
    }

    public void KeyPress(object sender, KeyPressEventArgs e) {
        if (FActiveTool != null) {
            IKeyInput ki = FActiveTool as IKeyInput;
            if (ki != null)
                ki.KeyPress(e);
        }
    }

    /// <summary>
    /// Runs in two phases. First the sender is compared by identity with known menu items; some of
    /// these need an active form. Then, when e.Button is set, the button's ImageIndex picks the
    /// action in the switch. Errors are shown to the user. Afterwards the active document is marked
    /// dirty unless the index is 37-40, and the status bar shape count is refreshed.
    /// </summary>
    public void ProcessUserInput(object sender, ToolBarButtonClickEventArgs e) {
        int btnIndex = default;
        MenuItem mnu = sender as MenuItem;
        try 
        {
            if (Object.Equals(mnu, MainForm.miAbout)) {
                TAboutForm aboutDlg = new TAboutForm();
                aboutDlg.ShowDialog(MainForm);
                aboutDlg.Dispose();
            }
            if (Object.Equals(mnu, MainForm.miExit)) {
                MainForm.Close();
            }
            if (MainForm.ActiveDrawingForm != null) {
                TMainform mf = MainForm;
                if (Object.Equals(mnu, mf.miPageSetup)) {
                    mf.documentSettingsFrm.ShowDialog(mf.ActiveDrawingForm);
                    // Re-syncs the toolbar toggles and status bar with the changed page settings.
                    // It also clears the undo history.
                    DrawingFormChanged(sender, null);
                    mf.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                }
                else
                    if (Object.Equals(mnu, mf.miCopyDoc)) {
                    CopyDoc();
                }
                else
                        if (Object.Equals(mnu, mf.miSelectAll)) {
                    foreach (TShape shape in mf.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.Shapes) {
                        shape.IsSelected = true;
                    }
                    mf.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                }
                else
                            if (Object.Equals(mnu, mf.miClose) || Object.Equals(mnu, mf.miWinClose)) {
                    mf.ActiveDrawingForm.Close();
                }
                else
                                if (Object.Equals(mnu, mf.miCloseAll)) {
                    // MdiChildren returns an array, so closing forms during the loop does not
                    // disturb the iteration.
                    Form[] childForms = mf.MdiChildren;
                    foreach (Form childForm in childForms) childForm.Close();
                }
                else
                                    if (Object.Equals(mnu, mf.miPrintPreview)) {
                    mf.documentSettingsFrm.DrawingForm = mf.ActiveDrawingForm;
                    mf.documentSettingsFrm.PrintPreview();
                }
                else
                                        if (Object.Equals(mnu, mf.miSaveAs)) {
                    SaveDrawingForm(MainForm.ActiveDrawingForm, true, true);
                }
                else
                                            if (Object.Equals(mnu, mf.miCMProperties)) {
                    mf.tbManager.ShowControl(mf.settingsFrm, true);
                    mf.settingsFrm.Select();
                    // Index 0 exists because ContextMenu_PopUp enables this item only when at
                    // least one shape is selected.
                    if (mf.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.SelectedShapes[0] is TTextBox) {
                        mf.textBoxSettingFrm.Visible = true;
                    }
                }
                else
                                                if (Object.Equals(mnu, mf.miSaveSelection)) {
                    SaveSelection();
                }
                else
                                                    if (Object.Equals(mnu, mf.miCMEditLink)) {
                    // The cast holds because ContextMenu_PopUp shows this item only when exactly
                    // one linked TImage is selected.
                    TImage lnkImg = (TImage)mf.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.SelectedShapes[0];
                    String src = lnkImg.Src;
                    // The dialog may change src through the ref parameter, and the result is
                    // written back to the image.
                    MainForm.ShowEditLink(ref src);
                    lnkImg.Src = src;
                    mf.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                }
            }
            ToolBar tlb = (sender as ToolBar);
            if (e.Button != null) {
                btnIndex = e.Button.ImageIndex;
                // Settings-toolbar buttons leave the other toolbars' pushed state alone. Every
                // other button unselects the rest.
                if (!Object.Equals(tlb, MainForm.tlbSettings)) {
                    FMainForm.UnSelectToolButtons(tlb, btnIndex);
                }
                // Each button click drops back to the selection tool. The cases that start another
                // tool overwrite it below, and the empty cases keep it.
                FActiveTool = new TSelectionTool(this);
                // The switch keys on the button's ImageIndex, so the icon order in the toolbar
                // image list decides which action a button runs.
                switch (btnIndex) {
                    case 0:
                        break;
                    case 1:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atLeft);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 2:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atBottom);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 3:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atCenterHorizontal);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 4:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atCenterVertical);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 5:
                        break;
                    case 6:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atRight);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 7:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atTop);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 8:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TFrontZOrderCommand(surf.SelectedShapes, surf.Shapes);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 9:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atSpaceHorizontal);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 10:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TAlignShapesCommand(cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TAlign.atSpaceVertical);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 11:
                        break;
                    case 12:
                    case 13:
                        break;
                    case 14:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            ICommand command = new TGroupShapesCommand(null, cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TGroupAction.UnGroupSelection);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 15:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = FMainForm.ActiveDrawingForm;
                            // The button's Pushed state after the click decides whether the grid
                            // is shown.
                            cf.DrawingWorkSpace.GuideGrid.Visible = e.Button.Pushed;
                            cf.DrawingWorkSpace.Invalidate();
                            
                        }
                        break;
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                        break;
                    case 20:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TBackwardZOrderCommand(surf.SelectedShapes, surf.Shapes);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 21:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;                            
                            ICommand command = new TForwardZOrderCommand(surf.SelectedShapes, surf.Shapes);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 22:
                    case 23:
                        break;
                    case 24:
                        if (MainForm.ActiveDrawingForm != null) {
                            MainForm.ActiveDrawingForm.RulersVisible = e.Button.Pushed;
                        }
                        break;
                    case 25:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TBackZOrderCommand(surf.SelectedShapes, surf.Shapes);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 26:
                        if (MainForm.ActiveDrawingForm != null) {
                            TGrid grid = MainForm.ActiveDrawingForm.DrawingWorkSpace.GuideGrid;
                            grid.SnapToGrid = !grid.SnapToGrid;
                        }
                        break;
                    case 27:
                        TDrawingForm cf1 = MainForm.ActiveDrawingForm;
                        if (MainForm.ActiveDrawingForm != null) {
                            // The zoom step is 0.1, so a scale of 1.0 becomes 1.1. It is computed
                            // as double and cast back to float.
                            double x = cf1.DrawingWorkSpace.SurfaceScale + 0.1;
                            cf1.DrawingWorkSpace.SurfaceScale = (float)x;
                            cf1.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 28:
                        TDrawingForm cf2 = MainForm.ActiveDrawingForm;
                        if (MainForm.ActiveDrawingForm != null) {
                            double x = cf2.DrawingWorkSpace.SurfaceScale - 0.1;
                            cf2.DrawingWorkSpace.SurfaceScale = (float)x;
                            cf2.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 29:
                        // The zoom tool is started only when the toggle is pushed. Releasing the
                        // button leaves the selection tool set above.
                        if (e.Button.Pushed) {
                            FActiveTool = new TSelectionZoomTool(this);
                        }
                        break;
                    case 30:
                        if (MainForm.ActiveDrawingForm != null) {
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.ZoomFitWindow();
                        }
                        // After fitting the view, the selection tool is restored through a nested
                        // ProcessUserInput call.
                        SelectSelectionTool();
                        break;
                    case 31:
                        FActiveTool = new TLineTool(this);
                        break;
                    case 32:
                        if (MainForm.ActiveDrawingForm != null) {
                            InsertImage(false);
                            FMainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 33:
                        FActiveTool = new TRectangleTool(this);
                        break;
                    case 34:
                        FActiveTool = new TSquareTool(this);
                        break;
                    case 35:
                        FActiveTool = new TCircleTool(this);
                        break;
                    case 36:
                        FActiveTool = new TEllipseTool(this);
                        break;
                    case 37:
                        CreateNewDocument();
                        break;
                    case 38:
                        OpenFromFile();
                        break;
                    case 39:
                        if (MainForm.ActiveDrawingForm != null) {
                            // A save dialog appears only when the form has no filename yet.
                            SaveDrawingForm(MainForm.ActiveDrawingForm, String.IsNullOrEmpty(MainForm.ActiveDrawingForm.Filename), false);
                        }
                        break;
                    case 40:
                        // Saves every MDI child in turn. SaveDrawingForm sets FImageForm to each
                        // one, so exports render that child and not the active form.
                        Form[] mdiChildren = MainForm.MdiChildren;
                        int mdiChLength;
                        if (mdiChildren == null) {
                            mdiChLength = 0;
                        }
                        else {
                            mdiChLength = mdiChildren.Length;
                        }
                        for (int i = 0; i < mdiChLength; i++) {
                            SaveDrawingForm((MainForm.MdiChildren[i]) as TDrawingForm, String.IsNullOrEmpty((MainForm.MdiChildren[i] as TDrawingForm).Filename), false);
                        }
                        break;
                    case 41:
                        if (MainForm.ActiveDrawingForm != null) {
                            InsertImage(true);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 42:
                        break;
                    case 43:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
                            // Cut: the selection is copied first, then removed through an undoable
                            // delete command.
                            CopyShapesToClipboard();
                            ICommand command = new TDeleteShapesCommand(dw.DrawingSurface.SelectedShapes, dw.DrawingSurface);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 44:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
                            ICommand command = new TDeleteShapesCommand(dw.DrawingSurface.SelectedShapes, dw.DrawingSurface);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 45:
                    case 46:
                        break;
                    case 47:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TRotateFlipCommand(surf.SelectedShapes, RotateFlipType.RotateNoneFlipX);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 48:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TRotateFlipCommand(surf.SelectedShapes, RotateFlipType.Rotate180FlipX);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 49:
                    case 50:
                        break;
                    case 51:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingForm cf = MainForm.ActiveDrawingForm;
                            // Grouping needs at least two selected shapes. Afterwards only the new
                            // group is selected.
                            if (cf.DrawingWorkSpace.DrawingSurface.SelectedShapes.Count > 1) {
                                TGroup group = new TGroup();
                                ICommand command = new TGroupShapesCommand(group, cf.DrawingWorkSpace.DrawingSurface.SelectedShapes, TGroupAction.GroupSelection);
                                CommandManager.ExecuteCommand(command);
                                ClearSelectedShapes();
                                group.IsSelected = true;
                                MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                            }
                        }
                        break;
                    case 52:
                    case 53:
                        break;
                    case 54:
                        PasteFromClipboard();
                        if (MainForm.ActiveDrawingForm != null) {
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 55:
                        break;
                    case 56:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TRotateFlipCommand(surf.SelectedShapes, RotateFlipType.Rotate270FlipNone);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 57:
                        if (MainForm.ActiveDrawingForm != null) {
                            TDrawingSurface surf = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface;
                            ICommand command = new TRotateFlipCommand(surf.SelectedShapes, RotateFlipType.Rotate90FlipNone);
                            CommandManager.ExecuteCommand(command);
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 58:
                        FActiveTool = new TTextBoxTool(this);
                        break;
                    case 59:
                        if (MainForm.ActiveDrawingForm != null) {
                            CommandManager.Undo();
                            // An empty name for the next undo command means the history is used
                            // up, so the Undo button is disabled.
                            if (String.IsNullOrEmpty(CommandManager.NextUndoCommandName())) {
                                MainForm.tbbUndo.Enabled = false;
                            }
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 60:
                        if (MainForm.ActiveDrawingForm != null) {
                            CopyShapesToClipboard();
                        }
                        break;
                    case 61:
                        MainForm.documentSettingsFrm.Print();
                        break;
                    case 62:
                        if (MainForm.ActiveDrawingForm != null) {
                            RefreshLinkedImages();
                            MainForm.ActiveDrawingForm.DrawingWorkSpace.Invalidate();
                        }
                        break;
                    case 63:
                        FActiveTool = new TTriangleTool(this);
                        break;
                    default:
                        break;
                }
            }
        }
        catch (Exception E) {
            MainForm.ShowError(E.Message);
        }
        if (MainForm.ActiveDrawingForm != null) {
            // Indexes 37 to 40 are new, open, save and save all, which do not edit the document.
            // So saving (39) leaves IsDirty alone, while deleting (44) sets it. Menu-only clicks
            // keep btnIndex at 0 and also mark the document dirty.
            if (btnIndex < 37 || btnIndex > 40) {
                MainForm.ActiveDrawingForm.IsDirty = true;
            }
            MainForm.sbpShapeCount.Text = "Shape Count : " + MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.Shapes.GetAllShapes().Count;
        }
        else {
            MainForm.sbpShapeCount.Text = "";
        }
    }

    /// <summary>
    /// Syncs the grid, snap and ruler toggles, scale, document settings and status bar with the
    /// newly active form. It clears the command history, so undo is lost when another document is
    /// activated.
    /// </summary>
    public void DrawingFormChanged(object sender, EventArgs e) {
        if (MainForm.ActiveDrawingForm != null) {
            TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
            MainForm.tbbGrid.Pushed = dw.GuideGrid.Visible;
            MainForm.tbbSnapToGrid.Pushed = dw.GuideGrid.SnapToGrid;
            MainForm.tbbRuler.Pushed = MainForm.ActiveDrawingForm.RulersVisible;
            MainForm.ScaledChanged(null, null);
            MainForm.documentSettingsFrm.DrawingForm = MainForm.ActiveDrawingForm;
            MainForm.sbpFileName.Text = MainForm.ActiveDrawingForm.Filename;
            MainForm.sbpFileName.ToolTipText = MainForm.ActiveDrawingForm.Filename;
            MainForm.sbpDocSize.Text = "Paper Size : " + MainForm.documentSettingsFrm.GetPaperSize();
            CommandManager.Clear();
            MainForm.tbbUndo.Enabled = false;
        }
    }

    /// <summary>
    /// Deselects all shapes on the active surface when there is one. It also detaches both settings
    /// forms from any shape, even without an active form.
    /// </summary>
    public void ClearSelectedShapes() {
        if (MainForm.ActiveDrawingForm != null)
            MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.ClearSelectedShapes();
        MainForm.textBoxSettingFrm.TextBox = null;
        MainForm.settingsFrm.Shape = null;
    }

    /// <summary>
    /// Simulates a click on the select button in the tools toolbar, so the same path that resets
    /// tools and toolbar state runs. The button is then pushed explicitly.
    /// </summary>
    public void SelectSelectionTool() {
        ProcessUserInput(MainForm.tlbTools, new ToolBarButtonClickEventArgs(MainForm.tbbSelect));
        MainForm.tbbSelect.Pushed = true;
    }

    /// <summary>
    /// Repaints each selected shape with a margin of 20 pixels on every side. For a shape mapping
    /// to client corners (100, 50) and (160, 90), the top-left becomes (80, 30) and the size
    /// becomes 160-80+20 by 90-30+20, that is 100 x 80, which covers 80-180 by 30-110.
    /// </summary>
    public void ShapeChanged_Handler(object sender, EventArgs e) {
        if (MainForm.ActiveDrawingForm != null) {
            TShapeCollection selShapes = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.SelectedShapes;
            foreach (TShape shape in selShapes) {
                TDrawingWorkSpace dw = MainForm.ActiveDrawingForm.DrawingWorkSpace;
                RectangleF shapeBnds = shape.Bounds;
                Point tl = dw.SurfaceToClient(shapeBnds.Location);
                tl.X = tl.X - 20;
                tl.Y = tl.Y - 20;
                Point br = dw.SurfaceToClient(new PointF(shapeBnds.Right, shapeBnds.Bottom));
                br.X = br.X - tl.X + 20;
                br.Y = br.Y - tl.Y + 20;
                Rectangle updateRect = new Rectangle(tl, (Size)br);
                dw.Invalidate(updateRect);
            }
        }
    }

    /// <summary>
    /// Updates the context menu as it opens. Copy, cut, delete and properties need a selection.
    /// Paste needs any clipboard format. Edit Link shows only for a single selected linked image.
    /// An active drawing form is assumed.
    /// </summary>
    public void ContextMenu_PopUp(object sender, EventArgs e) {
        bool shapesSelected;
        TShapeCollection selShapes = MainForm.ActiveDrawingForm.DrawingWorkSpace.DrawingSurface.SelectedShapes;
        shapesSelected = selShapes.Count > 0;
        MainForm.miCMCopy.Enabled = shapesSelected;
        MainForm.miCMCut.Enabled = shapesSelected;
        MainForm.miCMDelete.Enabled = shapesSelected;
        MainForm.miCMProperties.Enabled = shapesSelected;
        string[] clipFormats = Clipboard.GetDataObject().GetFormats(true);
        MainForm.miCMPaste.Enabled = (clipFormats != null ? clipFormats.Length : 0) > 0;
        MainForm.miCMEditLink.Visible = selShapes.Count == 1 && selShapes[0] is TImage && ((TImage)selShapes[0]).LinkImage;
    }

    /// <summary>
    /// Asks for a file and passes the result on. A cancelled dialog gives an empty name, which the
    /// overload ignores apart from re-syncing the UI.
    /// </summary>
    public void OpenFromFile() {
        String fileName = null;
        fileName = MainForm.GetOpenFileName();
        OpenFromFile(fileName);
    }

    /// <summary>
    /// Loads a document into a new form. A loaded workspace replaces the new form's workspace
    /// entirely, while a loaded surface goes into the new form's existing workspace. Filename is
    /// assigned before ResolveRelativePaths, in the same order SaveDrawingForm uses. A null load
    /// result is reported to the user.
    /// </summary>
    public void OpenFromFile(String sFilename) {
        if (!String.IsNullOrEmpty(sFilename)) {
            Object loadedObj = TDataReaderWriter.Load(sFilename);
            if (loadedObj == null) MainForm.ShowError("Unable to load document");
            else {
            if (loadedObj is TDrawingWorkSpace) {
                TDrawingForm newForm = MainForm.NewDocument(false);
                newForm.DrawingWorkSpace = (loadedObj as TDrawingWorkSpace);
                newForm.Filename = sFilename;
                newForm.ResolveRelativePaths();
                AddHandlers();
            }
            if (loadedObj is TDrawingSurface) {
                TDrawingForm newForm = MainForm.NewDocument(false);
                newForm.DrawingWorkSpace.DrawingSurface = (loadedObj as TDrawingSurface);
                newForm.Filename = sFilename;
                newForm.ResolveRelativePaths();
                AddHandlers();
            }
            }
        }
        // Runs even when nothing was opened. It re-syncs the toolbar and status bar with the
        // active form and clears its undo history.
        DrawingFormChanged(null, null);
    }

    /// <summary>
    /// Fills the text box settings form's bindings tree from an XML file, using each element's
    /// "name" attribute. Elements at depth 1 become root nodes. Deeper elements become children of
    /// the previous node, same-depth elements become siblings, and a step back up goes to the
    /// grandparent. For depths 1, 2, 3, 2 with names A, B, C, D, D is added under A. A "{NONE}"
    /// root is appended last. A missing file changes nothing.
    /// </summary>
    public void SetupBindings(String xmlFilename) {
        XmlNodeReader reader;
        int oldDepth;
        TreeNode a = default;
        TreeView tv;
        if (System.IO.File.Exists(xmlFilename)) {
            TTextBoxSettingsForm frm = MainForm.textBoxSettingFrm;
            frm.Height = 360;
            tv = frm.cbBindings.TheTreeView;
            oldDepth = 1;
            XmlDocument bnds = new XmlDocument();
            bnds.Load(xmlFilename);
            reader = new XmlNodeReader(bnds);
            // MoveToContent places the reader on the root element, and Read then moves past it, so
            // the root itself never becomes a node.
            reader.MoveToContent();
            while (reader.Read()) {
                if (reader.NodeType == XmlNodeType.Element) {
                    if (reader.Depth == 1)
                        a = tv.Nodes.Add(reader.GetAttribute("name"));
                    else
                        if (reader.Depth > oldDepth)
                            a = a.Nodes.Add(reader.GetAttribute("name"));
                    else
                            if (reader.Depth < oldDepth) {
                        // From a depth-3 node, Parent.Parent is the depth-1 node, so the new
                        // depth-2 element becomes its child.
                        a = a.Parent.Parent;
                        a = a.Nodes.Add(reader.GetAttribute("name"));
                    }
                    else
                                if (reader.Depth == oldDepth) {
                        a = a.Parent.Nodes.Add(reader.GetAttribute("name"));
                    }
                    oldDepth = reader.Depth;
                }
            }
            tv.Nodes.Add("{NONE}");
        }
    }

    /// <summary>
    /// NewDocument returns the created form, so it is wired directly rather than through
    /// ActiveDrawingForm.
    /// </summary>
    public void CreateNewDocument() {
        AddHandlers(MainForm.NewDocument());
    }
}
