using FENVITEC.IP.LowPermTools;

namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
    /// <summary>Gas storage capacity on new gas, oil, water and rock objects: the module the program's menu opens.</summary>
    public class GasStorageCapacityForm : frmStorCap
    {
        public GasStorageCapacityForm()
            : base(new Gas(), new Oil(), new Water(), new Rock(), new ReadForm())
        {
        }
    }

    /// <summary>Oil storage capacity on new gas, oil, water and rock objects: the module the program's menu opens.</summary>
    public class OilStorageCapacityForm : frmOilStoreCap
    {
        public OilStorageCapacityForm()
            : base(new Gas(), new Oil(), new Water(), new Rock())
        {
        }
    }

    /// <summary>The fluid properties of new gas, oil and water objects: the module the program's menu opens.</summary>
    public class FluidPropertiesForm : frmFluid
    {
        public FluidPropertiesForm()
            : base(new Gas(), new Oil(), new Water())
        {
        }
    }
}
