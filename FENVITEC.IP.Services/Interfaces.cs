// Service interfaces that the application's events name; their members come with the parts that
// provide and use the services.
namespace FENVITEC.IP.Services.Interfaces.DatabaseInventory
{
    public interface IInventoryWell { }

    public interface IInventoryCurveSet { }

    public interface IInventoryCurve { }

    public interface IInventoryZoneSet { }

    public interface IInventorySavedFormatGroup { }

    public interface IInventoryImageTool { }

    public interface IInventoryImagePickSet { }
}

namespace FENVITEC.IP.Services.Interfaces.DeliveryManager
{
    public interface IDeliveryTemplate { }

    public interface IReportItemSettings { }

    public interface IWorkflowModule { }
}
