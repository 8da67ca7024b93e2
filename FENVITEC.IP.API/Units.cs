namespace FENVITEC.IP.API
{
    /// <summary>A measurement unit as the program hands it to user programs.</summary>
    public partial interface IUnit
    {
        string DisplayName { get; }
    }
}
