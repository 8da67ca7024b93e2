/*
 * Class-reference object for TTeeBlend, with no parent reference set. The static constructor
 * publishes a single DefaultBlend instance, and CreateInstance constructs a blend over the given
 * canvas and rectangle.
 */
namespace TeCanvas
{
	using TeeProcs.Units;
	using System.Runtime.InteropServices;
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TTeeBlend:
		System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class BlendClassRef:
			Borland.Delphi.ClassReference
		{
			public BlendClassRef()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TTeeBlend).TypeHandle;
			}
			
			static BlendClassRef()
			{
				TeCanvas.TTeeBlend.BlendClassRef.DefaultBlend = new TeCanvas.TTeeBlend.BlendClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TTeeBlend).TypeHandle);
			}
			
			/// <summary>
			/// ACanvas and R go straight to the TTeeBlend constructor; nothing is checked here.
			/// </summary>
			public virtual object CreateInstance(TeCanvas.TTeeCanvas ACanvas, [In] Borland.Vcl.TRect R)
			{
				object Result;
				Result = new TeCanvas.TTeeBlend(ACanvas, R);
				return Result;
			}
		}
	}
}
