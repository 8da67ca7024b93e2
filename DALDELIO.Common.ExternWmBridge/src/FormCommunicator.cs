/*
 * Hosts a visible Windows Forms window that exchanges WM_COPYDATA messages with a partner window.
 * The constructor creates the handle and titles the window with it. Setup links the owning
 * WMExternalBridge, and WndProc hands each WM_COPYDATA it receives to that bridge. Outgoing
 * traffic goes through SendNumericMessage or SendDataMessage, which put the message code in wParam
 * and a COPYDATASTRUCT block in lParam, addressed to the window stored by ConnectToServer or
 * SetTargetHwnd. Setup must run before any WM_COPYDATA arrives, and a partner handle must be set
 * before sending.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace DALDELIO.Common.ExternWmBridge
{
    /// <summary>
    /// Message codes the bridge receives; ReadCopyDataMessage and AcceptMessage use these values to
    /// choose between sending a single number and sending a byte block.
    /// </summary>
    public enum IncomingType { HELLO = 100,
                        SEND_LOG_DATA = 800, 
                        SEND_SURFACE_INFO = 600,
                        SEND_SURFACE_ARRAY = 650,
                        SEND_WELLPATH_DATA = 700,
                        SEND_DATA_HEADERS = 400,
                        SEND_PROJECT_DETAILS = 200, 
                        SEND_PICK_FOLDER_LIST = 250, 
                        SEND_LOG_LIST = 275, 
                        SEND_WELL_LIST = 300,
                        SEND_SURFACE_LIST = 500,
                        PLEASE_CREATE_LOG = 1200,
                        PLEASE_CREATE_WELLS = 1100,
                        WELLPATH_ARRAY_ATTACHED = 2000,
                        SENDING_PICK_DATA = 3000,
                        SEND_POLYGON_ARRAY = 660,
                        GOODBYE = 999,
                        LOG_ARRAY_ATTACHED = 5000,

    }

    /// <summary>
    /// Codes for outbound traffic; HELLO, GOODBYE, WELLPATH_ARRAY_ATTACHED, LOG_ARRAY_ATTACHED and
    /// SEND_SURFACE_ARRAY share their values with IncomingType.
    /// </summary>
    public enum OutgoingType { HELLO = 100,
                        GOODBYE = 999, 
                        NEW_PROJECT = 998, 
                        XML_STRING_ATTACHED = 1000,
                        WELLPATH_ARRAY_ATTACHED = 2000,
                        LOG_ARRAY_ATTACHED = 5000,
                        POLYGON_DATA_ATTACHED = 6500,
                        SEND_SURFACE_ARRAY = 650

    }

    public partial class FormCommunicator : Form, IWindowsMesageCommunicator
    {
        private WMExternalBridge myParentObject;
        private ITextOutput myTextOutput;
        /// <summary>
        /// Window that outgoing messages go to; it stays zero until ConnectToServer or
        /// SetTargetHwnd sets it.
        /// </summary>
        private IntPtr myPartnerHwnd;

        /// <summary>
        /// 74 is the Win32 WM_COPYDATA message id (0x4A).
        /// </summary>
        public const int WM_COPYDATA = 74;
        public const int HELLO = 100;


      
        #region Win32 API Members
        //Declaring APIs
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWindow, int message,
           IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        public static extern int GetThreadError();
        
        /// <summary>
        /// The FindWindow function retrieves the window handle of the top-level window 
        /// whose class name and window name match the specified strings. This function
        /// does not search child windows. This function does not perform a case-sensitive
        /// search.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        #endregion

        #region Win32 API Structs
        //Declaring a struct equivalent to the Win32 COPYDATASTRUCT struct.
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Held as int here; ToNativeCopyData widens it to pointer size when it builds the
            /// block that SendMessage passes on.
            /// </summary>
            public int dwData;

            public int cbData;

            public IntPtr lpData;
        }

        // Writes the struct in the native layout, where dwData is pointer-sized.
        private static IntPtr ToNativeCopyData(COPYDATASTRUCT data)
        {
            // Allocates three pointer-sized slots. On 64-bit that is 24 bytes, with dwData at 0,
            // cbData at 8 and lpData at 16; on 32-bit it is 12 bytes, with the fields at 0, 4 and
            // 8. The caller owns the memory and must free it with FreeHGlobal.
            IntPtr ptr = Marshal.AllocHGlobal(IntPtr.Size * 3);
            Marshal.WriteIntPtr(ptr, 0, new IntPtr(data.dwData));
            Marshal.WriteInt32(ptr, IntPtr.Size, data.cbData);
            Marshal.WriteIntPtr(ptr, IntPtr.Size * 2, data.lpData);
            return ptr;
        }
        #endregion


        public FormCommunicator()
        {
            InitializeComponent();
            // Reading Handle forces the window to be created, and the title becomes the handle
            // number in decimal so a peer can find the window by name; client bridges later
            // replace this title through SetText.
            this.Text = this.Handle.ToString();
            this.Visible = true;
            
        }

        public void Setup(WMExternalBridge parentObject, ITextOutput textOutput)
        {
            myParentObject = parentObject;
            myTextOutput = textOutput;

            CreateParams myParams = new CreateParams();
            
        }

        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    {
                        // The bridge reads lParam during this call, while the sender is still
                        // blocked in SendMessage; Setup must have run first, because
                        // myParentObject is dereferenced here.
                        myParentObject.ReadCopyDataMessage(ref m);
                    }
                    break;
                default:
                    break;
            }
           
            // Every message, WM_COPYDATA included, still reaches the default form processing.
            base.WndProc(ref m);
        }

        public void ConnectToServer(string ServerName)
        {
            // Matches by title only; FindWindow returns IntPtr.Zero when no top-level window has
            // that title.
            myPartnerHwnd = FindWindow(null, ServerName);

            // Announces this window by sending its own handle as the HELLO payload, so the partner
            // can reply to it.
            SendNumericMessage(HELLO, (int)this.Handle);

        }

        public void SendNumericMessage(int messageCode, int messagePayload)
        {
            string hexText = "Sending to window 0x" + myPartnerHwnd.ToString("X");
            myTextOutput.Writeline(hexText);
            hexText = "Sending to window " + myPartnerHwnd;
            myTextOutput.Writeline(hexText);

            // A numeric message carries its value in dwData and has no data block. For example,
            // code 300 with payload 7 becomes wParam 300, dwData 7, cbData 0 and lpData zero.
            COPYDATASTRUCT myStruct; 
            myStruct.cbData = 0;
            myStruct.dwData = messagePayload;
            myStruct.lpData = IntPtr.Zero;
            IntPtr lParam = ToNativeCopyData(myStruct);
            IntPtr sendResult = IntPtr.Zero;
            try
            {
                // SendMessage blocks until the partner has handled the message, so the block can
                // be freed in the finally as soon as it returns.
                sendResult = SendMessage(myPartnerHwnd, FormCommunicator.WM_COPYDATA, (IntPtr)messageCode, lParam);
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
            }
            
            myTextOutput.Writeline("Result is " + sendResult.ToString());

            // A zero result is logged together with the thread's last error code.
            if (sendResult == IntPtr.Zero)
            {
                myTextOutput.Writeline("Error code : " + GetThreadError());
            }
        }

        public void SendDataMessage(int messageCode, byte[] messagePayload)
        {
            COPYDATASTRUCT myStruct;
            int myMessageCode = messageCode;
            // The code goes into both dwData and wParam.
            myStruct.dwData = myMessageCode;
            // Pinning stops the GC from moving the array while the partner reads through lpData;
            // the pin is released only after SendMessage returns. A null payload would fail here,
            // which is why the bridge substitutes a one-byte array.
            GCHandle pinnedMessagePayload = GCHandle.Alloc(messagePayload, GCHandleType.Pinned);
            myStruct.lpData = pinnedMessagePayload.AddrOfPinnedObject(); 
            myStruct.cbData = messagePayload.Length;

            IntPtr lParam = ToNativeCopyData(myStruct);
            try
            {
                IntPtr sendResult = SendMessage(myPartnerHwnd, FormCommunicator.WM_COPYDATA, (IntPtr)messageCode, lParam);
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
                pinnedMessagePayload.Free();
            }
        }


    

        #region IWindowsMesageCommunicator Members

        public long GetID()
        {
            // The window handle also serves as the bridge id that is passed to
            // IBridgeManager.RemoveBridge.
            return (long)this.Handle;
        }

        #endregion

        public void CleanUp()
        {
            // Drops the references before Close, so the form no longer holds the bridge or its
            // output.
            myParentObject = null;
            myTextOutput = null;

            Close();
        }

        public void SetTargetHwnd(IntPtr newHwnd)
        {
            // Called when a HELLO arrives carrying the partner's handle as its payload.
            myPartnerHwnd = newHwnd;
        }

        public void SetText(string newText)
        {
            // Changes the window title, which is what a peer's ConnectToServer matches through
            // FindWindow.
            Text = newText;
        }
    }
}
