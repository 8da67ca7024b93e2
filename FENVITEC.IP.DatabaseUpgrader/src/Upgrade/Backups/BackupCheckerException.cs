using System;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups
{
  /// <summary>
  /// A difference found between a database folder and its backup; the message is formatted with
  /// the given args.
  /// </summary>
  public class BackupCheckerException : Exception
  {
    public BackupCheckerException(string message, params object[] args) : base(string.Format(message, args))
    {
    }
  }
}
