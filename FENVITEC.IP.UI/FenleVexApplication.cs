using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services.Interfaces.Application;
using FENVITEC.IP.x64Helper;

namespace FENVITEC.IP.UI
{
    /// <summary>
    /// Makes the program's root windows: the hidden command window, through which commands reach
    /// the running program, and the VCL main window.
    /// </summary>
    public static class FenleVexApplication
    {
        private static CommandWindow commandWindow;

        /// <summary>
        /// Makes the command window and registers it as the ISingleInstanceCommands service. It
        /// belongs to the thread that makes it, which runs the program's message loop.
        /// </summary>
        public static void CreateRootCommandWindow()
        {
            commandWindow = new CommandWindow();
            FENVITEC.IP.Services.Services.Instance.AddService<ISingleInstanceCommands>(commandWindow);
        }

        /// <summary>Makes the VCL main window, the application's main form, still hidden.</summary>
        public static void CreateRootWindow()
        {
            object mainWindow;
            Borland.Vcl.Units.Forms.Application.CreateForm(typeof(MainWindow), out mainWindow);
        }

        internal static IntPtr CommandWindowHandle
        {
            get { return commandWindow == null ? IntPtr.Zero : commandWindow.Handle; }
        }
    }

    /// <summary>
    /// A hidden window: commands sent to it are published as SingleInstanceCommandsEvent on its
    /// thread, and the copy-data replies of the x64 helper are handed to the helpers' relays.
    /// </summary>
    internal sealed class CommandWindow : Control, ISingleInstanceCommands
    {
        private const int WM_COPYDATA = 0x004A;

        public CommandWindow()
        {
            CreateHandle();
        }

        public void Send(string command, string argument)
        {
            BeginInvoke((Action)(() => FENVITEC.IP.Services.Services.Instance.GetServiceThrowIfMissing<IEventAggregator>()
                .GetEvent<SingleInstanceCommandsEvent>().Publish(new SingleInstanceCommandsEventArgs(command, argument))));
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                var copyData = (CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(CopyDataStruct));
                m.Result = x64HelperContainer.ProcessMessage(copyData) ? new IntPtr(1) : IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// Starts Ip64Helper.exe from the program's folder for a 64-bit program, with the command
    /// window as the window it answers to, and stops it again.
    /// </summary>
    public class Ip64HelperFactory : I64HelperFactory
    {
        public void Initialise()
        {
            if (IntPtr.Size == 8)
                Ip64HelperApp.StartIp64Helper(FenleVexApplication.CommandWindowHandle, false,
                                              Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenleVex.exe"));
        }

        public void Uninitialise()
        {
            Ip64HelperApp.StopIp64Helper();
        }
    }
}
