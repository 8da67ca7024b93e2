/*
 * Gives synthetic seismic user controls a shared base: the manager singleton, a working well, and
 * helpers backed by services from ServiceContainer. At runtime the constructor fetches the
 * manager, while in the designer it stays null. Generic XML helpers save and load an object of
 * type T to a file and report success on the status bar through ShowStatusInfo. Saving catches
 * failures and shows a message, but loading lets exceptions reach the caller. The current-well
 * checks need WorkingWell assigned by the derived control first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using System.Xml.Serialization;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Status;
using FENVITEC.IP.SyntheticSeismic.Management;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.UI.Services.Interfaces;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
	public class SyntheticSeismicBaseControl : UserControl
	{
		#region Private Fields

		private SyntheticSeismicManager _manager;
		private SyntheticSeismicWell _workingWell;
		private IContainer components;

		#endregion

		#region Constructors

		public SyntheticSeismicBaseControl()
		{
			InitializeComponent();

			// Skipping this in design mode keeps the designer from touching the manager, so
			// Manager is null there.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				// Get the Synthetic Seismic Manager singleton
				Manager = SyntheticSeismicManager.Instance;
			}
		}

		#endregion

		#region Protected Properties

		protected void ShowStatusInfo(string info)
		{
			IStatusInfo statusService = ServiceContainer.Instance.GetService<IStatusInfo>();
			// With no status service registered, the message is dropped without notice.
			if (statusService != null)
			{
				statusService.SetInfo(
					2,
					info);
			}
		}

		protected string IPDefaultDirectory
		{
			get
			{
				// Each read builds a new API object and resolves the directory for whatever well
				// is active at that moment.
				IDatabase conndb = new FenleVexAPI().GetService<IDatabaseFactory>().GetConnectedDatabase();
				return GetWellDefaultDirectory(conndb.ActiveWell);
			}
		}

		protected static string GetWellDefaultDirectory(IWell well)
		{
			IFilePath fileService = ServiceContainer.Instance.GetService<IFilePath>();
			// Returns an empty string rather than a path when no file path service is registered.
			return fileService != null ? fileService.GetWellSavePath(well) : string.Empty;
		}

		protected SyntheticSeismicManager Manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

		protected SyntheticSeismicWell WorkingWell
		{
			get { return _workingWell; }
			set { _workingWell = value; }
		}

		#endregion

		#region Protected Methods

		protected void PromptToLaunchFile(string fileName)
		{
			DialogResult result = MessageBox.Show("View file?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				try
				{
					Process.Start(fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(string.Format("Unable to display file '{0}': {1}.",fileName,ex.Message),"Error displaying file",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		protected void SaveNamedObjectToFile<T>(string filePath, T objectToSave)
		{
			XmlSerializer serializer = null;
			StreamWriter sw = null;
			try
			{
				serializer = new XmlSerializer(typeof(T));
				// If the writer cannot be created, sw stays null and the finally block skips
				// flushing and closing.
				sw = new StreamWriter(filePath);
				serializer.Serialize(sw, objectToSave);
				ShowStatusInfo(string.Format("File saved as '{0}'", Path.GetFileName(filePath)));
			}
			catch (Exception ex)
			{
				Trace.TraceError(string.Format("Error: Save synthetic seismogram parameters: {0}", ex.Message));
				MessageBox.Show(string.Format("A problem occurred when attempting to save the settings file.{0}Error Message: {1}", Environment.NewLine, ex.Message));
			}
			finally
			{
				if (sw != null)
				{
					sw.Flush();
					sw.Close();
				}
			}
		}

		protected T LoadNamedObjectFromFile<T>(string filePath)
		{
			T retval;
			retval = default(T);
			XmlSerializer serializer = null;
			StreamReader sr = null;
			// With no catch block, a missing file or bad XML propagates to the caller, and the
			// status message appears only after a successful read.
			try
			{
				serializer = new XmlSerializer(typeof(T));
				sr = new StreamReader(filePath);
				retval = (T)serializer.Deserialize(sr);
				ShowStatusInfo(string.Format("Loaded file '{0}'", Path.GetFileName(filePath)));

				return retval;

			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
				}
			}
		}

		protected bool IsCurveSetForCurrentWell(ICurveSet curveSet)
		{
			// A null curve set gives false; WorkingWell must already be set, since its Well is
			// read whenever curveSet is not null.
			return (curveSet != null && curveSet.Well == WorkingWell.Well) ? true : false;
		}

		protected bool IsCurveForCurrentWell(ICurve curve)
		{
			// Checks the curve through its owning curve set, so the curve's CurveSet must be
			// non-null.
			return (curve != null && curve.CurveSet.Well == WorkingWell.Well) ? true : false;
		}

		protected void ShowHelp(int helpPage)
		{
			ServiceContainer.Instance.GetService<IShowHelp>().Display(helpPage);
		}

		#endregion

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			// Owned components are released before the base control disposes itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Forms Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "SyntheticSeismicBaseControl";
		}
		#endregion
	}
}
