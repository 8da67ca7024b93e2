/*
 * Moves items between two list boxes, FromList and ToList, and reorders ToList with up and down
 * buttons. Each move or reorder goes through Changed, which sets the buttons to match the lists'
 * item counts and ToList's selection, then raises OnChange if a handler is assigned. The transfers
 * themselves are done by the MoveList and MoveListAll helpers, and double-clicking an item moves
 * it to the other list. FormCreate aligns the form to fill its parent.
 */
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace TeeSelectList
{
using TeeSelectList.Units;

	/// <summary>
	/// Summary description for TeeSelectList.
	/// </summary>
	[TUnitName("TeeSelectList")]
	#region TSelectListForm
	public class TSelectListForm : Borland.Vcl.TForm
	{
		#region TSelectListForm  Constructors and Destructors
		public TSelectListForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TSelectListForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In, DefaultParameterValue(default(TCustomForm.CreateOptions))]TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{}
		#endregion
		#region TSelectListForm (Instance) Fields
		public Borland.Vcl.TListBox FromList;
		public Borland.Vcl.TListBox ToList;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TSpeedButton BMoveUP;
		public Borland.Vcl.TSpeedButton BMoveDown;
		public Borland.Vcl.TPanel Panel2;
		public Borland.Vcl.TLabel L22;
		public Borland.Vcl.TLabel L24;
		public Borland.Vcl.TPanel Panel3;
		public Borland.Vcl.TButton BRightOne;
		public Borland.Vcl.TButton BRightAll;
		public Borland.Vcl.TButton BLeftOne;
		public Borland.Vcl.TButton BLeftAll;
		public Borland.Vcl.TSplitter Splitter1;
		/// <summary>
		/// Raised by Changed after each move or reorder; null means no listener is called.
		/// </summary>
		public Borland.Vcl.TNotifyEvent OnChange;
		#endregion
		#region TSelectListForm Methods
		public void FormCreate(object Sender)
		{
			Align = TAlign.alClient;
			// Load bitmaps from disk (in case they are not on the form)
			TeePenDlg.Units.TeePenDlg.TeeLoadArrowBitmaps(BMoveUP.Glyph,BMoveDown.Glyph);
		}
		public void BMoveUPClick(object Sender)
		{
			TListBox tmp;
			int tmpDir;
			
			// One handler serves both buttons, and the sender sets the direction: -1 for up and 1
			// for down.
			if (object.ReferenceEquals(Sender,BMoveUP))
				tmpDir=-1;
			else
				tmpDir=1;

			tmp=ToList;
			int index=tmp.ItemIndex;
			// Swaps the selected item with its neighbour; for example, moving index 2 up swaps it
			// with 1, and the selection follows to 1. EnableButtons disables up at the first item
			// and down at the last.
			tmp.Items.Exchange(tmp.ItemIndex,tmp.ItemIndex+tmpDir);
			tmp.ItemIndex=index+tmpDir;

			ToList.SetFocus();

			Changed();
		}
		public void ToListDblClick(object Sender)
		{
			BLeftOneClick(this);
		}
		public void FromListDblClick(object Sender)
		{
			BRightOneClick(this);
			// Selects the last ToList item and updates the buttons so up and down reflect that
			// selection.
			ToList.ItemIndex=ToList.Items.Count-1;
			EnableButtons();
		}
		public void BLeftAllClick(object Sender)
		{
			TeePenDlg.Units.TeePenDlg.MoveListAll(ToList.Items,FromList.Items);
			Changed();
		}
		public void BRightAllClick(object Sender)
		{
			TeePenDlg.Units.TeePenDlg.MoveListAll(FromList.Items,ToList.Items);
			Changed();
		}
		public void BLeftOneClick(object Sender)
		{
			TeePenDlg.Units.TeePenDlg.MoveList(ToList,FromList);
			Changed();
		}
		public void BRightOneClick(object Sender)
		{
			TeePenDlg.Units.TeePenDlg.MoveList(FromList,ToList);
			Changed();
			// Once FromList is empty, focus moves to ToList.
			if (FromList.Items.Count==0)
				ToList.SetFocus();
		}
		public void ToListClick(object Sender)
		{
			EnableButtons();
		}
		public void FormShow(object Sender)
		{
			EnableButtons();
			// Focus goes to FromList if it has items, and otherwise to ToList.
			if (FromList.Items.Count>0)
				FromList.SetFocus();
			else
				ToList.SetFocus();
		}
		#endregion

		#region TSelectListForm (Instance) Methods
		#region TSelectListForm Private Methods
		internal void Changed()
		{
			EnableButtons();
			if (OnChange!=null)
				OnChange(this);
		}
		public void EnableButtons()
		{
			// The add buttons need items in FromList and the remove buttons need items in ToList.
			// Up needs a selection below the first item, and down needs a selection above the
			// last.
			BRightOne.Enabled=FromList.Items.Count>0;
			BRightAll.Enabled=BRightOne.Enabled;
			BLeftOne.Enabled=ToList.Items.Count>0;
			BLeftAll.Enabled=BLeftOne.Enabled;

			BMoveUP.Enabled=ToList.ItemIndex>0;
			BMoveDown.Enabled=(ToList.ItemIndex>-1)&&(ToList.ItemIndex<ToList.Items.Count-1);
		}
		#endregion
		#endregion
	}
	#endregion
}
