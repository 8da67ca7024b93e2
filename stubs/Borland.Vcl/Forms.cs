// Stand-in for the VCL.NET runtime (unit Forms): forms over WinForms windows, and the application
// object (Borland.Vcl.Units.Forms.Application) that runs the main form's message loop.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Borland.Vcl
{
    public enum TFormStyle
    {
        fsNormal,
        fsMDIChild,
        fsMDIForm,
        fsStayOnTop
    }

    public enum TWindowState
    {
        wsNormal,
        wsMinimized,
        wsMaximized
    }

    public enum TPosition
    {
        poDesigned,
        poDefault,
        poDefaultPosOnly,
        poDefaultSizeOnly,
        poScreenCenter,
        poDesktopCenter,
        poMainFormCenter,
        poOwnerFormCenter
    }

    public delegate void TGetHandleEvent(ref IntPtr Handle);

    /// <summary>What happens to a form that closes: nothing, hidden, freed or minimized.</summary>
    public enum TCloseAction
    {
        caNone,
        caHide,
        caFree,
        caMinimize
    }

    /// <summary>A form is closing; the handler may change what happens to it.</summary>
    public delegate void TCloseEvent(object Sender, ref TCloseAction Action);

    public enum TFormBorderStyle
    {
        bsNone,
        bsSingle,
        bsSizeable,
        bsDialog,
        bsToolWindow,
        bsSizeToolWin
    }

    /// <summary>The buttons of a form's title bar.</summary>
    [Flags]
    public enum TBorderIcons
    {
        biSystemMenu = 1,
        biMinimize = 2,
        biMaximize = 4,
        biHelp = 8
    }

    /// <summary>
    /// A VCL form shown in a WinForms window. An MDI child is placed in the application's main
    /// form when that is an MDI frame; a modal form is owned by its popup parent or else by the
    /// application's main window.
    /// </summary>
    public class TCustomForm : TWinControl
    {
        private VclWindow window;
        private TFormStyle formStyle;
        private TPosition position;
        private TCustomForm popupParent;
        private TMainMenu menu;

        private TFormBorderStyle borderStyle = TFormBorderStyle.bsSizeable;
        private TBorderIcons borderIcons = TBorderIcons.biSystemMenu | TBorderIcons.biMinimize | TBorderIcons.biMaximize;

        public TCustomForm(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Raised when the form is asked to close. The action starts as caHide (caMinimize for an
        /// MDI child); caNone keeps the form open, caFree frees it, caMinimize minimizes it. A
        /// form without a handler closes as its window does.
        /// </summary>
        public event TCloseEvent OnClose;

        public TFormBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                var styles = new[] { FormBorderStyle.None, FormBorderStyle.FixedSingle, FormBorderStyle.Sizable, FormBorderStyle.FixedDialog, FormBorderStyle.FixedToolWindow, FormBorderStyle.SizableToolWindow };
                FormWindow.FormBorderStyle = styles[(int)value];
            }
        }

        public TBorderIcons BorderIcons
        {
            get { return borderIcons; }
            set
            {
                borderIcons = value;
                FormWindow.ControlBox = (value & TBorderIcons.biSystemMenu) != 0;
                FormWindow.MinimizeBox = (value & TBorderIcons.biMinimize) != 0;
                FormWindow.MaximizeBox = (value & TBorderIcons.biMaximize) != 0;
                FormWindow.HelpButton = (value & TBorderIcons.biHelp) != 0;
            }
        }

        public int ClientWidth
        {
            get { return FormWindow.ClientSize.Width; }
            set { FormWindow.ClientSize = new System.Drawing.Size(value, FormWindow.ClientSize.Height); }
        }

        public int ClientHeight
        {
            get { return FormWindow.ClientSize.Height; }
            set { FormWindow.ClientSize = new System.Drawing.Size(FormWindow.ClientSize.Width, value); }
        }

        /// <summary>Activates the form and gives it the focus.</summary>
        public void SetFocus()
        {
            FormWindow.Activate();
            FormWindow.Focus();
        }

        private void Closing(FormClosingEventArgs e)
        {
            if (OnClose == null)
                return;
            var action = formStyle == TFormStyle.fsMDIChild ? TCloseAction.caMinimize : TCloseAction.caHide;
            OnClose?.Invoke(this, ref action);
            if (action == TCloseAction.caFree)
                return;
            e.Cancel = true;
            if (action == TCloseAction.caHide)
                FormWindow.Hide();
            else if (action == TCloseAction.caMinimize)
                FormWindow.WindowState = FormWindowState.Minimized;
        }

        internal override Control Window
        {
            get { return FormWindow; }
        }

        private VclWindow FormWindow
        {
            get
            {
                if (window == null)
                {
                    window = new VclWindow(this);
                    window.VisibleChanged += (sender, e) => Perform(CM_SHOWINGCHANGED);
                    window.FormClosing += (sender, e) => Closing(e);
                }
                return window;
            }
        }

        public string Caption
        {
            get { return FormWindow.Text; }
            set { FormWindow.Text = value; }
        }

        public bool Visible
        {
            get { return window != null && window.Visible; }
            set { FormWindow.Visible = value; }
        }

        public TFormStyle FormStyle
        {
            get { return formStyle; }
            set
            {
                formStyle = value;
                var mainForm = Units.Forms.Application.MainForm;
                FormWindow.IsMdiContainer = value == TFormStyle.fsMDIForm;
                FormWindow.TopMost = value == TFormStyle.fsStayOnTop;
                FormWindow.MdiParent = value == TFormStyle.fsMDIChild && mainForm != null && mainForm != this && mainForm.FormStyle == TFormStyle.fsMDIForm
                    ? mainForm.FormWindow
                    : null;
            }
        }

        public TWindowState WindowState
        {
            get { return (TWindowState)FormWindow.WindowState; }
            set { FormWindow.WindowState = (FormWindowState)value; }
        }

        public TPosition Position
        {
            get { return position; }
            set
            {
                position = value;
                FormWindow.StartPosition = value == TPosition.poScreenCenter || value == TPosition.poDesktopCenter
                    ? FormStartPosition.CenterScreen
                    : value == TPosition.poDesigned ? FormStartPosition.Manual : FormStartPosition.WindowsDefaultLocation;
            }
        }

        public TCustomForm PopupParent
        {
            get { return popupParent; }
            set { popupParent = value; }
        }

        public TMainMenu Menu
        {
            get { return menu; }
            set
            {
                menu = value;
                FormWindow.MainMenuStrip = value?.Strip;
                if (value != null)
                    FormWindow.Controls.Add(value.Strip);
            }
        }

        public TForm ActiveMDIChild
        {
            get { return (window?.ActiveMdiChild as VclWindow)?.VclForm as TForm; }
        }

        public void Show()
        {
            Visible = true;
            FormWindow.BringToFront();
        }

        public void Hide()
        {
            Visible = false;
        }

        public void Close()
        {
            FormWindow.Close();
        }

        /// <summary>Shows the form until it closes; returns its modal result (mrOk 1, mrCancel 2...).</summary>
        public int ShowModal()
        {
            var ownerHandle = popupParent != null ? popupParent.Handle : Units.Forms.Application.MainFormHandle;
            var owner = ownerHandle == IntPtr.Zero || ownerHandle == FormWindow.Handle ? null : Control.FromHandle(ownerHandle);
            return (int)FormWindow.ShowDialog(owner);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                window?.Dispose();
            base.Dispose(disposing);
        }

        private sealed class VclWindow : Form
        {
            public VclWindow(TCustomForm vclForm)
            {
                VclForm = vclForm;
            }

            public TCustomForm VclForm { get; private set; }
        }
    }

    public class TForm : TCustomForm
    {
        public TForm(Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// The VCL application: the first form made through CreateForm is its main form, and Run
    /// shows it (unless ShowMainForm is off) and runs the message loop until it closes.
    /// </summary>
    public class TApplication : Component
    {
        public TApplication()
        {
            ShowMainForm = true;
        }

        public TForm MainForm { get; private set; }

        /// <summary>The program's help file, which help requests without a file of their own open.</summary>
        public string HelpFile { get; set; } = "";

        public IHelpSystem HelpSystem { get; } = new THelpSystem();

        public bool ShowMainForm { get; set; }

        /// <summary>Lets the host hand the VCL another window as its main window.</summary>
        public event TGetHandleEvent OnGetMainFormHandle;

        public IntPtr MainFormHandle
        {
            get
            {
                var handle = IntPtr.Zero;
                OnGetMainFormHandle?.Invoke(ref handle);
                if (handle == IntPtr.Zero && MainForm != null)
                    handle = MainForm.Handle;
                return handle;
            }
        }

        public void CreateForm(Type InstanceClass, out object Reference)
        {
            Reference = Activator.CreateInstance(InstanceClass, this);
            if (MainForm == null)
                MainForm = Reference as TForm;
        }

        /// <summary>
        /// Ends when the main form closes; the main form is then freed. An exception that the
        /// handling of a message leaves is shown in a message box (the message of the exception
        /// that a call through reflection wraps), and the loop goes on.
        /// </summary>
        public void Run()
        {
            var mainForm = MainForm;
            if (mainForm == null)
                return;
            var loop = new ApplicationContext();
            mainForm.Window.Disposed += (sender, e) => loop.ExitThread();
            ((Form)mainForm.Window).FormClosed += (sender, e) => loop.ExitThread();
            if (ShowMainForm)
                mainForm.Visible = true;
            System.Threading.ThreadExceptionEventHandler showException = (sender, e) =>
                MessageBox.Show(e.Exception.GetBaseException().Message, mainForm.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            System.Windows.Forms.Application.ThreadException += showException;
            try
            {
                System.Windows.Forms.Application.Run(loop);
            }
            finally
            {
                System.Windows.Forms.Application.ThreadException -= showException;
            }
            MainForm = null;
            mainForm.Dispose();
        }
    }
}

namespace Borland.Vcl
{
    /// <summary>The application's help: shows the topic of a help context.</summary>
    public interface IHelpSystem
    {
        void ShowContextHelp(int ContextID, string HelpFileName);
    }

    /// <summary>
    /// Opens the help file (HelpFileName, else Application.HelpFile) at the topic of the context
    /// id; without a help file the request is only traced.
    /// </summary>
    public class THelpSystem : IHelpSystem
    {
        public void ShowContextHelp(int ContextID, string HelpFileName)
        {
            string file = string.IsNullOrEmpty(HelpFileName) ? Units.Forms.Application.HelpFile : HelpFileName;
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
            {
                System.Diagnostics.Trace.TraceInformation("Help context {0}: no help file.", ContextID);
                return;
            }
            System.Windows.Forms.Help.ShowHelp(null, file, System.Windows.Forms.HelpNavigator.TopicId, ContextID.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

namespace Borland.Vcl.Units
{
    /// <summary>Unit Forms: its global Application object.</summary>
    public static class Forms
    {
        public static readonly TApplication Application = new TApplication();
    }
}
