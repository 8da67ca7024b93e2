/*
 * Declares a slope-and-intercept pair of doubles, a single-double holder and two byte enums;
 * TTypeFitting has just one member, cfPolynomial, equal to 0.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace CurvFitt
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LineCoefficients
	{
		public double Slope;
		public double Intercept;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct MinXHolder
	{
		public double tmpMinXValue;
	}

	[Borland.Delphi.TUnitName("CurvFitt")]
	public enum TTrendStyle : byte
	{
		tsNormal = 0,
		tsLogarithmic = 1,
		tsExponential = 2
	}

	[Borland.Delphi.TUnitName("CurvFitt")]
	public enum TTypeFitting : byte
	{
		cfPolynomial = 0
	}
}
