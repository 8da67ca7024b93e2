using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALDELIO.Common.WindowsMessagingChannel
{
    public class WindowsMessagingChannel : Form, DALDELIO.Common.GenericMessageProcessor.IChannel
    {
        // This was added to get around 'Not enough quota is available to process this command'
        // See https://stackoverflow.com/questions/16020430/system-security-policy-policyexception-error-sending-a-message-from-c-sharp-to
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "SendMessage", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        public const int WM_COPYDATA = 0x004A;

        public const int HELLO = 100;
        public const int GOODBYE = 999;
        public const int FINISHED_WITH_DATA = 900;

        private IntPtr handleToTryConnecting = IntPtr.Zero;
        private IntPtr handleConnected = IntPtr.Zero;
        private string connectionMessage;
        private string disconnectionMessage;
        private bool isInitiatingConnection;

        public bool IsConnected
        {
            get { return handleConnected != IntPtr.Zero; }
        }

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public event EventHandler<DALDELIO.Common.GenericMessageProcessor.BaseMessageEventArgs> MessageReceived;

        public WindowsMessagingChannel(string formName, string formTitle, string connectionMessage, string disconnectionMessage)
        {
            this.connectionMessage = connectionMessage;
            this.disconnectionMessage = disconnectionMessage;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = formName;
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = formTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SendString(int msgType, int objectId, string msg)
        {
            IntPtr data = Marshal.StringToHGlobalAnsi(msg);
            try
            {
                Send(msgType, new COPYDATASTRUCT(objectId, msg.Length + 1, data), null);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }

            // Ensure that the above message gets received.
            Application.DoEvents();
        }

        public bool Send(int messageType, int objectID, byte[] dataToSend)
        {
            dataToSend = dataToSend ?? new byte[0];

            // See http://stackoverflow.com/questions/1004699/managed-unmanaged-code-transition-and-the-gc
            // and http://stackoverflow.com/questions/1200793/c-sharp-unsafe-pinvoke-pass-a-byte-array-into-unmanaged-code
            GCHandle gch = GCHandle.Alloc(dataToSend, GCHandleType.Pinned);

            COPYDATASTRUCT cds = new COPYDATASTRUCT(
                objectID,
                dataToSend.Length,
                gch.AddrOfPinnedObject());

            return Send(messageType, cds, () => gch.Free());
        }

        protected virtual bool Send(int msgType, COPYDATASTRUCT cds, Action finallyActions)
        {
            return IsConnected &&
                SendToHandle(msgType, cds, finallyActions, handleConnected);
        }

        private bool SendToHandle<T>(int msgType, T structToSend, Action finallyActions, IntPtr handle)
            where T : struct
        {
            try
            {
                UsingPointerFor(structToSend,
                    (IntPtr structPointer) => SendMessage(handle, WM_COPYDATA, (IntPtr)msgType, structPointer));

                return true;
            }
            finally
            {
                if (finallyActions != null)
                {
                    finallyActions();

                    // Ensure that the above message gets to the recipient.
                    Application.DoEvents();
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                switch ((int)m.WParam)
                {
                    case HELLO:
                        if (!this.IsConnected)
                        {
                            // If we are initiating the connection, then some
                            // fields will have already been updated in Connect().
                            // We could have done this in the method, but the reason
                            // for doing it this way is so that no matter who connects,
                            // we can always set the fields the same way.
                            if (isInitiatingConnection)
                            {
                                this.handleConnected = this.handleToTryConnecting;
                            }
                            else
                            {
                                this.handleConnected = Marshal.ReadIntPtr(m.LParam);

                                // Say hello without expecting a reply. (The same message handling code will then set fields.)
                                SendString(HELLO, 0, connectionMessage);
                            }

                            // Raise an event stating that the connection has been made.
                            if (Connected != null)
                            {
                                Connected(this, new EventArgs());
                            }
                        }
                        break;

                    case GOODBYE:
                        this.Disconnect();
                        break;

                    case FINISHED_WITH_DATA:
                        // The data received with this message is owned by the system and is released by it.
                        break;

                    default:
                        SignalMessageReceived(m);
                        break;
                }

                // Causes all messages to be processed.
                Application.DoEvents();
            }

            base.WndProc(ref m);
        }

        private void SignalMessageReceived(Message m)
        {
            // Raise an event to let other controls know we've received a message.
            if (MessageReceived != null)
            {
                MessageReceived(this, new WindowsMessageEventArgs(m));
            }
        }

        public void Disconnect()
        {
            if (IsConnected)
            {
                // 'Disconnect' by setting the flag to zero - this means that the user will not try to send any messages, and also
                // we will not respond to any messages either (except hello - in which case we'll allow it to reconnect).
                var tmpHandle = handleConnected;
                handleConnected = IntPtr.Zero;

                IntPtr data = Marshal.StringToHGlobalAnsi(disconnectionMessage);
                SendToHandle(
                    GOODBYE,
                    new COPYDATASTRUCT(0, disconnectionMessage.Length + 1, data),
                    () => Marshal.FreeHGlobal(data),
                    tmpHandle);

                // Raise an event stating that the connection has been closed.
                if (Disconnected != null)
                {
                    Disconnected(this, new EventArgs());
                }
            }
        }

        public bool TryFindServer(string windowName)
        {
            handleToTryConnecting = FindWindow(null, windowName);
            return handleToTryConnecting != IntPtr.Zero;
        }

        public void Connect()
        {
            if (handleToTryConnecting != IntPtr.Zero && !IsConnected && !isInitiatingConnection)
            {
                try
                {
                    // Make sure when the event is raised we know we're the ones who initiated connection.
                    this.isInitiatingConnection = true;

                    // This will set the handleConnected value of the receiver as well as our own handleConnected value,
                    // because the odd messages of HELLO are handled specially in the WndProc method.
                    // We will give our own handle, so the other form can send messages back to us as well.
                    this.SendToHandle(
                        HELLO,
                        new COPYDATASTRUCT { dwData = this.Handle },
                        null,
                        this.handleToTryConnecting);
                }
                finally
                {
                    this.isInitiatingConnection = false;
                }
            }
        }

        private void UsingPointerFor<T>(T struc, Action<IntPtr> withPointer)
            where T : struct
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(struc));

            try
            {
                Marshal.StructureToPtr(struc, ptr, true);

                withPointer(ptr);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
