using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeeProcs;
using TeeProcs.Units;
using TeeTranslate.Units;

namespace TeeTranslate
{
	/// <summary>
	/// TAskLanguage class. 
	/// </summary>
	[TUnitName("TeeTranslate")]
	public class TAskLanguage : TForm
	{
		/// <summary>
		/// TAskLanguage variable.OKBtn class variable.
		/// Access via instances only, eg: x.OKBtn
		/// </summary>
		public TButton OKBtn;

		/// <summary>
		/// TAskLanguage variable.CancelBtn class variable.
		/// Access via instances only, eg: x.CancelBtn
		/// </summary>
		public TButton CancelBtn;

		/// <summary>
		/// TAskLanguage variable.LBLangs class variable.
		/// Access via instances only, eg: x.LBLangs
		/// </summary>
		public TListBox LBLangs;

		/// <summary>
		/// TAskLanguage variable.Label1 class variable.
		/// Access via instances only, eg: x.Label1
		/// </summary>
		public TLabel Label1;
		/// <summary>
		/// Event method TAskLanguage.FormCreate
		/// 
		/// </summary>
		public void FormCreate(object Sender)
		{
			int I;
			int J;

			BorderStyle = TFormBorderStyle.bsDialog;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
			for (I = 0; (I <= (LBLangs.Items.Count - 1)); I++)
			{
				// Items are stored as "Name,Number": the number goes into the item's Objects slot
				// and only the name stays visible. Items without a comma keep no number.
				J = Borland.Delphi.Units.System.Pos(",", LBLangs.Items.get_Strings(I));
				if (J > 0)
				{
					LBLangs.Items.set_Objects(I, (object)Borland.Vcl.Units.SysUtils.StrToInt(LBLangs.Items.get_Strings(I).Substring(J)));
					LBLangs.Items.set_Strings(I, LBLangs.Items.get_Strings(I).Substring(0, J - 1));
				}
			}
			// Selects the saved language, falls back to the first entry, and leaves no selection
			// only when the list is empty.
			J = TeeTranslate.Units.TeeTranslate.TeeLanguageRegistry();
			LBLangs.ItemIndex = -1;
			for (I = 0; (I <= (LBLangs.Items.Count - 1)); I++)
			{
				if ((LBLangs.Items.get_Objects(I) is int) && ((int)(LBLangs.Items.get_Objects(I)) == J))
				{
					LBLangs.ItemIndex = I;
					break;
				}
			}
			if ((LBLangs.ItemIndex == -1) && (LBLangs.Items.Count > 0))
			{
				LBLangs.ItemIndex = 0;
			}
		}

		/// <summary>
		/// Event method TAskLanguage.OKBtnClick
		/// 
		/// </summary>
		public void OKBtnClick(object Sender)
		{
			// Saves only when an item is selected and it had a ",Number" suffix; otherwise
			// nothing is stored.
			if ((LBLangs.ItemIndex >= 0) && (LBLangs.Items.get_Objects(LBLangs.ItemIndex) is int))
				TeeTranslate.Units.TeeTranslate.TeeLanguageSaveRegistry((int)(LBLangs.Items.get_Objects(LBLangs.ItemIndex)));
		}

		/// <summary>
		/// Event method TAskLanguage.LBLangsDblClick
		/// 
		/// </summary>
		public void LBLangsDblClick(object Sender)
		{
			OKBtnClick(this);
			ModalResult = TModalResult.mrOk;
		}

		public TAskLanguage(Component AOwner): base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TAskLanguage(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options): base(AOwner, Dummy, Options)
		{
		}
	}
}
