/*
 * Lets the user bind a chart series to dataset fields: one field per value list, a labels field,
 * and a date-time flag per value list. FormShow builds a combo, a caption label and a check box
 * for each value list inside GroupFields, then calls SetFields. SetFields clears the combos,
 * refills them from the selected dataset through FillDataFields and AddFieldToCombos, and
 * reselects the series' current sources. The change handlers only enable Apply. BApplyClick
 * validates the typed texts, writes ValueSource, DateTime and XLabelsSource back to the series,
 * and reattaches the dataset. The control arrays are indexed by value-list position and filled
 * only by FormShow, so it must run before SetFields or Apply touch them.
 */
namespace DBEditCh
{
	#region DBEditCh.pas
	[Borland.Delphi.TUnitNameAttribute("DBEditCh")]
	public class TDBChartEditor : TeeDBEdit.TBaseDBChartEditor
	{
		/// <summary>
		/// The three arrays have 16 slots indexed by value-list position; FormShow creates entries
		/// only for the first ValuesList.Count slots.
		/// </summary>
		internal Borland.Vcl.TLabel[] LabelValues = new Borland.Vcl.TLabel[16];
		internal Borland.Vcl.TCheckBox[] CBDateTime = new Borland.Vcl.TCheckBox[16];
		public Borland.Vcl.TScrollBox GroupFields;
		public Borland.Vcl.TLabel LLabels;
		public TeCanvas.TComboFlat CBLabelsField;
		public TeCanvas.TComboFlat[] CBValues = new TeCanvas.TComboFlat[16];
		/// <summary>
		/// Shared by the labels combo and every date-time check box, which FormShow wires to it;
		/// any edit just enables Apply.
		/// </summary>
		public void CBLabelsFieldChange(object Sender)
		{
			BApply.Enabled = true;
		}

		public void FormShow(object Sender)
		{
			// Base setup runs first; if TheSeries is still null, no controls are built and only
			// Apply is disabled.
			base.FormShow(Sender);
			if (TheSeries != null)
			{
				int Row;
				Borland.Vcl.TCheckBox CB;
				TeCanvas.TComboFlat Combo;
				Borland.Vcl.TLabel ALabel;
				string tmpS;
				TeEngine.TChartSeries with_1 = TheSeries;
				{
					// Row runs from 0 to Count-1; an empty ValuesList creates no controls.
					var stop_1 = with_1.ValuesList.Count - 1;
					Row = 0;
					if (stop_1 >= Row)
					{
						int stop_1a = stop_1 + 1;
						do
						{
							tmpS = with_1.ValuesList[Row].Name;
							CBValues[Row] = new TeCanvas.TComboFlat(this);
							Combo = CBValues[Row];
							Combo.Left = CBLabelsField.Left;
							Combo.Style = Borland.Vcl.TComboBoxStyle.csDropDown;
							Combo.HelpContext = (Borland.Vcl.THelpContext)178;
							Combo.Width = CBLabelsField.Width;
							// Rows are spaced by combo height plus 4; with labels combo Top 10 and
							// Height 21 and combo height 21, row 0 gets 2+10+21+1 = 34 and row 1
							// gets 2+10+21+26 = 59.
							Combo.Top = 2 + CBLabelsField.Top + CBLabelsField.Height + ((CBValues[Row].Height + 4) * Row + 1);
							Combo.OnChange = CBValuesChange;
							// The row number in Tag lets CBValuesChange find the matching
							// date-time check box.
							Combo.Tag = Borland.Vcl.VariantHelper.op_Implicit(Row);
							Combo.Parent = GroupFields;
                            // The combo, label and check box of a row all use this same visibility
                            // test on the value list name.
                            Combo.Visible = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tmpS, "") != 0;
							LabelValues[Row] = new Borland.Vcl.TLabel(this);
							ALabel = LabelValues[Row];
							ALabel.Alignment = Borland.Vcl.TAlignment.taRightJustify;
							ALabel.Parent = GroupFields;
							ALabel.Top = CBValues[Row].Top + 4;
							ALabel.Caption = tmpS + ":";
							ALabel.Visible = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tmpS, "") != 0;
							ALabel.AutoSize = true;
							// AutoSize is set before this line so Width matches the caption, which
							// right-aligns the label on LLabels' right edge.
							ALabel.Left = LLabels.Left + LLabels.Width - ALabel.Width;
							// The mandatory value list's caption is shown in bold.
							if (with_1.ValuesList[Row] == with_1.MandatoryValueList)
							{
								ALabel.Font.Style = Borland.Vcl.TFontStyles.fsBold;
							}
							CBDateTime[Row] = new Borland.Vcl.TCheckBox(this);
							CB = CBDateTime[Row];
							CB.Parent = GroupFields;
							CB.Left = CBLabelsField.Left + CBLabelsField.Width + 6;
							CB.Top = CBValues[Row].Top;
							CB.HelpContext = (Borland.Vcl.THelpContext)178;
							CB.Caption = TeeConst.Units.TeeConst.TeeMsg_DateTime;
							// The extra "www" adds room for the check mark next to the caption
							// text.
							CB.Width = Canvas.TextWidth(CB.Caption + "www");
							CB.Tag = Borland.Vcl.VariantHelper.op_Implicit(Row);
                            CB.Visible = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tmpS, "") != 0;
							CB.OnClick = CBLabelsFieldChange;
							Row++;
						} while (!(Row == stop_1a));
					}
				}
				// Runs only after every row's combo exists, because SetFields clears and fills
				// CBValues by index.
				SetFields();
			}
			// The controls now mirror the series, so nothing is pending until the user edits
			// something.
			BApply.Enabled = false;
		}

		public void BApplyClick(object Sender)
		{
			int tmpI;
			TeEngine.TChartValueList tmp;
			if (TheSeries != null)
			{
				TeEngine.TChartSeries with_1 = TheSeries;
				// The series is detached while its sources change, and the finally block
				// reattaches the currently selected dataset even if validation throws.
				with_1.DataSource = null;
				try
				{
					// Validation runs before any value list is written, so a field-not-found error
					// leaves every ValueSource and DateTime unchanged.
					ValidateComboSelections();
					{
						int stop_2 = with_1.ValuesList.Count - 1;
						tmpI = 0;
						if (stop_2 >= tmpI)
						{
							int stop_2a = stop_2 + 1;
							do
							{
								tmp = with_1.ValuesList[tmpI];
								tmp.ValueSource = CBValues[tmpI].Text;
								tmp.DateTime = CBDateTime[tmpI].Checked;
								tmpI++;
							} while (!(tmpI == stop_2a));
						}
					}
					with_1.XLabelsSource = CBLabelsField.Text;
				}
				finally
				{
					with_1.DataSource = DataSet();
				}
			}
			// Apply is disabled even when there is no series.
			BApply.Enabled = false;
		}

		public void CBSourcesChange(object Sender)
		{
			base.CBSourcesChange(Sender);
			// The selected source may have changed, so the field lists are rebuilt.
			SetFields();
		}

        internal void CBValuesChange(object Sender)
		{
			// Sender is one of the value combos created in FormShow.
			TeCanvas.TComboFlat CB = Sender as TeCanvas.TComboFlat;
			// Text typed without picking an item leaves the check box as it is.
			if (CB.ItemIndex != -1)
			{
				Borland.Vcl.TField tmpField = DataSet().FindField(CB.Items.get_Strings(CB.ItemIndex));
				Borland.Vcl.TCheckBox with_1 = CBDateTime[Borland.Vcl.VariantHelper.op_Implicit(CB.Tag)];
				{
                    // Picking a field whose type maps to date-time ticks the row's check box; a
                    // field that is not found or has another type clears it.
                    with_1.Checked = tmpField != null && DBChart.Units.DBChart.TeeFieldType(tmpField.DataType) == DBChart.TTeeFieldType.tftDateTime;
				}
			}
			BApply.Enabled = true;
		}

		internal void SetFields()
		{
			int ValI;
			TeCanvas.TComboFlat with_1;
			TeCanvas.TComboFlat with_2;
			// All combos are emptied and enabled only while a source is selected in CBSources.
			CBLabelsField.Clear();
			CBLabelsField.Enabled = !(CBSources.ItemIndex == -1);
			{
				int stop_3 = TheSeries.ValuesList.Count - 1;
				ValI = 0;
				if (stop_3 >= ValI)
				{
					int stop_3a = stop_3 + 1;
					do
					{
						with_1 = CBValues[ValI];
						with_1.Clear();
						with_1.Enabled = CBLabelsField.Enabled;
						ValI++;
					} while (!(ValI == stop_3a));
				}
			}
			// With no source selected the combos stay empty, so the IndexOf lookups below return
			// -1.
			if (CBSources.ItemIndex != -1)
			{
				FillDataFields();
			}
			with_2 = CBLabelsField;
			// If the series' current labels source is not among the items, IndexOf gives -1 and
			// nothing is selected; the value combos below work the same way.
			with_2.ItemIndex = with_2.Items.IndexOf(TheSeries.XLabelsSource);
			{
				TeEngine.TChartValueLists with_3 = TheSeries.ValuesList;
				{
					var stop_4 = with_3.Count - 1;
					ValI = 0;
					if (stop_4 >= ValI)
					{
						int stop_4a = stop_4 + 1;
						do
						{
							TeCanvas.TComboFlat with_4 = CBValues[ValI];
							with_4.ItemIndex = with_4.Items.IndexOf(with_3[ValI].ValueSource);
							CBDateTime[ValI].Checked = with_3[ValI].DateTime;
							ValI++;
						} while (!(ValI == stop_4a));
					}
				}
			}
		}

		internal void SetTextItemIndex(TeCanvas.TComboFlat Combo)
		{
			// Aligns the selection with the typed text; with items Sales and Date and text Date,
			// ItemIndex becomes 1, and unmatched text gives -1.
			int I = Combo.Items.IndexOf(Combo.Text);
			if (I != Combo.ItemIndex)
			{
				Combo.ItemIndex = I;
			}
		}

		protected internal override bool IsValid(System.ComponentModel.Component AComponent)
		{
			// Only datasets are accepted as sources.
			bool Result = AComponent is Borland.Vcl.TDataSet;
			return Result;
		}

		internal void FillDataFields()
		{
			int I;
			Borland.Vcl.TDataSet DataSet = this.DataSet();
            // Uses the field objects when the dataset has them; otherwise it refreshes FieldDefs
            // and reads names and types from the definitions.
            if (DataSet.FieldCount > 0)
            {
                {
                    var stop_5 = DataSet.FieldCount - 1;
                    I = 0;
                    if (stop_5 >= I)
                    {
                        int stop_5a = stop_5 + 1;
                        do
                        {
                            AddFieldToCombos(DataSet.Fields.get_Fields(I).FieldName,
                                DataSet.Fields.get_Fields(I).DataType);
                            I++;
                        } while (!(I == stop_5a));
                    }
                }
            }
            else
            {
                DataSet.FieldDefs.Update();
                {
                    var stop_6 = DataSet.FieldDefs.Count - 1;
                    I = 0;
                    if (stop_6 >= I)
                    {
                        int stop_6a = stop_6 + 1;
                        do
                        {
                            AddFieldToCombos(DataSet.FieldDefs.get_Items(I).Name, DataSet.FieldDefs.get_Items(I).DataType);
                            I++;
                        } while (!(I == stop_6a));
                    }
                }
            }
		}

        internal void AddFieldToCombos(string tmpSt, Borland.Vcl.TFieldType tmpType)
        {
			// Number and date-time fields go into the labels combo and every value combo; text
			// fields go only into the labels combo; other types are skipped.
			switch(DBChart.Units.DBChart.TeeFieldType(tmpType))
			{
				case DBChart.TTeeFieldType.tftNumber: case DBChart.TTeeFieldType.tftDateTime:
					CBLabelsField.Items.Add(tmpSt);
					{
						var stop_7 = TheSeries.ValuesList.Count - 1;
						int tmpI = 0;
						if (stop_7 >= tmpI)
						{
							int stop_7a = stop_7 + 1;
							do
							{
								CBValues[tmpI].Items.Add(tmpSt);
								tmpI++;
							} while (!(tmpI == stop_7a));
						}
					}
					break;
				case DBChart.TTeeFieldType.tftText:
					CBLabelsField.Items.Add(tmpSt);
					break;
			}
		}
		static void RaiseFieldNotFound(string AFieldName)
		{
			// Throws a chart exception whose message includes the field name, and only when the
			// name passes this comparison.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AFieldName, "") != 0)
			{
				throw TeEngine.ChartException.CreateFmt(TeEngine.ChartException.ChartErrorKind.cco, TeeConst.Units.TeeConst.TeeMsg_FieldNotFound, new object[] { AFieldName});
			}
		}

		internal void ValidateComboSelections()
		{
			// Each value combo is checked in order and the labels combo last; the first unmatched
			// text raises.
			for (int tmpI = 0; tmpI < TheSeries.ValuesList.Count; tmpI++)
			{
				TeCanvas.TComboFlat Combo = CBValues[tmpI];
				SetTextItemIndex(Combo);
				if (Combo.ItemIndex == -1)
				{
					RaiseFieldNotFound(Combo.Text);
				}
			}
			SetTextItemIndex(CBLabelsField);
			if (CBLabelsField.ItemIndex == -1)
			{
				RaiseFieldNotFound(CBLabelsField.Text);
			}
		}

		public override void Translate()
		{
			int tmpI;
			Borland.Vcl.TControl[] Flat;
			if (TheSeries != null)
			{
				// One slot for the labels combo plus one per value list: index 0 is the labels
				// combo, and value combo i goes to i+1.
				Flat = new Borland.Vcl.TControl[TheSeries.ValuesList.Count + 1];
			}
			else
			{
				Flat = null;
			}
			try
			{
				if (TheSeries != null)
				{
					Flat[0] = CBLabelsField;
					{
						var stop_8 = TheSeries.ValuesList.Count - 1;
						tmpI = 0;
						if (stop_8 >= tmpI)
						{
							int stop_8a = stop_8 + 1;
							do
							{
								Flat[tmpI + 1] = CBValues[tmpI];
								tmpI++;
							} while (!(tmpI == stop_8a));
						}
					}
				}
			}
			finally
			{
				Flat = null;
			}
		}

		public TDBChartEditor(System.ComponentModel.Component AOwner)
		: base(AOwner)
		{
			
		}
		
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TDBChartEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.CreateOptions.caNone)] Borland.Vcl.TCustomForm.CreateOptions a)
		: base(AOwner, Dummy, a)
		{
			// The CreateNew constructor allocates the three 16-slot control arrays.
			LabelValues = new Borland.Vcl.TLabel[16];
			CBDateTime = new Borland.Vcl.TCheckBox[16];
			CBValues = new TeCanvas.TComboFlat[16];
		}
		static TDBChartEditor()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBEditCh.Units.DBEditCh).TypeHandle);
		}
	}
	#endregion
}
