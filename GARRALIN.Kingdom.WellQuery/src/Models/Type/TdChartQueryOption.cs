/*
 * Names five Td chart selection options; their underlying values follow declaration order, zero to
 * four.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.Type
{
  public enum TdChartQueryOption
  {
    LocalTdChart,
    ActiveLocalTdChart,
    ActiveSharedTdChart,
    NoLocalTdChart,
    NoActiveTdChart,
  }
}
