/*
 * Exposes UnitMeasureSet's static factories and default-unit setting as instance methods, for
 * interop clients that call through IUnitMeasureSetClass. Each method forwards unchanged and
 * returns the static result. The class has no fields of its own, so the default set stored by
 * setDefaultUnits is shared by all instances: a set through one instance changes what
 * getDefaultUnits returns through every other.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [Description("Provides methods related to the UnitMeasureSet class.")]
	[ClassInterface(ClassInterfaceType.None)]
    public class UnitMeasureSetClass : IUnitMeasureSetClass
	{
        [Description("Returns a UnitMeasureSet object in the metric unit system.\n"
             + "@returns The UnitMeasureSet object in the metric unit system.")]
        public virtual UnitMeasureSet getMetric()
        {
	        return UnitMeasureSet.getMetric();
        }

        [Description("Return an galrinia_UnitMeasureSet object in the imperial unit system.\n"
             + "@returns The UnitMeasureSet object in the imperial unit system.")]
        public virtual UnitMeasureSet getImperial()
        {
	        return UnitMeasureSet.getImperial();
        }

        [Description("Returns this UnitMeasureSetClass' (in this process) default set of units.\n"
             + "The method returns the metric set if the set method has not previously (during the lifetime of this process) been called.\n"
             + "@returns The default set of units.")]
        public virtual UnitMeasureSet getDefaultUnits()
        {
	        return UnitMeasureSet.getDefaultUnits();
        }

        [Description("Sets this UnitMeasureSetClass' (in this process) default set of units.\n"
             + " @param aUnitMeasureSet the new default set of units.")]
        public virtual void setDefaultUnits(UnitMeasureSet aUnitMeasureSet)
        {
	        // Order matters here: getDefaultUnits returns whatever the latest call stored, whether
	        // it came through this method or directly through UnitMeasureSet.
	        UnitMeasureSet.setDefaultUnits(aUnitMeasureSet);
        }

    }
}
