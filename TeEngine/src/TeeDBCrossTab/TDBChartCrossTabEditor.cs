/*
 * Lets the user bind a series to a TDBCrossTabSource that groups a dataset's value field by a
 * group field, using either a sum or a count. FormShow reuses the series' existing cross-tab
 * source, or creates a new uniquely named one owned by the series' owner, and loads the combos and
 * check boxes from it. BApplyClick copies the combo and check box states back into that source.
 * FormDestroy frees a source that was never attached to a series. The other handlers just enable
 * Apply.
 */
namespace TeeDBCrossTab
{
	#region TeeDBCrossTab.pas
	[Borland.Delphi.TUnitNameAttribute("TeeDBCrossTab")]
	public partial class TDBChartCrossTabEditor : TeeDBEdit.TBaseDBChartEditor
	{
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TLabel Label3;
		public TeCanvas.TComboFlat CBAgg;
		public TeCanvas.TComboFlat CBValue;
		public TeCanvas.TComboFlat CBGroup;
		public Borland.Vcl.TCheckBox CBActive;
		public Borland.Vcl.TLabel Label4;
		public TeCanvas.TComboFlat CBLabels;
		public Borland.Vcl.TCheckBox CBCase;
		public Borland.Vcl.TCheckBox CBHide;
		public Borland.Vcl.TPanel PanelButtons;
		public Borland.Vcl.TPanel Panel2;
		public Borland.Vcl.TButton BOK;
		public void CBSourcesChange(object Sender)
		{
			base.CBSourcesChange(Sender);
			EnableCombos();
			FillFields(new Borland.Vcl.TComboBox[3]{CBValue, CBGroup, CBLabels});
			BApply.Enabled = true;
		}

		public void FormShow(object Sender)
		{
			SkipValidation = true;
			base.FormShow(Sender);
			if (TheSeries != null)
			{
				if (TheSeries.DataSource is TDBCrossTabSource)
				{
					DataSource = TheSeries.DataSource as TDBCrossTabSource;
				}
				else
				{
					// A new source gets the series' owner as owner and a unique name within that
					// owner; it is not attached until Apply.
					DataSource = new TDBCrossTabSource(Borland.Vcl.TComponentHelper.get_Owner(TheSeries));
                    DataSource.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName(Borland.Vcl.TComponentHelper.get_Owner(DataSource), "DBCrossTabSource");
				}
				// A new source has no dataset yet, so the lookup can leave no dataset selected.
				CBSources.ItemIndex = CBSources.Items.IndexOfObject(DataSource.DataSet);
				EnableCombos();
				FillFields(new Borland.Vcl.TComboBox[3]{CBValue, CBGroup, CBLabels});
				// Only gfSum maps to item 0; any other formula shows item 1.
				if (DataSource.Formula == TGroupFormula.gfSum)
				{
					CBAgg.ItemIndex = 0;
				}
				else
				{
					CBAgg.ItemIndex = 1;
				}
				CBValue.ItemIndex = CBValue.Items.IndexOf(DataSource.ValueField);
				CBGroup.ItemIndex = CBGroup.Items.IndexOf(DataSource.GroupField);
				CBLabels.ItemIndex = CBLabels.Items.IndexOf(DataSource.LabelField);
				CBActive.Checked = DataSource.Active;
				CBCase.Checked = DataSource.CaseSensitive;
				CBHide.Checked = DataSource.HideSeries;
				// Apply starts enabled when the source is not yet the series' data source, so a
				// newly created source can be attached right away.
				BApply.Enabled = TheSeries == null ? false : DataSource != TheSeries.DataSource;
				TeeProcs.Units.TeeProcs.TeeTranslateControl(this, new Borland.Vcl.TControl[3]{CBValue, CBGroup, CBLabels});
			}
		}

		public void BApplyClick(object Sender)
		{
			CheckReplaceSource(DataSource);

			TheSeries.Tag = Borland.Vcl.VariantHelper.op_Implicit((sbyte)0);
			TDBCrossTabSource with_1 = DataSource;
			// Item 0 means sum; any other index, including -1 for no selection, means count.
			switch (CBAgg.ItemIndex)
			{
				case 0:
					with_1.Formula = TGroupFormula.gfSum;
					break;
				default:
					with_1.Formula = TGroupFormula.gfCount;
					break;
			}
			// Each field name is the selected item, or the typed text when nothing is selected.
			with_1.ValueField = GetComboValue(CBValue);
			with_1.GroupField = GetComboValue(CBGroup);
			with_1.LabelField = GetComboValue(CBLabels);
			with_1.DataSet = this.DataSet();
			with_1.CaseSensitive = CBCase.Checked;
			with_1.HideSeries = CBHide.Checked;
			with_1.Active = CBActive.Checked;
			BApply.Enabled = false;
		}

		public void CBAggChange(object Sender)
		{
			BApply.Enabled = true;
		}

		public void FormDestroy(object Sender)
		{
			// A source created by FormShow but never applied has no series, so it is freed here.
			if (DataSource != null && DataSource.Series == null)
			{
				DataSource.Free();
			}
		}

		public void CBActiveClick(object Sender)
		{
			BApply.Enabled = true;
		}

		public void CBCaseClick(object Sender)
		{
			BApply.Enabled = true;
		}

		public void CBHideClick(object Sender)
		{
			BApply.Enabled = true;
		}

		internal void EnableCombos()
		{
            // The aggregate and field combos are enabled only while a dataset is selected.
            TeeProcs.Units.TeeProcs.EnableControls(DataSet() != null, new Borland.Vcl.TControl[4]{CBAgg, CBValue, CBGroup, CBLabels});
        }

		static string GetComboValue(Borland.Vcl.TComboBox Combo)
		{
			string Result;
			// No selection means the user typed a value, so the raw text is returned; otherwise
			// the selected item's string is returned.
			if (Combo.ItemIndex == -1)
			{
				Result = Combo.Text;
			}
			else
			{
				Result = Combo.Items.get_Strings(Combo.ItemIndex);
			}
			return Result;
		}

		public override void Translate()
		{
			// The three field combos are passed to the translation call together with the form.
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this, new Borland.Vcl.TControl[3]{CBValue, CBGroup, CBLabels});
		}

		public TDBChartCrossTabEditor(System.ComponentModel.Component AOwner)
		: base(AOwner)
		{
		}
		
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TDBChartCrossTabEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.CreateOptions.caNone)] Borland.Vcl.TCustomForm.CreateOptions a)
		: base(AOwner, Dummy, a)
		{
		}
		static TDBChartCrossTabEditor()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBCrossTab.Units.TeeDBCrossTab).TypeHandle);
		}
	}
	#endregion
}
