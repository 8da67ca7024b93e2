/*
 * Shows a running HTML log of load steps in a browser control. html keeps only finished lines.
 * BeginAction displays those lines plus a pending "..." line without storing it. EndAction then
 * appends OK or the failure reason, so the pending line gives way to its result.
 */
using System;
using System.Windows.Forms;

using FENVITEC.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class ProgressPanel : WebBrowser
	{
		LoadItem currentAction;
		String html = "";
		System.ComponentModel.IContainer components;
		
		public ProgressPanel()
			: base()
		{
			InitializeComponent();
		}
		
		public void Clear()
		{
			html = "";
			setHtml(html);
		}
		
		public void BeginAction( LoadItem item )
		{
			// A repeated BeginAction for the same item does not add a second pending line.
			if ( currentAction != item )
			{
				currentAction = item;
				setHtml( html + "<br />" + item.Description + "..." );
			}
		}
		
		public void EndAction( LoadItem item )
		{
			if ( item.Successful )
				html = html + "<br />" + item.Description + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OK";
			else
				html = html + "<br />" + item.Description + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + item.ReasonForFailure;
			
			setHtml( html );
		}
		
		void setHtml( string lines )
		{
			this.Navigate( "about:blank" );
			HtmlDocument doc = this.Document;
			doc.Write(string.Empty);
			this.DocumentText = lines;
		}
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
