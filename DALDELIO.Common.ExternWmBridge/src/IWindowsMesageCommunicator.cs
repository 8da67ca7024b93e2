/*
 * Window-side contract the bridge uses to send WM_COPYDATA messages, read its own handle id, aim
 * at a partner window and release the window.
 */
using System;

namespace DALDELIO.Common.ExternWmBridge
{
    interface IWindowsMesageCommunicator
    {
        void ConnectToServer(string ServerName);

        void SendNumericMessage(int messageCode, int messagePayload);

        void SendDataMessage(int messageCode, byte[] messagePayload);

        long GetID();

        void CleanUp();

        void SetTargetHwnd(IntPtr newHwnd);

        void SetText(string text);
    }
}
