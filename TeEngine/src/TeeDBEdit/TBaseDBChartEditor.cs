/*
 * Provides a base editor form that lists candidate data sets in the CBSources combo and fills
 * field-name combos from the one chosen. FormShow runs the inherited show and sets the prompt
 * text. It then rebuilds the source list and preselects the series' current data source. The list
 * comes from a designer callback while the series is being designed, and otherwise from scanning
 * the open data modules, the forms, the series' chart and that chart's owner. FillFields reads
 * live fields when the data set has any, and field definitions otherwise.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;

namespace TeeDBEdit
{
    [Borland.Delphi.TUnitName("TeeDBEdit")]
    public class TBaseDBChartEditor : TeeSourceEdit.TBaseSourceEditor
    {
        // csDesigning bit of the component state set
        private const int DesigningComponentState = 16;

        /// <summary>
        /// The source list must be rebuilt before the lookup below, because IndexOfObject can only
        /// find the series' data source once it has been added to CBSources.
        /// </summary>
        public void FormShow(System.Object Sender)
        {
            base.FormShow(Sender);
            LLabel.Caption = TeeConst.Units.TeeConst.TeeMsg_AskDataSet;
            FillSourceDatasets();
            // If the series' current DataSource is not among the listed components, IndexOfObject
            // gives -1 and the combo is left with no selection.
            if (TheSeries != null)
            {
                if (TheSeries.DataSource != null)
                    CBSources.ItemIndex = CBSources.Items.IndexOfObject(TheSeries.DataSource);
            }
        }
        
        /// <summary>
        /// Clearing first keeps repeated shows from listing the same component twice, since
        /// FillSources only appends.
        /// </summary>
        internal void FillSourceDatasets()
        {
            CBSources.Items.Clear();
            FillSources();
        }
        
        /// <summary>
        /// Nothing is listed when there is no series. The test against DesigningComponentState
        /// picks the designer-callback path only when the series is in design state and a callback
        /// is assigned. In every other case, components are gathered by walking the screen.
        /// </summary>
        internal void FillSources()
        {
            if (TheSeries != null)
            {
                if (((int) Borland.Vcl.TComponentHelper.get_ComponentState(TheSeries) & DesigningComponentState) != 0 &&
                    TeeDBEdit.Units.TeeDBEdit.OnGetDesignerNames != null)
                {
                    // The callback receives AddComponentDataSource as its add routine, so
                    // design-time names pass through the same add step as the runtime scan.
                    TeeDBEdit.Units.TeeDBEdit.OnGetDesignerNames(AddComponentDataSource, TheSeries, CBSources.Items, true);
                }
                else
                {
                    // Runs once per data module with indexes 0 to DataModuleCount-1. For example,
                    // a count of 2 sets tmp3 to 2 and visits indexes 0 and 1. The outer test skips
                    // the do-while when the count is 0, which would otherwise run once with an
                    // invalid index.
                    int tmp1 = Borland.Vcl.Units.Forms.Screen.DataModuleCount - 1;
                    int tmp2 = 0;
                    if (tmp1 >= tmp2)
                    {
                        int tmp3 = tmp1 + 1;
                        do
                        {
                            AddComponentsOf(this, Borland.Vcl.Units.Forms.Screen.get_DataModules(tmp2));
                            ++tmp2;
                        }
                        while (--tmp3 > 0);
                    }

                    // Same counted loop as above, over every open form.
                    int tmp4 = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
                    int tmp5 = 0;
                    if (tmp4 >= tmp5)
                    {
                        int tmp6 = tmp4 + 1;
                        do
                        {
                            AddComponentsOf(this, Borland.Vcl.Units.Forms.Screen.get_Forms(tmp5));
                            ++tmp5;
                        }
                        while (--tmp6 > 0);
                    }

                    // The chart and its owner are scanned as well, so components placed there are
                    // offered even when the owner is not among the screen's forms. A component
                    // found by more than one path is passed to AddComponentDataSource again.
                    if (TheSeries.ParentChart != null)
                    {
                        AddComponentsOf(this, TheSeries.ParentChart);
                        AddComponentsOf(this, Borland.Vcl.TComponentHelper.get_Owner(TheSeries.ParentChart));
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns null when nothing is selected or the selected object is not a TDataSet.
        /// </summary>
        protected internal TDataSet DataSet()
        {
            TDataSet Result = CBSources.SelectedObject() as TDataSet;
            return Result;
        }
        
        /// <summary>
        /// Every given combo is cleared even when no data set is selected, so stale field names
        /// never remain. With no combos passed, the loops do nothing.
        /// </summary>
        protected internal void FillFields(params TComboBox[] Combos)
        {
            int tmpField;
            int tmp1;
            int tmp2;
            TDataSet tmpDatas;
            int tmp3;
            int tmp4;
            ComboEditorState tmpState = new ComboEditorState();
            tmpState.Combos = Combos;
            for (tmp2 = (Combos != null ? Combos.Length : 0) - 1, tmp1 = 0; tmp2 >= tmp1; tmp1++)
                ((TCustomCombo) Combos[tmp1]).Clear();
            
            if (DataSet() != null)
            {
                tmpDatas = DataSet();
                // A closed data set has no Field objects, so its FieldDefs are refreshed with
                // Update and read instead.
                if (tmpDatas.FieldCount > 0)
                {
                    for (tmp3 = tmpDatas.FieldCount - 1, tmpField = 0; tmpField <= tmp3; tmpField++)
                        AddFieldNameToCombos(ref tmpState, tmpDatas.Fields.get_Fields(tmpField).FieldName, tmpDatas.Fields.get_Fields(tmpField).DataType);
                }
                else
                {
                    tmpDatas.FieldDefs.Update();
                    for (tmp4 = tmpDatas.FieldDefs.Count - 1, tmpField = 0; tmpField <= tmp4; tmpField++)
                        AddFieldNameToCombos(ref tmpState, tmpDatas.FieldDefs.get_Items(tmpField).Name, tmpDatas.FieldDefs.get_Items(tmpField).DataType);
                }
            }
        }

        /// <summary>
        /// Narrows the accepted component kind to TDataSet. Derived editors override this to accept
        /// other kinds.
        /// </summary>
        protected internal override bool IsValid(System.ComponentModel.Component AComponent)
        {
            bool Result = AComponent is TDataSet;
            return Result;
        }
        
        /// <summary>
        /// Skips a null root, the editor itself and the owner of the editor's owner. Every
        /// component the root owns is then passed to AddComponentDataSource, targeting CBSources.
        /// </summary>
        private static void AddComponentsOf(TBaseDBChartEditor Self, System.ComponentModel.Component ARoot)
        {
            int tmp1;
            int tmp2;
            if (ARoot != null && ARoot != Self && ARoot != Borland.Vcl.TComponentHelper.get_Owner(Borland.Vcl.TComponentHelper.get_Owner(Self)))
            {
                for (tmp2 = Borland.Vcl.TComponentHelper.get_ComponentCount(ARoot) - 1, tmp1 = 0; tmp1 <= tmp2; tmp1++)
                    Self.AddComponentDataSource(Borland.Vcl.TComponentHelper.get_Components(ARoot, tmp1), Self.CBSources.Items, true);
            }
        }
        
        /// <summary>
        /// A field is added to every combo unless its type maps to tftNone. For example, a field
        /// whose type has no chart equivalent is left out of all of them.
        /// </summary>
        private static void AddFieldNameToCombos(ref ComboEditorState a, string tmpSt, TFieldType tmpType)
        {
            int tmpCombo;
            int tmp1;
            DBChart.TTeeFieldType tmpTee;
            tmpTee = DBChart.Units.DBChart.TeeFieldType(tmpType);
            if (tmpTee != DBChart.TTeeFieldType.tftNone)
            {
                for (tmp1 = (a.Combos != null ? a.Combos.Length : 0) - 1, tmpCombo = 0; tmp1 >= tmpCombo; tmpCombo++)
                    a.Combos[tmpCombo].Items.Add(tmpSt);
            }
        }
        
        /// <summary>
        /// Forces the static constructor of the TeeDBEdit unit class to run before this type is
        /// used, so its static members such as OnGetDesignerNames are initialised first.
        /// </summary>
        static TBaseDBChartEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBEdit.Units.TeeDBEdit).TypeHandle);
        }
        
        public TBaseDBChartEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TBaseDBChartEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.CreateOptions) 0)] [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
