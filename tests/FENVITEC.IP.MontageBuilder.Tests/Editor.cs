using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.MontageBuilder.UI;
using FENVITEC.IP.MontageModel;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.MontageBuilder.Tests
{
    /// <summary>
    /// The MontageBuilder's main window and controller, joined as its Main joins them, driven by
    /// toolbar buttons and mouse events as the user drives them. Each dialog it opens is answered,
    /// in turn, by the next answer given to Answer, or closed.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        public readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "022-" + Guid.NewGuid().ToString("N"))).FullName;
        public readonly TMainform Form = new TMainform();
        public readonly TController Controller;
        public readonly List<string> Dialogs = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly Timer answerer = new Timer { Interval = 50 };

        public Editor()
        {
            Controller = new TController(Form);
            // Mono's file dialog opens where the last one was left and, when that folder is gone, on
            // the desktop, which it finds once; it takes no file while its folder does not exist, so
            // the desktop is this assembly's folder, which stays.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", AppDomain.CurrentDomain.BaseDirectory);
            answerer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Dialogs.Add(open.Text);
                    if (answers.Count > 0)
                        answers.Dequeue()(open);
                    else
                        open.Close();
                }
            };
            answerer.Start();
            Form.Show();
            Pump();
        }

        public void Dispose()
        {
            answerer.Stop();
            foreach (TDrawingForm document in Form.MdiChildren)
                document.IsDirty = false;
            Form.Dispose();
            Directory.Delete(Root, true);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static void Press(Form dialog, string button)
        {
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        /// <summary>Types the file name into a file dialog and presses its Open button.</summary>
        public static Action<Form> FileName(string file)
        {
            return dialog =>
            {
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Press(dialog, "Open");
            };
        }

        public TDrawingWorkSpace Workspace
        {
            get { return Form.ActiveDrawingForm.DrawingWorkSpace; }
        }

        public TShapeCollection Shapes
        {
            get { return Workspace.DrawingSurface.Shapes; }
        }

        /// <summary>Clicks the button on the toolbar that holds it.</summary>
        public void Click(ToolBarButton button)
        {
            Controller.ProcessUserInput(button.Parent, new ToolBarButtonClickEventArgs(button));
            Pump();
        }

        /// <summary>A new document on the paper chosen in the page setup.</summary>
        public TDrawingForm NewDocument(string paper)
        {
            Answer(dialog =>
            {
                All(dialog).OfType<ComboBox>().First().SelectedItem = paper;
                Press(dialog, "OK");
            });
            Click(Form.tbbNewDoc);
            return Form.ActiveDrawingForm;
        }

        MouseEventArgs At(PointF mm, MouseButtons button, int clicks)
        {
            Point pixel = Workspace.SurfaceToClient(mm);
            return new MouseEventArgs(button, clicks, pixel.X, pixel.Y, 0);
        }

        /// <summary>Presses the left button at one point of the page, in millimetres, and lets it go at another.</summary>
        public void Drag(PointF from, PointF to)
        {
            Controller.MouseDown(Workspace, At(from, MouseButtons.Left, 1));
            Controller.MouseMove(Workspace, At(to, MouseButtons.Left, 0));
            Controller.MouseUp(Workspace, At(to, MouseButtons.Left, 1));
        }

        public void Draw(ToolBarButton tool, PointF from, PointF to)
        {
            Click(tool);
            Drag(from, to);
        }

        /// <summary>Drops the data on the document's work space, or on the main window.</summary>
        public void Drop(IDataObject data, object target)
        {
            const DragDropEffects all = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link;
            Controller.DragDrop(target, new DragEventArgs(data, 0, 0, 0, all, DragDropEffects.Copy));
            Pump();
        }

        /// <summary>A PNG picture of one colour in a file.</summary>
        public string Picture(string name, int width, int height, Color color)
        {
            string file = Path.Combine(Root, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>The colour the work space shows at the point of the page, in millimetres.</summary>
        public Color ColorAt(PointF mm)
        {
            TDrawingWorkSpace workspace = Workspace;
            using (var bitmap = new Bitmap(workspace.Width, workspace.Height))
            {
                workspace.DrawToBitmap(bitmap, new Rectangle(Point.Empty, workspace.Size));
                Point pixel = workspace.SurfaceToClient(mm);
                return bitmap.GetPixel(pixel.X, pixel.Y);
            }
        }

        public static void Near(RectangleF expected, RectangleF actual)
        {
            Assert.True(Math.Abs(expected.X - actual.X) < 0.5 && Math.Abs(expected.Y - actual.Y) < 0.5 && Math.Abs(expected.Width - actual.Width) < 0.5
                && Math.Abs(expected.Height - actual.Height) < 0.5, "Expected " + expected + ", got " + actual);
        }
    }
}
