/*
 * Holds a point as two double coordinates, packed with no padding so the struct takes sixteen
 * bytes.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeeConst;
using TeEngine;
namespace TeeDownSampling
{
	[Borland.Delphi.TUnitNameAttribute("TeeDownSampling")]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct TPointFloat2D
	{
		public double X;
		public double Y;
		/// <summary>
		/// Forces the unit's static initialization before the struct is first used.
		/// </summary>
		static TPointFloat2D()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDownSampling.Units.TeeDownSampling).TypeHandle);
		}
	}
}
