/*
 * Groups a GraphicsPath with integer center and radius values for X and Y, plus the double fields
 * tmpXRadius and tmpYRadius.
 */
namespace TeeGDIPlus
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices.ComTypes;
	internal struct ArcPathState
	{
		/// <summary>
		/// GraphicsPath is a class, so a copy of this struct shares the same path object.
		/// </summary>
		public GraphicsPath P;
		public int XCenter;
		public int XRadius;
		public int YCenter;
		public int YRadius;
		public double tmpXRadius;
		public double tmpYRadius;
	}
}
