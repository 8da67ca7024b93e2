/*
 * Declares a create/update/delete action enum and a delegate that receives a curve name.
 */
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Events
{
    public enum DatabaseInventoryAction
    {
        Create,
        Update,
        Delete
    }

    public delegate void UpdateFlag(string curveName);
} // End Namespace
