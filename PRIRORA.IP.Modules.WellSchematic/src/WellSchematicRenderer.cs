/*
 * Paints a well schematic onto a System.Drawing Graphics. It builds a WPF canvas that holds a
 * WellSchematicView bound to a new WellSchematicViewModel sized to the clip bounds. It then
 * converts that element tree to a drawing with BCDev.XamlToys and renders the drawing onto the
 * Graphics.
 */
using BCDev.XamlToys;
using PRIRORA.IP.Modules.WellSchematic;
using PRIRORA.IP.Modules.WellSchematic.ViewModels;
using PRIRORA.IP.Modules.WellSchematic.Views;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using Utility = BCDev.XamlToys.Utility;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public class WellSchematicRenderer
    {
        public void Render(Graphics g, string message, string top, string bottom)
        {
            var bounds = g.ClipBounds;
            var xamlCanvas = DrawWellSchematic(ref bounds, message, top, bottom);
            var drawing = Utility.GetDrawingFromXaml(xamlCanvas);

            try
            {
            // Only painting errors are swallowed; the parsing and conversion steps above run
            // outside the try and can throw.
            Utility.RenderDrawingToGraphics(drawing, g);
        }
            catch(System.Exception)
        {

            }
        }

        /// <summary>
        /// Wraps a WellSchematic control, offset by the rectangle's top-left, with an anonymous
        /// object carrying the message as its data context.
        /// </summary>
        static Canvas DrawWPF(ref RectangleF rect, string message)
        {
            var xamlCanvas = new Canvas();
            var xamlSchematic = new WellSchematic() { Width = rect.Width, Height = rect.Height, DataContext = new { message = message } };
            xamlSchematic.Margin = new Thickness(rect.Left, rect.Top, 0, 0);
            xamlCanvas.Children.Add(xamlSchematic);

            return xamlCanvas;
        }


        static Canvas DrawWellSchematic(ref RectangleF rect, string message, string top, string bottom)
        {
            var xamlCanvas = new Canvas();
            // Top and bottom go through float.Parse under the current culture and throw on bad
            // text, while width and height are truncated to whole pixels.
            var xamlSchematicView = new WellSchematicView() { Width = rect.Width, Height = rect.Height, DataContext = new WellSchematicViewModel(message, float.Parse(top), float.Parse(bottom), (int)rect.Width, (int)rect.Height) };
            xamlSchematicView.Margin = new Thickness(rect.Left, rect.Top, 0, 0);
            xamlCanvas.Children.Add(xamlSchematicView);

            return xamlCanvas;
        }
    }
}
