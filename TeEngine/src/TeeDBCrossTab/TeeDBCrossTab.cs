/*
 * Makes a cross-tab data source known to the chart engine's list of sources as soon as this class
 * is first initialized, and takes it off that list at finalization. The static constructor first
 * forces the class constructors of every unit it depends on, then registers a finalization handler
 * and adds the source. FillDataSet is a one-shot helper: it builds a temporary source, points it
 * at a series and a dataset, opens it, then frees it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#region using

#endregion

namespace TeeDBCrossTab
{
    namespace Units
    {
        public sealed class TeeDBCrossTab
        {
            static TeeDBCrossTab()
            {
                // Forcing this class's own constructor while it is already running on this thread
                // simply returns, so this line does not recurse.
                RuntimeHelpers.RunClassConstructor(typeof(TeeDBCrossTab).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TeeDBEdit.Units.TeeDBEdit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);

                // The finalization handler is registered before RegisterSource runs, so every
                // addition made below has a matching removal at shutdown.
                Borland.Delphi.Units.System.RegisterFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
                RegisterSource();
            }

            /// <summary>
            /// Loads ASeries from ADataSet through a throwaway source, grouping by AGroupField,
            /// labelling by ALabelField and combining AValueField with GroupFormula.
            /// </summary>
            public static void FillDataSet(Borland.Vcl.TDataSet ADataSet, TeEngine.TChartSeries ASeries, string AGroupField, string ALabelField, string AValueField, TGroupFormula GroupFormula)
            {
                // The source has no owner, so nothing else frees it; the finally block below does,
                // even if Open throws.
                TDBCrossTabSource crossTabSource = new TDBCrossTabSource(null);
                try
                {
                    crossTabSource.Series = ASeries;
                    crossTabSource.DataSet = ADataSet;
                    crossTabSource.GroupField = AGroupField;
                    crossTabSource.LabelField = ALabelField;
                    crossTabSource.ValueField = AValueField;
                    crossTabSource.Formula = GroupFormula;
                    crossTabSource.KeepDataOnClose = true;
                    // Every property must be set before this call, because Open is the only step
                    // here that reads the dataset into the series.
                    crossTabSource.Open();
                }
                finally
                {
                    crossTabSource.Free();
                }
            }

            public static void Finalization()
            {
                // Removes the same singleton factory instance that RegisterSource added, so the
                // two calls stay paired.
                TeEngine.Units.TeEngine.TeeSources().Remove(TDBCrossTabSource.CrossTabSourceFactory.Instance);
            }

            public static void RegisterSource()
            {
                // The single factory instance is registered as a class and also added to the
                // engine's source list.
                Borland.Vcl.Units.Classes.RegisterClass(TDBCrossTabSource.CrossTabSourceFactory.Instance);
                TeEngine.Units.TeEngine.TeeSources().Add(TDBCrossTabSource.CrossTabSourceFactory.Instance);
            }
        }
    }
}
