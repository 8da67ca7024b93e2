namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Enum to allow the end user to specify whether they allow the use of a transaction file.
    /// </summary>
    public enum CurveWritingPreference
    {
        /// <summary>
        /// All curve data for each curve is held in the transaction file before it is saved out in its entirety.
        /// </summary>
        UseTransactionFile,
        /// <summary>
        /// Curve data (aside from its name) is written directly to permenant file storage. 
        /// If the save fails there is a high probability that the well will be stuck in some sort of 'tween state.
        /// However, you have the advantage of being able to save much larger datasets as the whole dataset does not have
        /// to be written to the transaction file and then out again in one hit.
        /// </summary>
        AvoidTransactionFile,
    }
}
