namespace Units.Api
{
    /// <summary>How the samples of a log curve are held, as the readings report it.</summary>
    public enum LogCurveDataType
    {
        Single,
        Text
    }
}
