/*
 * Lists products, each tagged with a Description attribute holding its display text; numbering
 * starts at 1 and each later member takes the next integer.
 */
using System.ComponentModel;

namespace LicenceServerManager
{
  /// <summary>
  /// An enum representing the different possible products.
  /// </summary>
  public enum ServerProduct
  {
    /// <summary>
    /// Starting at 1 leaves 0 unnamed, so a default ServerProduct matches no product.
    /// </summary>
    [Description("IC")]
    Ic = 1,

    [Description("IP")]
    Ip,

    [Description("RiskSpectrum PSA")]
    RsPsa,

    [Description("IM")]
    Im,

    [Description("RiskSpectrum RiskWatcher")]
    RsRw,

    [Description("RiskSpectrum RiskWatcher Web")]
    RsRwWeb,

    [Description("RiskSpectrum Model Builder")]
    RsMb,

    [Description("SEASAFE")]
    SeaSafe,

    [Description("RiskSpectrum SDP")]
    RsSdp,

    /// <summary>
    /// Implicitly 10; inserting a member above would renumber every later one.
    /// </summary>
    [Description("RulesEngine")]
    RulesEngine
  };
}
