using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;

// The program's unit IPWinFormHost: a VCL form of the main window that hosts WinForms controls.
namespace IPWinFormHost
{
    /// <summary>A VCL form whose client area is a WinForms panel (ImpPanel1.Panel) that holds the hosted controls.</summary>
    public class TWinFormHost : TForm
    {
        public TWinFormHost(Component AOwner) : base(AOwner)
        {
            ImpPanel1 = new TWinFormPanel();
            Control.FromHandle(Handle).Controls.Add(ImpPanel1.Panel);
        }

        public TWinFormPanel ImpPanel1 { get; private set; }
    }

    /// <summary>The part of a VCL form that shows WinForms controls: a panel that fills it.</summary>
    public class TWinFormPanel
    {
        public TWinFormPanel()
        {
            Panel = new Panel { Dock = DockStyle.Fill };
        }

        public Panel Panel { get; private set; }
    }
}
