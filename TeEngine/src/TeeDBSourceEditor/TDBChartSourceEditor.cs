/*
 * Provides an editor that binds a chart series to a TDataSource by choosing which of its fields
 * feed the series' mandatory values. FormShow builds a two-list selector with a navigator docked
 * beneath it, then fills the lists. FillFields puts numeric and date-time fields, plus any
 * aggregate fields, into the available list and moves those already named in the series'
 * ValueSource to the chosen list. Any change in the selector enables Apply. BApplyClick joins the
 * chosen names with semicolons into ValueSource and re-attaches the data source. ISources and
 * INavig must exist before FillFields runs.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;

namespace TeeDBSourceEditor
{
    [Borland.Delphi.TUnitName("TeeDBSourceEditor")]
    public class TDBChartSourceEditor : TeeDBEdit.TBaseDBChartEditor
    {
        /// <summary>
        /// Created in FormShow and freed in FormDestroy. FillFields uses it, so it must exist
        /// before any field fill.
        /// </summary>
        internal TDBNavigator INavig;
        /// <summary>
        /// Holds the available fields in FromList and the chosen fields in ToList, in the order
        /// they will be written to ValueSource.
        /// </summary>
        internal TeeSelectList.TSelectListForm ISources;
        /// <summary>
        /// The series is detached first and reattached only after ValueSource holds the new list.
        /// For example, ToList items Sales and Cost produce the ValueSource "Sales;Cost", and an
        /// empty ToList produces an empty string.
        /// </summary>
        public void BApplyClick(System.Object Sender)
        {
            int tmpItem;
            int tmp1;
            string tmpValues;
            TStrings tmpStrs;
            
            TheSeries.DataSource = null;
            tmpStrs = ISources.ToList.Items;
            if (tmpStrs.Count > 0)
            {
                tmpValues = tmpStrs.get_Strings(0);
                for (tmp1 = tmpStrs.Count - 1, tmpItem = 1; tmpItem <= tmp1; tmpItem++)
                    tmpValues = tmpValues + ";" + tmpStrs.get_Strings(tmpItem);
            }
            else
                tmpValues = "";
            TheSeries.MandatoryValueList.ValueSource = tmpValues;
            // The navigator follows the same source as the series, so browsing moves the records
            // the chart reads.
            TheSeries.DataSource = DataSource();
            INavig.DataSource = DataSource();
            BApply.Enabled = false;
        }
        
        /// <summary>
        /// The base show runs first, so CBSources is already filled when FillFields reads the
        /// selected data source at the end.
        /// </summary>
        public void FormShow(System.Object Sender)
        {
            base.FormShow(Sender);
            ISources = new TeeSelectList.TSelectListForm(this);
            ISources.Align = TAlign.alClient;
            ISources.OnChange = OnChangeSources;
            TeePenDlg.Units.TeePenDlg.AddFormTo(ISources, this, TheSeries);
            INavig = new TDBNavigator(this);
            TDBNavigator tmpWith1 = INavig;
            // Builds a set from bit flags, one bit per button, keeping only the navigation and
            // refresh buttons.
            tmpWith1.VisibleButtons = (TNavButtonSet) ((1 << (int) TNavigateBtn.nbFirst) | (1 << (int) TNavigateBtn.nbPrior) |
                (1 << (int) TNavigateBtn.nbNext) | (1 << (int) TNavigateBtn.nbLast) | (1 << (int) TNavigateBtn.nbRefresh));
            tmpWith1.Flat = true;
            tmpWith1.Parent = ISources;
            tmpWith1.Align = TAlign.alBottom;
            TeeProcs.Units.TeeProcs.TeeTranslateControl(ISources);
            LLabel.Caption = TeeConst.Units.TeeConst.TeeMsg_AskDataSource;
            FillFields();
        }
        
        /// <summary>
        /// After the base handling, the field lists are rebuilt for the new source. XLabelsSource
        /// is cleared because a label field name from the previous source may not exist in the new
        /// one.
        /// </summary>
        public void CBSourcesChange(System.Object Sender)
        {
            base.CBSourcesChange(Sender);
            FillFields();
            TheSeries.XLabelsSource = "";
        }
        
        /// <summary>
        /// Only the navigator is freed explicitly here.
        /// </summary>
        public void FormDestroy(System.Object Sender)
        {
            INavig.Free();
        }
        
        /// <summary>
        /// Unlike the base FillFields, this fills the selector lists, and it shadows the base
        /// overload when called with no arguments. Both lists are cleared on every call, even when
        /// no data source or data set is selected.
        /// </summary>
        internal void FillFields()
        {
            int tmpField;
            string tmpName;
            TStrings tmpStrs;
            TDataSet tmpDatas;
            int tmp2;
            string tmpSt;
            int tmp4;
            int tmp5;
            ISources.FromList.Clear();
            ISources.ToList.Clear();
            INavig.DataSource = DataSource();
            if (DataSource() != null && DataSource().DataSet != null)
            {
                tmpDatas = DataSource().DataSet;
                // When the data set is closed, FieldDefs are refreshed and read instead of live
                // fields. Aggregate fields are added in either case.
                if (tmpDatas.FieldCount > 0)
                {
                    for (tmp4 = tmpDatas.FieldCount - 1, tmpField = 0; tmpField <= tmp4; tmpField++)
                        AddFieldToSourceList(this, tmpDatas.Fields.get_Fields(tmpField).FieldName, tmpDatas.Fields.get_Fields(tmpField).DataType);
                    
                    AddAggregateFieldsToList(this);
                }
                else
                {
                    tmpDatas.FieldDefs.Update();
                    for (tmp5 = tmpDatas.FieldDefs.Count - 1, tmpField = 0; tmpField <= tmp5; tmpField++)
                        AddFieldToSourceList(this, tmpDatas.FieldDefs.get_Items(tmpField).Name, tmpDatas.FieldDefs.get_Items(tmpField).DataType);
                    
                    AddAggregateFieldsToList(this);
                }
                
                // Walks the field names in ValueSource in order and moves each one present in
                // FromList to ToList. For example, ValueSource "Cost;Sales" with fields Sales,
                // Cost and Qty leaves ToList holding Cost and Sales, and FromList holding Qty.
                // Names not present in FromList are skipped.
                tmpSt = TheSeries.MandatoryValueList.ValueSource;
                for (tmp2 = TeeProcs.Units.TeeProcs.TeeNumFields(tmpSt), tmpField = 1; tmpField <= tmp2; tmpField++)
                {
                    tmpName = TeeProcs.Units.TeeProcs.TeeExtractField(tmpSt, tmpField);
                    tmpStrs = ISources.FromList.Items;
                    if (tmpStrs.IndexOf(tmpName) != -1)
                    {
                        ISources.ToList.Items.Add(tmpName);
                        tmpStrs.Delete(tmpStrs.IndexOf(tmpName));
                    }
                }
            }
            
            // Button states are refreshed after the lists change, including when both lists are
            // empty.
            ISources.EnableButtons();
        }
        
        /// <summary>
        /// Returns null when nothing is selected or the selection is not a TDataSource.
        /// </summary>
        internal TDataSource DataSource()
        {
            TDataSource Result = CBSources.SelectedObject() as TDataSource;
            return Result;
        }
        
        internal void OnChangeSources(System.Object Sender)
        {
            BApply.Enabled = true;
        }
        
        /// <summary>
        /// Narrows the accepted component kind to TDataSource instead of the base TDataSet.
        /// </summary>
        protected internal override bool IsValid(System.ComponentModel.Component AComponent)
        {
            bool Result = AComponent is TDataSource;
            return Result;
        }
        
        /// <summary>
        /// Only fields whose type maps to tftNumber or tftDateTime are offered. For example, a text
        /// field is never listed.
        /// </summary>
        private static void AddFieldToSourceList(TDBChartSourceEditor Self, string tmpSt, TFieldType tmpType)
        {
            DBChart.TTeeFieldType tmpTee;
            tmpTee = DBChart.Units.DBChart.TeeFieldType(tmpType);
            if (tmpTee == DBChart.TTeeFieldType.tftNumber || tmpTee == DBChart.TTeeFieldType.tftDateTime)
            {
                Self.ISources.FromList.Items.Add(tmpSt);
            }
        }
        
        /// <summary>
        /// Each aggregate field is offered under the type ftFloat whatever its own type, so whether
        /// it is listed depends on how ftFloat is classified. The caller has already ensured that
        /// DataSource() and its DataSet are non-null.
        /// </summary>
        private static void AddAggregateFieldsToList(TDBChartSourceEditor Self)
        {
            int tmp14;
            int tmp15;
            TDataSet tmpdatas;
            tmpdatas = Self.DataSource().DataSet;
            for (tmp15 = tmpdatas.AggFields.Count - 1, tmp14 = 0; tmp14 <= tmp15; tmp14++)
                AddFieldToSourceList(Self, tmpdatas.AggFields.get_Fields(tmp14).FieldName, TFieldType.ftFloat);
        }
        
        static TDBChartSourceEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBSourceEditor.Units.TeeDBSourceEditor).TypeHandle);
        }
        
        public TDBChartSourceEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TDBChartSourceEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.CreateOptions) 0)] [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
