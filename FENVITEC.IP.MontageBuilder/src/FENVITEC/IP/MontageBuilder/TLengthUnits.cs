/*
 * Two length units, millimetres and inches, stored in one byte.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace FENVITEC.IP.MontageBuilder
{
    public enum TLengthUnits : byte { luMilliMeters, luInches }
}
