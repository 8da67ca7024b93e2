namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// An enumeration of valid underlying data types.
    /// </summary>
    public enum GalriniaBulkType
    {
        BYTE                = 0,
        SHORT               = 1,
        INTEGER             = 2,
        FLOAT               = 3
    };
}
