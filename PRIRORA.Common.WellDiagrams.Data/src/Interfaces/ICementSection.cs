/*
 * Adds the record of a cement job to a completion item's depth span, keeping time and date as free
 * text and the measured quantities as numbers.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface ICementSection : ICompletionItem
    {
        string JobType { get; set; }
        string Time { get; set; }
        string Date { get; set; }
        string CementType { get; set; }
        double Density { get; set; }
        double CementVolume { get; set; }
        double TravelTime { get; set; }
        double ExpectedStrength { get; set; }
        string Additives { get; set; }
    }
}
