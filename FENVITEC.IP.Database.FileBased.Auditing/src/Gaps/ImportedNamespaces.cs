// Namespaces that AuditLogger.cs and PendingHistoryDatabase.cs import and that give them no type; no part holds them.
namespace FENVITEC.IP.API.Logging { }
namespace FENVITEC.IP.Utils.FileUtility { }
