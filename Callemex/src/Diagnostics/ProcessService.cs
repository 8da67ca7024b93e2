using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace Callemex.Diagnostics
{
	/// <summary>
	/// Start methods return the process id, or 0 if launch fails or no new process is created.
	/// </summary>
	public class ProcessService : IProcessService
	{
		#region IProcessService Members

		public int Start(string path, string arguments)
		{
			try
			{
				var proc = Process.Start(path, arguments);
				if (proc != null) 
					return proc.Id;
			}
			catch (InvalidOperationException) { } // Process cannot be launched if proc.Start() is called while another process is active.
			catch (Win32Exception) { }            // Process did not start (path is invalid or inaccessible.
			catch (FileNotFoundException) { }     // File requested and returned to the OS cannot be found.  This has been experienced with EXE and TXT files not being present.

			return 0;
		}

		public int StartMinimized(string path, string arguments)
		{
			try
			{
				var info = new ProcessStartInfo(path)
				{
					Arguments = arguments,
					WindowStyle = ProcessWindowStyle.Minimized 
				};

				var proc = Process.Start(info);
				if (proc != null)
					return proc.Id;
			}
			catch (InvalidOperationException) { }
			catch (Win32Exception) { }
			catch (FileNotFoundException) { }

			return 0;
		}

		public int Start(string path)
		{
			return Start(path, null);
		}

		/// <summary>
		/// A process that has already exited or cannot be ended is ignored quietly.
		/// </summary>
		public void Kill(int processId)
		{
			Process proc = null;
			try 
			{
				proc = Process.GetProcessById(processId);
			}
			catch (ArgumentException) { } // Process referred to not currently running
			catch (InvalidOperationException) { } // No process const structure defined
	
			try
			{
				if (proc != null)
					proc.Kill();
			}
			catch (Win32Exception) { }  // Process not started by this application and has not terminated yet
			catch (NotSupportedException) { } // You are attempting to call an unsupported method or otherwise trying to modify Process properties which are related to an outside process.
			catch (InvalidOperationException) { } // No call to Process.Start
		}

		public int CurrentProcessId
		{
			get
			{
				return Process.GetCurrentProcess().Id;
			}
		}


		/// <summary>
		/// Restores and focuses the main window. Returns false when the process has no window or is
		/// not running.
		/// </summary>
		public bool BringProcessToFront(int processId)
		{
			try
			{
				var proc = Process.GetProcessById(processId);
				if (proc != null && proc.MainWindowHandle != IntPtr.Zero)
				{
					NativeMethods.ShowWindow(proc.MainWindowHandle, ShowWindowCommands.Restore);
					NativeMethods.SetForegroundWindow(proc.MainWindowHandle);
					return true;
				}
			}
			catch (ArgumentException) { } // Target of method not running.
			return false;
		}

		/// <summary>
		/// ErrorDialog makes the system show its own message when the file cannot be opened.
		/// </summary>
		public int Launch(string path)
		{
			try
			{
				var proc = Process.Start(new ProcessStartInfo(path) {ErrorDialog = true});

				if (proc != null)
					return proc.Id;
			}
			catch (InvalidOperationException) { } // Process cannot be launched if proc.Start() is called while another process is active.
			catch (Win32Exception) { }            // Process did not start (path is invalid or inaccessible.
			catch (FileNotFoundException) { }     // File requested and returned to the OS cannot be found.  This has been experienced with EXE and TXT files not being present.

			return 0;
		}

		#endregion
	}
}
