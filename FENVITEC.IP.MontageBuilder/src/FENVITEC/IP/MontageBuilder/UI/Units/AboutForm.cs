/*
 * Declares AboutForm as a sealed class with no members.
 */
using System.Windows.Forms;
using System.Resources;

namespace FENVITEC.IP.MontageBuilder.UI.Units
{
  public sealed class AboutForm
  {
  }
}
