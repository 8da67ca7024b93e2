namespace Callemex.ServiceModel.Properties
{
    /// <summary>
    /// The strings of the Callemex.ServiceModel assembly (its resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        internal static string CallbackContractNotImplemented => "The callback instance does not implement the callback contract.";
    }
}
