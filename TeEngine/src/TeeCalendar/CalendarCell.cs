/*
 * Internal struct pairing a ushort DayValue with integer Column and Row.
 */
namespace TeeCalendar
{
using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Auto)]
  internal struct CalendarCell
  {
    public ushort DayValue;
    public int Column;
    public int Row;
  }
}
