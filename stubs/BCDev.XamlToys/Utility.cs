// Stand-in for BCDev.XamlToys (not served by any registry here): turns a WPF visual into a Drawing
// and paints a Drawing onto a GDI+ Graphics, both through a 96 dpi bitmap rather than as vectors.
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BCDev.XamlToys
{
    public static class Utility
    {
        /// <summary>
        /// Lays the visual out at its own size and captures it, from its origin to the far corner
        /// of its content, so margins and canvas offsets keep their place.
        /// </summary>
        public static DrawingGroup GetDrawingFromXaml(Visual xaml)
        {
            var element = xaml as UIElement;
            if (element != null)
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                element.Arrange(new Rect(element.DesiredSize));
                element.UpdateLayout();
            }
            var bounds = VisualTreeHelper.GetDescendantBounds(xaml);
            var group = new DrawingGroup();
            if (bounds.IsEmpty || bounds.Right < 1 || bounds.Bottom < 1)
            {
                return group;
            }
            var bitmap = new RenderTargetBitmap((int)Math.Ceiling(bounds.Right), (int)Math.Ceiling(bounds.Bottom), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(xaml);
            group.Children.Add(new ImageDrawing(bitmap, new Rect(0, 0, bitmap.Width, bitmap.Height)));
            return group;
        }

        /// <summary>Paints the drawing with its origin at the origin of the graphics.</summary>
        public static void RenderDrawingToGraphics(Drawing drawing, System.Drawing.Graphics graphics)
        {
            var bounds = drawing.Bounds;
            if (bounds.IsEmpty || bounds.Right < 1 || bounds.Bottom < 1)
            {
                return;
            }
            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                context.DrawDrawing(drawing);
            }
            var bitmap = new RenderTargetBitmap((int)Math.Ceiling(bounds.Right), (int)Math.Ceiling(bounds.Bottom), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                stream.Position = 0;
                using (var image = new System.Drawing.Bitmap(stream))
                {
                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                }
            }
        }
    }
}
