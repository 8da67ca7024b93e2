using System;
using System.Windows.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.Services;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>
	/// The program's DLIS import, opened from the Modules menu: the IDlisImportWizard service on a
	/// window, which closes when the wizard is cancelled or done. The service is one wizard, so the
	/// window hands it back, tidied up, for the next import.
	/// </summary>
	public class DlisImportForm : Form
	{
		readonly IDlisImportWizard wizard = ServiceContainer.Instance.GetServiceThrowIfMissing<IDlisImportWizard>();

		public DlisImportForm()
		{
			var control = (Control)wizard;
			Text = "DLIS Import";
			ClientSize = control.Size;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
			wizard.OnCancel += wizard_OnCancel;
			wizard.LoadSettings();
		}

		void wizard_OnCancel(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			wizard.OnCancel -= wizard_OnCancel;
			wizard.StoreSettings();
			wizard.TidyUp();
			Controls.Remove((Control)wizard);
			base.OnFormClosed(e);
		}
	}
}
