/*
 * Wraps a received window message whose LParam points to a COPYDATASTRUCT, and exposes its id, its
 * raw bytes or its ANSI text. The WParam becomes the message type at construction. The struct is
 * read from LParam on first access and then cached, so LParam must still be valid at that point.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DALDELIO.Common.GenericMessageProcessor;

namespace DALDELIO.Common.WindowsMessagingChannel
{
	public class WindowsMessageEventArgs : BaseMessageEventArgs
	{
		private Message message;
		private COPYDATASTRUCT? cds;

		public WindowsMessageEventArgs(Message message)
		{
			this.message = message;
			MessageType = (int)message.WParam;
		}

		public string GetString()
		{
			COPYDATASTRUCT cds = GetCds();

			if (cds.lpData != IntPtr.Zero)
			{
				// Reads at most cbData bytes, stopping at the first zero byte.
				string text = Marshal.PtrToStringAnsi(cds.lpData, cds.cbData);
				int zero = text.IndexOf('\0');
				return zero >= 0 ? text.Substring(0, zero) : text;
			}

			return string.Empty;
		}

		public override int GetId()
		{
			long result = (long)GetCds().dwData;

			if (result > int.MaxValue)
			{
				// A dwData above int.MaxValue, such as 4294967295, becomes 4294967295 - 4294967296
				// = -1, so the low 32 bits are read as a signed value.
				result = result - (long)Math.Pow(2, 32);
			}

			return (int)result;
		}

		public override byte[] GetByteArray()
		{
			COPYDATASTRUCT cds = GetCds();

			var size = cds.cbData;

			var result = new byte[size];

			if (size > 0)
			{
				Marshal.Copy(cds.lpData, result, 0, size);
			}

			return result;
		}

		private COPYDATASTRUCT GetCds()
		{
			if(!this.cds.HasValue)
			{
				cds = (COPYDATASTRUCT)Marshal.PtrToStructure(message.LParam, typeof(COPYDATASTRUCT));
			}

			return this.cds.Value;
		}
	}
}
