/*
 * Declares RectangleUtils as a sealed class with no members.
 */
namespace FENVITEC.IP.MontageBuilder.Units
{
  public sealed class RectangleUtils
  {
  }

}
