using System.Windows.Forms;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>
	/// Shows the selected logical file's information (its summary report) as HTML on the wizard's
	/// first page.
	/// </summary>
	public class InfoPanel : WebBrowser
	{
		string html = "";

		public string Html
		{
			get { return html; }
			set
			{
				html = value ?? "";
				DocumentText = html;
			}
		}
	}
}
