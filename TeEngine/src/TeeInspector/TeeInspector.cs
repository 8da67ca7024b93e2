/*
 * Declares two grid controls that add nothing to their base combo box and edit box; each
 * constructor only passes the owner on.
 */
using Borland.Vcl;
namespace TeeInspector
{
	public class TComboFlatGrid  :  TeCanvas.TComboFlat
	{
		public TComboFlatGrid( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
		}
	}
	public class TEditGrid  :  Borland.Vcl.TEdit
	{
		public TEditGrid( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
		}
	}
}
