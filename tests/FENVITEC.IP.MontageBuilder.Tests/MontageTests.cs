/*
 * UI tests of the MontageBuilder, driven through the Editor helper, which clicks toolbar buttons,
 * simulates mouse drags in page millimetres and answers modal dialogs in queue order. The tests
 * lay out shapes with the drawing tools and check their bounds. They save and reopen the montage
 * as .ipm and as SVG, including from a moved folder, and undo drags and group operations step by
 * step. They also drop text on the page and bind a text box through a tree loaded from a bindings
 * file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.MontageBuilder.UI;
using FENVITEC.IP.MontageModel;
using Xunit;

namespace FENVITEC.IP.MontageBuilder.Tests
{
    public class MontageTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own main window and
        /// temporary root, and Dispose tears both down.
        /// </summary>
        readonly Editor editor = new Editor();

        public void Dispose()
        {
            editor.Dispose();
        }

        /// <summary>
        /// Points are page positions in millimetres, as Editor.Drag and Draw expect.
        /// </summary>
        static PointF P(float x, float y)
        {
            return new PointF(x, y);
        }

        /// <summary>A rectangle, a text box and two pictures: one kept in the document, one linked to its file.</summary>
        void LayOutMontage()
        {
            editor.NewDocument("ISO A4");
            editor.Draw(editor.Form.tbbRectangle, P(10, 20), P(60, 50));
            // The settings form's shape is the rectangle just drawn, as SameMontage's check of
            // shape 0's fill colour requires.
            editor.Form.settingsFrm.Shape.FillColor = Color.Blue;
            editor.Draw(editor.Form.tbbText, P(10, 60), P(90, 80));
            editor.Form.textBoxSettingFrm.TextBox.Text = "Well A-1";
            // A dropped file becomes shape 2, a picture kept in the document. Its source red.png
            // lies in the root, outside "doc".
            editor.Drop(new DataObject(DataFormats.FileDrop, new[] { editor.Picture("red.png", 40, 20, Color.Red) }), editor.Workspace);
            editor.Shapes[2].Location = P(100, 20);
            // The answer is queued before the click because the link button opens a file dialog,
            // which Editor's timer fills in. The picture lies under doc/pictures, so it moves
            // along with a document saved in "doc".
            editor.Answer(Editor.FileName(editor.Picture(Path.Combine("doc", "pictures", "green.png"), 40, 20, Color.Lime)));
            editor.Click(editor.Form.tbbLinkImage);
            editor.Shapes[3].Location = P(100, 60);
        }

        /// <summary>
        /// Compares shape types in order and bounds to within 0.5 mm, then checks the contents
        /// LayOutMontage set: the blue fill, the text, the red kept picture, and the linked lime
        /// picture.
        /// </summary>
        static void SameMontage(TShapeCollection expected, TShapeCollection actual)
        {
            Assert.Equal(expected.Select(s => s.GetType()), actual.Select(s => s.GetType()));
            for (int i = 0; i < expected.Count; i++)
                Editor.Near(expected[i].Bounds, actual[i].Bounds);
            Assert.Equal(Color.Blue.ToArgb(), actual[0].FillColor.ToArgb());
            Assert.Equal("Well A-1", ((TTextBox)actual[1]).Text);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)((TImage)actual[2]).Img).GetPixel(1, 1).ToArgb());
            Assert.True(((TImage)actual[3]).LinkImage);
            Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)((TImage)actual[3]).Img).GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void ToolsLayOutLinesShapesTextAndPictures()
        {
            editor.NewDocument("ISO A4");
            Assert.Equal("Paper Size : ISO A4 (210 x 297 mm)", editor.Form.sbpDocSize.Text);
            editor.Draw(editor.Form.tbbLine, P(10, 10), P(100, 10));
            editor.Draw(editor.Form.tbbRectangle, P(10, 20), P(60, 50));
            // The square and the circle take the drag's horizontal extent as their side. From
            // 70..90 and from 100..120 this gives 20 mm, whatever the vertical extent.
            editor.Draw(editor.Form.tbbSquare, P(70, 20), P(90, 60));
            editor.Draw(editor.Form.tbbCircle, P(100, 20), P(120, 30));
            editor.Draw(editor.Form.tbbElipse, P(130, 20), P(170, 40));
            editor.Draw(editor.Form.tbbTriangle, P(10, 70), P(50, 100));
            editor.Draw(editor.Form.tbbText, P(60, 70), P(120, 90));
            editor.Form.textBoxSettingFrm.TextBox.Text = "Well A-1";
            editor.Answer(Editor.FileName(editor.Picture("red.png", 40, 20, Color.Red)));
            editor.Click(editor.Form.tbbImage);

            TShapeCollection shapes = editor.Shapes;
            Assert.Equal(new[] { typeof(TLine), typeof(TRectangle), typeof(TRectangle), typeof(TEllipse), typeof(TEllipse), typeof(TTriangle), typeof(TTextBox), typeof(TImage) },
                shapes.Select(s => s.GetType()));
            Editor.Near(new RectangleF(10, 10, 90, 0), shapes[0].Bounds);
            Editor.Near(new RectangleF(10, 20, 50, 30), shapes[1].Bounds);
            Editor.Near(new RectangleF(70, 20, 20, 20), shapes[2].Bounds);
            Editor.Near(new RectangleF(100, 20, 20, 20), shapes[3].Bounds);
            Editor.Near(new RectangleF(130, 20, 40, 20), shapes[4].Bounds);
            Editor.Near(new RectangleF(10, 70, 40, 30), shapes[5].Bounds);
            Editor.Near(new RectangleF(60, 70, 60, 20), shapes[6].Bounds);
            // Picture sizes convert at 96 pixels per inch: 40 px is 40 × 25.4 / 96 ≈ 10.58 mm and
            // 20 px is about 5.29 mm. The location is taken as found.
            Editor.Near(new RectangleF(shapes[7].Location, new SizeF(40 * 25.4f / 96, 20 * 25.4f / 96)), shapes[7].Bounds);
            Assert.Equal("Well A-1", ((TTextBox)shapes[6]).Text);
            Assert.True(shapes[7].IsSelected);
            Assert.Equal("Shape Count : 8", editor.Form.sbpShapeCount.Text);
            // ColorAt renders the work space, so a point 2 mm inside the picture's corner must
            // show red.
            Assert.Equal(Color.Red.ToArgb(), editor.ColorAt(new PointF(shapes[7].Location.X + 2, shapes[7].Location.Y + 2)).ToArgb());
        }

        [Fact]
        public void MontageIsSavedAndOpenedWithItsPicturesFromAnotherFolder()
        {
            LayOutMontage();
            string file = Path.Combine(editor.Root, "doc", "montage.ipm");
            // The file name is set on the form directly, and the clean state after the save shows
            // that the file was written.
            editor.Form.ActiveDrawingForm.Filename = file;
            editor.Click(editor.Form.tbbSave);
            Assert.False(editor.Form.ActiveDrawingForm.IsDirty);
            // These are the first document's shapes. That document stays open, so the opened copy
            // below is a second MDI child.
            TShapeCollection saved = editor.Shapes;

            // The document and its linked pictures move together; the picture kept in the document goes away.
            string moved = Path.Combine(editor.Root, "moved");
            // Moving "doc" and deleting red.png requires the kept picture to come from the saved
            // file, and the linked picture to be found relative to the document's new folder.
            Directory.Move(Path.Combine(editor.Root, "doc"), moved);
            File.Delete(Path.Combine(editor.Root, "red.png"));
            editor.Controller.OpenFromFile(Path.Combine(moved, "montage.ipm"));

            Assert.Equal(2, editor.Form.MdiChildren.Length);
            // The window title is the file name without its extension.
            Assert.Equal("montage", editor.Form.ActiveDrawingForm.Text);
            Assert.Equal(new RectangleF(0, 0, 210, 297), editor.Workspace.DrawingSurface.Bounds);
            SameMontage(saved, editor.Shapes);
            Assert.Equal(Path.Combine(moved, "pictures", "green.png"), ((TImage)editor.Shapes[3]).Src);
        }

        [Fact]
        public void MontageIsExportedAsSvgAndOpenedFromIt()
        {
            LayOutMontage();
            string file = Path.Combine(editor.Root, "doc", "montage.svg");
            editor.Form.ActiveDrawingForm.Filename = file;
            editor.Click(editor.Form.tbbSave);
            string svg = File.ReadAllText(file);
            Assert.StartsWith("<svg xmlns=\"http://www.w3.org/2000/svg\"", svg);
            Assert.Contains("width=\"210mm\" height=\"297mm\" viewBox=\"0 0 210 297\"", svg);
            // The link is written relative to the SVG's folder, not as an absolute path.
            Assert.Contains("xlink:href=\"pictures/green.png\"", svg);

            editor.Controller.OpenFromFile(file);
            Assert.Equal(new RectangleF(0, 0, 210, 297), editor.Workspace.DrawingSurface.Bounds);
            // The first MDI child is still the original document, which is compared with the one
            // opened from the SVG.
            SameMontage(editor.Form.MdiChildren.OfType<TDrawingForm>().First().DrawingWorkSpace.DrawingSurface.Shapes, editor.Shapes);
        }

        [Fact]
        public void SaveAllWritesEachDocumentWithItsOwnPicturePaths()
        {
            LayOutMontage();
            TDrawingForm montage = editor.Form.ActiveDrawingForm;
            string file = Path.Combine(editor.Root, "doc", "montage.svg");
            montage.Filename = file;
            // The second document will be saved at the root. A link written relative to that
            // folder would read "doc/pictures/green.png".
            editor.NewDocument("ISO A4").Filename = Path.Combine(editor.Root, "other.ipm");
            // The montage is marked clean, yet the assertion still expects its SVG, with the link
            // relative to "doc".
            montage.IsDirty = false;

            editor.Click(editor.Form.tbbSaveAll);
            Assert.Contains("xlink:href=\"pictures/green.png\"", File.ReadAllText(file));
        }

        [Fact]
        public void AChangedDocumentStaysOpenWhenItsSaveIsCancelled()
        {
            TDrawingForm document = editor.NewDocument("ISO A4");
            editor.Draw(editor.Form.tbbRectangle, P(10, 20), P(60, 50));
            Assert.True(document.IsDirty);

            // Yes to saving the changes, then the file dialog is closed without a name.
            editor.Answer(dialog => Editor.Press(dialog, "Yes"));
            // Yes is queued for the save prompt. The save-as dialog that follows has no answer
            // left, so the timer closes it.
            document.Close();
            Editor.Pump();
            Assert.False(document.IsDisposed);
            Assert.Contains(document, editor.Form.MdiChildren);
            Assert.True(document.IsDirty);
        }

        [Fact]
        public void DraggingMovesAShapeOrItsCornerAndUndoTakesEachBack()
        {
            editor.NewDocument("ISO A4");
            editor.Draw(editor.Form.tbbRectangle, P(10, 20), P(60, 50));
            TShape rectangle = editor.Shapes[0];

            // Dragging from inside the shape moves the whole rectangle by (10, 15): (10, 20)
            // becomes (20, 35).
            editor.Drag(P(30, 30), P(40, 45));
            Editor.Near(new RectangleF(20, 35, 50, 30), rectangle.Bounds);
            // (70, 65) is the bottom-right corner after the move, so dragging it to (80, 85)
            // resizes the rectangle to 60 × 50.
            editor.Drag(P(70, 65), P(80, 85));
            Editor.Near(new RectangleF(20, 35, 60, 50), rectangle.Bounds);
            Assert.Equal("Undo Move Point", editor.Form.tbbUndo.ToolTipText);

            // With the aspect ratio locked the dragged corner keeps the shape's proportions.
            rectangle.AspectRatioLocked = true;
            editor.Drag(P(80, 85), P(110, 90));
            // The width leads: 60 becomes 90, a factor of 1.5, so the height becomes 50 × 1.5 =
            // 75.
            Editor.Near(new RectangleF(20, 35, 90, 75), rectangle.Bounds);

            // The two undos take back the locked resize and the corner move.
            editor.Click(editor.Form.tbbUndo);
            editor.Click(editor.Form.tbbUndo);
            Editor.Near(new RectangleF(20, 35, 50, 30), rectangle.Bounds);
            // The third undo takes back the move. The fourth removes the drawn rectangle, leaving
            // nothing to undo.
            editor.Click(editor.Form.tbbUndo);
            editor.Click(editor.Form.tbbUndo);
            Editor.Near(new RectangleF(10, 20, 50, 30), rectangle.Bounds);
            Assert.Empty(editor.Shapes);
            Assert.False(editor.Form.tbbUndo.Enabled);
        }

        [Fact]
        public void SelectedShapesAreGroupedTurnedCentredReorderedAndDeleted()
        {
            editor.NewDocument("ISO A4");
            editor.Draw(editor.Form.tbbRectangle, P(10, 10), P(30, 20));
            editor.Draw(editor.Form.tbbElipse, P(40, 10), P(50, 40));
            editor.Draw(editor.Form.tbbLine, P(10, 100), P(20, 100));
            // The shapes are in drawing order: the rectangle, the ellipse, then the line.
            TShape[] drawn = editor.Shapes.ToArray();

            // The group takes the place of the topmost shape it holds.
            drawn[0].IsSelected = true;
            drawn[1].IsSelected = true;
            drawn[2].IsSelected = false;
            editor.Click(editor.Form.tbbGroup);
            var group = (TGroup)editor.Shapes[0];
            Assert.Equal(new[] { group, drawn[2] }, editor.Shapes);
            Assert.Equal(drawn.Take(2), group.Shapes);
            Assert.Equal(new TShape[] { group }, editor.Workspace.DrawingSurface.SelectedShapes);

            // A right turn of the group swaps its width and height about its centre.
            editor.Click(editor.Form.tbbRotateRight);
            // The group spans (10, 10, 40, 30) with its centre at (30, 25), so swapping width and
            // height gives (15, 5, 30, 40). The rectangle's centre (20, 15) turns about that point
            // to (40, 15), so its bounds become (35, 5, 10, 20).
            Editor.Near(new RectangleF(15, 5, 30, 40), group.Bounds);
            Editor.Near(new RectangleF(35, 5, 10, 20), drawn[0].Bounds);
            editor.Click(editor.Form.tbbHCenterPage);
            // Centring on the 210 mm page puts x at (210 − 30) / 2 = 90.
            Editor.Near(new RectangleF(90, 5, 30, 40), group.Bounds);

            editor.Click(editor.Form.tbbBringToFront);
            // The end of the list is the front.
            Assert.Equal(new[] { drawn[2], group }, editor.Shapes);
            editor.Click(editor.Form.tbbUnGroup);
            Assert.Equal(new[] { drawn[2], drawn[0], drawn[1] }, editor.Shapes);
            drawn[0].IsSelected = true;
            editor.Click(editor.Form.tbbDelete);
            Assert.Equal(new[] { drawn[2], drawn[1] }, editor.Shapes);

            // Five undos reverse the delete, ungroup, bring to front, centre and turn, leaving the
            // group where it was with its original bounds.
            for (int i = 0; i < 5; i++)
                editor.Click(editor.Form.tbbUndo);
            Assert.Equal(new[] { group, drawn[2] }, editor.Shapes);
            Editor.Near(new RectangleF(10, 10, 40, 30), group.Bounds);
            // The sixth undo splits the group back into the three shapes in drawing order.
            editor.Click(editor.Form.tbbUndo);
            Assert.Equal(drawn, editor.Shapes);
        }

        [Fact]
        public void DroppedTextBecomesTheShapeItDescribesOrATextBoxSizedToIt()
        {
            editor.NewDocument("ISO A4");
            var ellipse = new TEllipse { StrokeColor = Color.Red };
            ellipse.SetRectangle(new RectangleF(10, 20, 30, 40));
            // Text holding a shape's SVG becomes that shape again, with its bounds and stroke.
            // Plain text becomes a text box.
            editor.Drop(new DataObject(DataFormats.Text, ellipse.GetSvg()), editor.Workspace);
            editor.Drop(new DataObject(DataFormats.Text, "Top of reservoir"), editor.Workspace);

            var shape = (TEllipse)editor.Shapes[0];
            Editor.Near(new RectangleF(10, 20, 30, 40), shape.Bounds);
            Assert.Equal(Color.Red.ToArgb(), shape.StrokeColor.ToArgb());
            var text = (TTextBox)editor.Shapes[1];
            Assert.Equal("Top of reservoir", text.Text);
            // 12 pt is 12 / 72 inch, about 4.23 mm, which is the least height the box must have.
            Assert.True(text.Bounds.Width > text.Bounds.Height && text.Bounds.Height > 12f / 72 * 25.4f, "The box fits a line of 12 pt text: " + text.Bounds);
        }

        [Fact]
        public void BindingsFileFillsTheTreeATextBoxIsBoundFrom()
        {
            string bindings = Path.Combine(editor.Root, "bindings.xml");
            File.WriteAllText(bindings, "<bindings><item name=\"Well\"><item name=\"Name\"/><item name=\"Depth\"><item name=\"Top\"/></item></item><item name=\"Date\"/></bindings>");
            editor.Controller.SetupBindings(bindings);
            TreeView tree = editor.Form.textBoxSettingFrm.cbBindings.TheTreeView;
            // Top-level items keep their file order, and "{NONE}" is added after them.
            Assert.Equal(new[] { "Well", "Date", "{NONE}" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Name", "Depth" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Top", tree.Nodes[0].Nodes[1].Nodes[0].Text);

            editor.NewDocument("ISO A4");
            editor.Draw(editor.Form.tbbText, P(10, 10), P(50, 20));
            tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
            // Selecting a node binds the text box to the dotted path of item names down to that
            // node.
            Assert.Equal("Well.Depth.Top", ((TTextBox)editor.Shapes[0]).Binding);
            tree.SelectedNode = tree.Nodes[2];
            // Selecting "{NONE}" clears the binding to an empty string.
            Assert.Equal("", ((TTextBox)editor.Shapes[0]).Binding);
        }
    }
}
