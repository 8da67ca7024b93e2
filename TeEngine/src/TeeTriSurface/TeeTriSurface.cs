/*
 * Declares three internal structs: one groups integer and double parameters, one holds a blend
 * object and one holds a direction flag.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;

namespace TeeTriSurface {
	/// <summary>
	/// Integer and double fields are mixed here, and all of them start at zero.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TriSurfaceParams {
		public int NSH;
		public int tmp;
		public int JWL;
		public int NLNT3;
		public double DXMN;
		public double DYMN;
		public double ARMN;
		public double dxmx;
		public double dymx;
		public double armx;
		public double dsqmx;
		public int jpmx;
		public int NLN;
		public int ITT3;
		public int NLF;
	}

	[StructLayout(LayoutKind.Auto)]
	internal struct TriSurfaceBlendState {
		public TeCanvas.TTeeBlend tmpBlend;
	}

	[StructLayout(LayoutKind.Auto)]
	internal struct TriSurfaceForwardFlag {
		public bool tmpForward;
	}
}
