/*
 * A callback signature that takes the IDatabaseSession whose transaction is ending.
 */
namespace FENVITEC.IP.Database
{
    public delegate void DatabaseSessionEndTransactionDelegate(IDatabaseSession session);
}
