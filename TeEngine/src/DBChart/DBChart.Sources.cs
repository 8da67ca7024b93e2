/*
 * Defines a value-list subclass with no members of its own, plus a factory object that describes
 * that type and builds instances of it for callers that hold only the factory.
 */
namespace DBChart
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.VclRtl;
    using TeEngine;

    internal class TValueListAccess : TeEngine.TChartValueList
    {
        static TValueListAccess()
        {
            // Forces the DBChart unit's static initialization to run before this type is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
        }
        public TValueListAccess(TeEngine.TChartSeries AOwner, [System.Runtime.InteropServices.In] string AName) : 
                base(AOwner, AName)
        {
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ValueListFactory : TeEngine.TChartValueList.ChartValueListMeta
        {
            public ValueListFactory()
            {
                // Records which type this factory creates and chains to the base value-list
                // factory as its parent.
                this.FInstanceTypeHandle = typeof(TValueListAccess).TypeHandle;
                this.FClassParent = TeEngine.TChartValueList.ChartValueListMeta.DefaultInstance;
            }
            static ValueListFactory()
            {
                // The shared instance is assigned before the value-list type's own static setup
                // runs.
                DBChart.TValueListAccess.ValueListFactory.DefaultInstance = new DBChart.TValueListAccess.ValueListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TValueListAccess).TypeHandle);
            }

            public override object CreateChartValueList(TeEngine.TChartSeries AOwner, [System.Runtime.InteropServices.In] string AName)
            {
                // Each call returns a new list for the given series and name.
                object a = new TValueListAccess(AOwner, AName);
                return a;
            }
        }
    }
}
