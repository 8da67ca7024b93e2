/*
 * Holds a static table of the twelve Roman numerals "I" through "XII", where index k holds the
 * numeral for k+1. Its static constructor first runs the TeeRose unit's class constructor, so that
 * unit is initialised before the table is used.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TeCanvas;
using TeEngine;

namespace TeeRose
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct RomanNumerals
    {
        internal static readonly string[] RomanNumber;
        
        static RomanNumerals()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeRose.Units.TeeRose).TypeHandle);
            RomanNumber = new string[] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII" };
        }
    }
}
