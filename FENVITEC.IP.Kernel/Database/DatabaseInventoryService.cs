using FENVITEC.IP.Services.Interfaces.DatabaseInventory;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// The inventory of the open database, which the program resolves at start-up; the wells,
    /// curve sets and zone sets it lists reach the screens through the DatabaseInventory events.
    /// </summary>
    public class DatabaseInventoryService : IDatabaseInventoryService
    {
    }
}
