using System.Linq;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms
{
    /// <summary>What happens to a form converted from a Delphi VCL form once it has closed.</summary>
    public enum CloseAction
    {
        /// <summary>The form closes and stays for its owner to read and dispose.</summary>
        CloseForm,

        /// <summary>The form is freed (disposed) once it has closed, as VCL's caFree.</summary>
        Free
    }

    /// <summary>The closing of a converted form, with what is to happen to it once closed.</summary>
    public class CloseActionEventArgs : FormClosingEventArgs
    {
        public CloseActionEventArgs(FormClosingEventArgs closingEventArgs)
            : base(closingEventArgs.CloseReason, closingEventArgs.Cancel)
        {
            ClosingEventArgs = closingEventArgs;
        }

        /// <summary>The arguments that the form was closed with; a cancel is passed back to them.</summary>
        public FormClosingEventArgs ClosingEventArgs { get; private set; }

        public CloseAction CloseAction { get; set; }
    }

    /// <summary>
    /// The base of the WinForms forms converted from Delphi VCL forms: a form that a closing handler
    /// can have freed once it closes, as a VCL form whose OnClose action is caFree.
    /// </summary>
    public class BaseVclConversionForm : Form
    {
        private CloseAction closeAction = CloseAction.CloseForm;

        /// <summary>
        /// As VCL's fsMDIChild form style: set, the form opens inside the program's MDI main window
        /// when one is open; otherwise it stays a window of its own.
        /// </summary>
        public bool MdiChild
        {
            get { return MdiParent != null; }
            set
            {
                MdiParent = value ? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer) : null;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            var closeArgs = e as CloseActionEventArgs;
            if (closeArgs != null)
            {
                closeArgs.ClosingEventArgs.Cancel = closeArgs.Cancel;
                closeAction = closeArgs.CloseAction;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // A modeless form is disposed by WinForms when it closes; a modal one is freed here.
            if (closeAction == CloseAction.Free && Modal && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(Dispose));
            }
        }
    }
}
