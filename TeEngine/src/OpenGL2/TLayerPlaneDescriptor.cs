/*
 * Declares a byte-packed record of layer plane format data: sizes, flags, pixel type, per-channel
 * bit counts and shifts, buffer depths and a transparent color. Pack = 1 leaves no padding, so
 * nSize and nVersion take bytes 0 to 3, dwFlags bytes 4 to 7, the twenty byte fields bytes 8 to
 * 27, and crTransparent bytes 28 to 31, 32 bytes in all.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using vcl = Borland.Vcl;
using Borland.Vcl;
using OpenGL2.Units;
namespace OpenGL2
{
	[StructLayout(LayoutKind.Sequential, Pack = 1), TUnitName("OpenGL2")]
	public struct TLayerPlaneDescriptor
	{
		public ushort nSize;
		
		public ushort nVersion;
		
		public int dwFlags;
		
		public byte iPixelType;
		
		public byte cColorBits;
		
		public byte cRedBits;
		
		public byte cRedShift;
		
		public byte cGreenBits;
		
		public byte cGreenShift;
		
		public byte cBlueBits;
		
		public byte cBlueShift;
		
		public byte cAlphaBits;
		
		public byte cAlphaShift;
		
		public byte cAccumBits;
		
		public byte cAccumRedBits;
		
		public byte cAccumGreenBits;
		
		public byte cAccumBlueBits;
		
		public byte cAccumAlphaBits;
		
		public byte cDepthBits;
		
		public byte cStencilBits;
		
		public byte cAuxBuffers;
		
		public byte iLayerPlane;
		
		public byte bReserved;
		
		public int crTransparent;
        /// <summary>
        /// Runs the OpenGL2 unit's class constructor so unit-level setup is done before this type
        /// is used.
        /// </summary>
        static TLayerPlaneDescriptor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(OpenGL2.Units.OpenGL2).TypeHandle);
        }
	}
}
