/*
 * Declares contracts for objects that take WinForms mouse events (ITool) and keyboard events
 * (IKeyInput), plus an empty Controller class in a separate namespace.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.MontageModel;
using FENVITEC.IP.MontageBuilder.UI;
using FENVITEC.IP.MontageBuilder.UI.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace FENVITEC.IP.MontageBuilder
{
    public interface ITool
    {
        void MouseDown(MouseEventArgs e);
        void MouseUp(MouseEventArgs e);
        void MouseMove(MouseEventArgs e);
        void MouseWheel(MouseEventArgs e);
    }

    /// <summary>
    /// Kept apart from ITool, so a class can take mouse input without keyboard input.
    /// </summary>
    public interface IKeyInput
    {
        void KeyDown(KeyEventArgs e);
        void KeyUp(KeyEventArgs e);
        void KeyPress(KeyPressEventArgs e);
    }
}

namespace FENVITEC.IP.MontageBuilder.Units
{
    public sealed class Controller
    {
    }
}
