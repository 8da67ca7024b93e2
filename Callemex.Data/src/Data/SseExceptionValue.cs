/*
 * Error codes for starting or attaching a SQL Server database, numbered implicitly from 0 as the
 * trailing comments show; inserting or reordering members shifts every later value.
 */
namespace Callemex.Data
{
    #region references


    #endregion

    public enum SseExceptionValue
    {
        ErrorCodeNotInitialized, // 0

        SelectServer, // 1

        StartOver, // 2

        FailedToStart, // 3

        UnableToUncompressProjectDatabaseFolder, // 4

        PathNotExist, // 5

        DatabaseFileNotExist, // 6

        MoreConnections, // 7

        DetachFailed, // 8

        ServerNameEmpty, // 9

        SqlServerIsNotRunning, // 10

        LocalServerNotRunning, // 11

        NetworkServerNotRunning, // 12

        ServerNotInstalled, // 13

        InvalidDatabase  // 14
    }
}
