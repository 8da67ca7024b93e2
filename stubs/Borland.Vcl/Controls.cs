// Stand-in for the VCL.NET runtime (unit Controls): controls, windowed controls and their messages.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Borland.Vcl
{
    /// <summary>A message to a control's window procedure, as the VCL passes it.</summary>
    public struct TMessage
    {
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
        public IntPtr Result;
    }

    public delegate void TWndMethod(ref TMessage Message);

    /// <summary>A VCL control: a component, made with the component that owns it.</summary>
    public class TControl : Component
    {
        public TControl(Component AOwner)
        {
        }
    }

    /// <summary>
    /// A control with a window. Its window procedure (WindowProc, at first its own WndProc) gets
    /// the VCL's control messages, such as CM_SHOWINGCHANGED when the window is shown or hidden; a
    /// caller may chain its own handler onto it.
    /// </summary>
    public abstract class TWinControl : TControl, IWin32Window
    {
        internal const int CM_SHOWINGCHANGED = 0xB019;

        protected TWinControl(Component AOwner) : base(AOwner)
        {
            WindowProc = WndProc;
        }

        public TWndMethod WindowProc { get; set; }

        /// <summary>The WinForms window behind the control, made on first use.</summary>
        internal abstract Control Window { get; }

        public IntPtr Handle
        {
            get { return Window.Handle; }
        }

        public void HandleNeeded()
        {
            _ = Window.Handle;
        }

        protected virtual void WndProc(ref TMessage Message)
        {
        }

        internal void Perform(int msg)
        {
            var message = new TMessage { Msg = msg };
            WindowProc?.Invoke(ref message);
        }
    }
}
