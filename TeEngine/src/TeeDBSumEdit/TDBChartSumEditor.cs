/*
 * Provides an editor that sets a series to show one aggregate of a data set's field, optionally
 * grouped by another field. BApplyClick encodes the choices as tagged strings. ValueSource becomes
 * the function tag plus the value field, and XLabelsSource becomes the group field, prefixed by a
 * time-step or sort tag. FormShow parses those strings back to restore the combos. EnableTimeStep
 * keeps the combos consistent: a time step is offered only for a date-time group field, and
 * sorting only when no time step applies. Change handlers enable Apply.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;

namespace TeeDBSumEdit
{
	[Borland.Delphi.TUnitName("TeeDBSumEdit")]
    public class TDBChartSumEditor : TeeDBEdit.TBaseDBChartEditor
    {
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TLabel Label2;
        public TeCanvas.TComboFlat CBAgg;
        public TeCanvas.TComboFlat CBValue;
        public TeCanvas.TComboFlat CBGroup;
        public TeCanvas.TComboFlat CBTimeStep;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TLabel Label4;
        public TeCanvas.TComboFlat CBSort;
        public TeCanvas.TComboFlat CBSortType;
        public Borland.Vcl.TPanel PanelButtons;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TButton BOK;
        /// <summary>
        /// Item 1 of CBAgg produces the COUNT tag in BApplyClick, which needs no value field, so
        /// CBValue is disabled for it and when no data set is selected.
        /// </summary>
        public void CBAggChange(System.Object Sender)
        {
            TeCanvas.TComboFlat tmpWith1 = CBValue;
            tmpWith1.Enabled = DataSet() != null && CBAgg.ItemIndex != 1;
            if (tmpWith1.ItemIndex != (-1))
                tmpWith1.Text = tmpWith1.Items.get_Strings(tmpWith1.ItemIndex);
            else
                tmpWith1.Text = "";
            BApply.Enabled = true;
        }
        
        public void CBGroupChange(System.Object Sender)
        {
            EnableTimeStep();
            BApply.Enabled = true;
        }
        
        /// <summary>
        /// Builds ValueSource from the CBAgg index and the value field. For example, index 0 with
        /// field Sales gives "#SUM#Sales". An index outside 0 to 4 adds no tag.
        /// </summary>
        public void BApplyClick(System.Object Sender)
        {
            TeCanvas.TComboFlat tmpAgg;
            string tmpFunc;
            string tmpSt;
            TeEngine.TChartSeries tmpSeries;
            
            switch(CBAgg.ItemIndex)
            {
                case 0: 
                    tmpFunc = "#SUM#";
                    break;
                
                case 1: 
                    tmpFunc = "#COUNT#";
                    break;
                
                case 2: 
                    tmpFunc = "#HIGH#";
                    break;
                
                case 3: 
                    tmpFunc = "#LOW#";
                    break;
                
                case 4: 
                    tmpFunc = "#AVG#";
                    break;
                
                default: 
                    tmpFunc = "";
                    break;
                
            }
            // Without a series, a bar series is added to the chart. If there is no chart either,
            // TheSeries is still null when the next line uses it.
            if (TheSeries == null)
                if (Chart != null)
                    TheSeries = Chart.AddSeries((TeEngine.TChartSeries.SeriesClass) Series.TBarSeries.BarSeriesDefaults.cfd);
            
            TheSeries.DataSource = null;
            tmpAgg = CBValue;
            // With no list selection, the typed text of CBValue is used as the field name.
            if (tmpAgg.ItemIndex == -1)
                TheSeries.MandatoryValueList.ValueSource = tmpFunc + tmpAgg.Text;
            else
                TheSeries.MandatoryValueList.ValueSource = tmpFunc + tmpAgg.Items.get_Strings(tmpAgg.ItemIndex);
            
            tmpSt = "";
            // With no group field, XLabelsSource becomes an empty string.
            if (CBGroup.ItemIndex != (-1))
            {
                tmpSt = CBGroup.CurrentItem();
                // The CBTimeStep index is cast straight to TTeeDBGroup, so its items must follow
                // that enum's order. For example, a month step on field Date gives "#MONTH#Date".
                if (CBTimeStep.Enabled && CBTimeStep.ItemIndex != (-1))
                    tmpSt = "#" + GroupTimeStepName((DBChart.TTeeDBGroup) CBTimeStep.ItemIndex) + "#" + tmpSt;
                else
                {
                    // Sort mode 1 orders the series' values, mode 0 clears both orders, and mode 2
                    // tags the label string. For example, a descending sort on Country gives
                    // "#SORTDES#Country". In mode 1 the CBSortType index is shifted by one to skip
                    // loNone.
                    switch(CBSort.ItemIndex)
                    {
                        case 1: 
                            TheSeries.NotMandatoryValueList.Order = TeEngine.TChartListOrder.loNone;
                            TheSeries.MandatoryValueList.Order = (TeEngine.TChartListOrder) (CBSortType.ItemIndex + 1);
                            break;
                        
                        case 0: 
                            TheSeries.MandatoryValueList.Order = TeEngine.TChartListOrder.loNone;
                            TheSeries.NotMandatoryValueList.Order = TeEngine.TChartListOrder.loNone;
                            break;
                        
                        case 2: 
                        {
                            TheSeries.MandatoryValueList.Order = TeEngine.TChartListOrder.loNone;
                            if (CBSortType.ItemIndex == 0)
                                tmpSt = "#SORTASC#" + tmpSt;
                            else
                                tmpSt = "#SORTDES#" + tmpSt;
                            break;
                        }
                    
                    }
                }
            }
            
            // The data set is assigned last, after both source strings are in place.
            tmpSeries = TheSeries;
            tmpSeries.XLabelsSource = tmpSt;
            tmpSeries.DataSource = DataSet();
            BApply.Enabled = false;
        }
        
        /// <summary>
        /// Field combos are filled before restoring the selections, since IndexOf needs the items
        /// present. Part 1 of ValueSource selects the aggregate and part 2 selects the value field.
        /// </summary>
        public void FormShow(System.Object Sender)
        {
            DBChart.TTeeDBGroup tmpWhere = default(DBChart.TTeeDBGroup);
            string tmpSt;
            TeCanvas.TComboFlat tmpWith2;
            base.FormShow(Sender);
            EnableCombos();
            FillFields(CBValue, CBGroup);
            if (TheSeries != null)
            {
                tmpSt = TheSeries.MandatoryValueList.ValueSource;
                CBAgg.ItemIndex = CBAgg.Items.IndexOf(DBChart.Units.DBChart.TeeGetDBPart(1, tmpSt));
                CBValue.ItemIndex = CBValue.Items.IndexOf(DBChart.Units.DBChart.TeeGetDBPart(2, tmpSt));
                // When the label string has a second part, that part is the group field and the
                // first part is read as a sort order. Otherwise part 1 is tried. If that is also
                // empty, the whole string is taken as the group field name.
                tmpSt = DBChart.Units.DBChart.TeeGetDBPart(2, TheSeries.XLabelsSource);
                TeEngine.TChartListOrder tmpOrder = TeEngine.TChartListOrder.loNone;
                if (tmpSt == null || tmpSt.Length == 0)
                    tmpSt = DBChart.Units.DBChart.TeeGetDBPart(1, TheSeries.XLabelsSource);
                else
                    tmpOrder = DBChart.Units.DBChart.StrToDBOrder(DBChart.Units.DBChart.TeeGetDBPart(1, TheSeries.XLabelsSource));
                if (tmpSt == null || tmpSt.Length == 0)
                    tmpSt = TheSeries.XLabelsSource;
                
                tmpWith2 = CBGroup;
                tmpWith2.ItemIndex = tmpWith2.Items.IndexOf(tmpSt);
                EnableTimeStep();
                if (CBTimeStep.Enabled)
                    if (TeeDBSumEdit.Units.TeeDBSumEdit.TeeGetDBGroup(TheSeries.XLabelsSource, ref tmpWhere))
                        CBTimeStep.ItemIndex = (int) tmpWhere;
                
                // Restoring the sort follows a precedence: a sort tag in the labels gives mode 2,
                // an order on the mandatory values gives mode 1, and otherwise mode 0. The order
                // is converted back to an index by subtracting one, reversing the shift in
                // BApplyClick.
                CBSort.Enabled = !CBTimeStep.Enabled && CBGroup.ItemIndex != (-1);
                if (CBSort.Enabled)
                {
                    if (tmpOrder != TeEngine.TChartListOrder.loNone)
                    {
                        CBSort.ItemIndex = 2;
                        CBSortType.ItemIndex = (int) tmpOrder - 1;
                    }
                    else if (TheSeries.MandatoryValueList.Order != TeEngine.TChartListOrder.loNone)
                    {
                        CBSort.ItemIndex = 1;
                        CBSortType.ItemIndex = (int) TheSeries.MandatoryValueList.Order - 1;
                    }
                    else
                        CBSort.ItemIndex = 0;
                }
                
                CBSortType.Enabled = CBSort.Enabled && CBSort.ItemIndex > 0;
                CheckCount();
            }
            
            // Translation runs after all combos and captions are set, including when there is no
            // series.
            TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
        }
        
        public void CBSourcesChange(System.Object Sender)
        {
            base.CBSourcesChange(Sender);
            EnableCombos();
            FillFields(CBValue, CBGroup);
        }
        
        public void CBSortChange(System.Object Sender)
        {
            CBSortType.Enabled = CBSort.ItemIndex > 0;
            BApply.Enabled = true;
        }
        
        public void CBSortTypeChange(System.Object Sender)
        {
            BApply.Enabled = true;
        }
        
        /// <summary>
        /// Both sort combos start at index 0, so Apply has a defined sort mode before any user
        /// choice.
        /// </summary>
        public void FormCreate(System.Object Sender)
        {
            base.FormCreate(Sender);
            CBSortType.ItemIndex = 0;
            CBSort.ItemIndex = 0;
        }
        
        /// <summary>
        /// Repeats the enabling rule of CBAggChange. When CBValue is enabled, it also reselects the
        /// value field named in part 2 of ValueSource. It reads TheSeries, so it needs a series.
        /// </summary>
        internal void CheckCount()
        {
            TeCanvas.TComboFlat tmpWith1 = CBValue;
            tmpWith1.Enabled = DataSet() != null && CBAgg.ItemIndex != 1;
            if (tmpWith1.Enabled)
            {
                tmpWith1.ItemIndex = tmpWith1.Items.IndexOf(DBChart.Units.DBChart.TeeGetDBPart(2, TheSeries.MandatoryValueList.ValueSource));
                if (tmpWith1.ItemIndex != (-1))
                    tmpWith1.Text = tmpWith1.Items.get_Strings(tmpWith1.ItemIndex);
                else
                    tmpWith1.Text = "";
            }
            else
                CBValue.Text = "";
        }
        
        /// <summary>
        /// The sort combos are left out here because EnableTimeStep governs them.
        /// </summary>
        internal void EnableCombos()
        {
            TeeProcs.Units.TeeProcs.EnableControls(DataSet() != null, new Borland.Vcl.TControl[] { CBAgg, CBValue, CBTimeStep, CBGroup });
        }
        
        /// <summary>
        /// With no group field, the time step and both sort combos are disabled and the step is
        /// deselected. Otherwise a time step is offered only for a date-time field, and sorting
        /// only when no time step applies. When sorting is disabled, its mode is forced to 0 so
        /// Apply sees no sort.
        /// </summary>
        internal void EnableTimeStep()
        {
            if (CBGroup.ItemIndex == (-1))
            {
                CBTimeStep.ItemIndex = -1;
                CBTimeStep.Enabled = false;
                CBSort.Enabled = false;
                CBSortType.Enabled = false;
            }
            else
            {
                CBTimeStep.Enabled = DBChart.Units.DBChart.TeeFieldType(GetFieldTypeByName(this, CBGroup.CurrentItem())) == DBChart.TTeeFieldType.tftDateTime;
                CBSort.Enabled = !CBTimeStep.Enabled;
                if (!CBSort.Enabled)
                    CBSort.ItemIndex = 0;
                CBSortType.Enabled = CBSort.ItemIndex > 0;
            }
        }
        
        /// <summary>
        /// Expects DataSet() to be non-null. Live fields are read when the data set has any.
        /// Otherwise FieldDefs are refreshed and searched by name, and a name that is not found
        /// makes IndexOf return -1.
        /// </summary>
        private static TFieldType GetFieldTypeByName(TDBChartSumEditor Self, string AName)
        {
            TDataSet tmpDatas;
            TFieldType Result;
            tmpDatas = Self.DataSet();
            if (tmpDatas.FieldCount > 0)
                Result = tmpDatas.FieldByName(AName).DataType;
            else
            {
                tmpDatas.FieldDefs.Update();
                Result = tmpDatas.FieldDefs.get_Items(tmpDatas.FieldDefs.IndexOf(AName)).DataType;
            }
            return Result;
        }
        
        /// <summary>
        /// Gives the tag text for each grouping step. A value outside the listed cases gives an
        /// empty tag, so the label string becomes "##" followed by the field.
        /// </summary>
        private static string GroupTimeStepName(DBChart.TTeeDBGroup Group)
        {
            string Result;
            switch(Group)
            {
                case DBChart.TTeeDBGroup.dgHour: 
                    Result = "HOUR";
                    break;
                
                case DBChart.TTeeDBGroup.dgDay: 
                    Result = "DAY";
                    break;
                
                case DBChart.TTeeDBGroup.dgWeek: 
                    Result = "WEEK";
                    break;
                
                case DBChart.TTeeDBGroup.dgWeekDay: 
                    Result = "WEEKDAY";
                    break;
                
                case DBChart.TTeeDBGroup.dgMonth: 
                    Result = "MONTH";
                    break;
                
                case DBChart.TTeeDBGroup.dgQuarter: 
                    Result = "QUARTER";
                    break;
                
                case DBChart.TTeeDBGroup.dgYear: 
                    Result = "YEAR";
                    break;
                
                default: 
                    Result = "";
                    break;
                
            }
            return Result;
        }
        
        static TDBChartSumEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBSumEdit.Units.TeeDBSumEdit).TypeHandle);
        }
        
        public TDBChartSumEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TDBChartSumEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.CreateOptions) 0)] [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
