using System;
using System.ComponentModel;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Describes every unit by the members of Unit, whatever its class: a data binding to a unit's
    /// Symbol (say) then reads any unit, even one of another class than the unit it first met.
    /// </summary>
    public class UnitTypeDescriptionProvider : TypeDescriptionProvider
    {
        public UnitTypeDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return base.GetTypeDescriptor(typeof(Unit), instance);
        }
    }
}
