/*
 * Models one light for a TTeeOpenGL owner: a direction vector, a position, a fixed-position flag,
 * a spot cutoff angle and a flag for using the direction. The constructor creates the two owned
 * TGLPosition objects and wires their OnChange to the owner's Changed. The three scalar setters
 * store a new value and call the owner's Repaint only when it differs. Assign copies all these
 * settings from another light source before handing over to the base class, and Dispose frees the
 * two positions once.
 */
namespace TeeOpenGL
{
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System;
	using Borland.Delphi;

	///<summary>
	///Defines the position of a light.
	///</summary>
	[Borland.Delphi.TUnitNameAttribute("TeeOpenGL")]
	public partial class TGLLightSource : TeeOpenGL.TGLLight, System.IDisposable
	{
		internal void SetFixed([In] bool Value)
		{
			// Comparing first skips the repaint when the value is unchanged; the next two setters
			// use the same guard.
			if (this.FFixedPos != Value)
			{
				this.FFixedPos = Value;
				this.IOwner.Repaint();
			}
		}

		internal void SetSpotDegrees([In] double Value)
		{
			if (this.FSpotDegrees != Value)
			{
				this.FSpotDegrees = Value;
				this.IOwner.Repaint();
			}
		}

		internal void SetUseDirection([In] bool Value)
		{
			if (this.FUseDirection != Value)
			{
				this.FUseDirection = Value;
				this.IOwner.Repaint();
			}
		}

		/// <summary>
		/// Copies the coordinates into the existing FDirection instead of replacing the reference,
		/// so the OnChange handler attached in the constructor stays in place and Value is not
		/// shared.
		/// </summary>
		protected internal void SetDirection([In] TeeOpenGL.TGLPosition Value)
		{
			this.FDirection.Assign(Value);
		}

		protected internal void SetPosition([In] TeeOpenGL.TGLPosition Value)
		{
			this.FPosition.Assign(Value);
		}

		/// <summary>
		///Creates a new light source with default direction, position and spot angle.
		///</summary>
		public TGLLightSource(TTeeOpenGL AOwner)
			: base(AOwner)
		{
			this.FDirection = new TeeOpenGL.TGLPosition();
			TeeOpenGL.TGLPosition Dir = this.FDirection;
			Dir.X = 0.0;
			Dir.Y = 0.0;
			Dir.Z = -1.0;
			// Coordinate changes on the direction notify the owner through its Changed method; the
			// position below is wired the same way.
			Dir.OnChange = new Borland.Vcl.TNotifyEvent(AOwner.Changed);
			this.FPosition = new TeeOpenGL.TGLPosition();
			TeeOpenGL.TGLPosition Pos = this.FPosition;
			Pos.X = -100.0;
			Pos.Y = -100.0;
			Pos.Z = -100.0;
			Pos.OnChange = new Borland.Vcl.TNotifyEvent(AOwner.Changed);
			this.FSpotDegrees = 180.0;
		}

		///<summary>
		///Releases any associated memory.
		///</summary>
		public virtual void Dispose()
		{
			// Disposed_ stops a second Dispose call from freeing the two positions again.
			if (! this.Disposed_ )
			{
				this.FDirection.Free();
				this.FPosition.Free();
				this.Disposed_  = true;
			}
		}

		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TeeOpenGL.TGLLightSource)
			{
				TeeOpenGL.TGLLightSource o = (TeeOpenGL.TGLLightSource)(object)Source;
				// Goes through the Direction and Position setters, which copy values into this
				// light's own objects instead of sharing o's.
				this.Direction = o.Direction;
				// The flags and the spot angle are written to the fields directly, bypassing the
				// setters, so these copies do not trigger Repaint.
				this.FFixedPos = o.FFixedPos;
				this.Position = o.Position;
				this.FSpotDegrees = o.FSpotDegrees;
				this.FUseDirection = o.FUseDirection;
			}
			// Runs for any Source, including ones that are not light sources, and only after this
			// class's own settings are copied.
			base.Assign(Source);
		}

		///<summary>
		///Sets a direction vector.
		///</summary>
		[System.ComponentModel.Browsable(true)]
		public TeeOpenGL.TGLPosition Direction
		{
			get
			{
				TeeOpenGL.TGLPosition Result;
				Result = this.FDirection;
				return Result;
			}
			[param: In] set
			{
				this.SetDirection(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool FixedPosition
		{
			get
			{
				bool Result;
				Result = this.FFixedPos;
				return Result;
			}
			[param: In] set
			{
				this.SetFixed(value);
			}
		}

		///<summary>
		///Sets the light source position in 3D space.
		///</summary>
		[System.ComponentModel.Browsable(true)]
		public TeeOpenGL.TGLPosition Position
		{
			get
			{
				TeeOpenGL.TGLPosition Result;
				Result = this.FPosition;
				return Result;
			}
			[param: In] set
			{
				this.SetPosition(value);
			}
		}

		///<summary>
		///Sets the cutoff angle for a spot light.
		///</summary>
		[System.ComponentModel.Browsable(true)]
		public double SpotDegrees
		{
			get
			{
				double Result;
				Result = this.FSpotDegrees;
				return Result;
			}
			[param: In] set
			{
				this.SetSpotDegrees(value);
			}
		}

		///<summary>
		///Enables or disables Direction.
		///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool UseDirection
		{
			get
			{
				bool Result;
				Result = this.FUseDirection;
				return Result;
			}
			[param: In] set
			{
				this.SetUseDirection(value);
			}
		}

		static TGLLightSource()
		{
			// Ensures the TeeOpenGL unit's static initialization runs before this class is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (TeeOpenGL.Units.TeeOpenGL).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class LightSourceFactory : TeeOpenGL.TGLLight.GLLightFactory
		{
			public LightSourceFactory()
			{
				this.FInstanceTypeHandle = typeof (TeeOpenGL.TGLLightSource).TypeHandle;
				// The parent is the TGLLight factory's prototype, which places this factory
				// beneath it in the chain.
				this.FClassParent = TeeOpenGL.TGLLight.GLLightFactory.Prototype;
			}

			static LightSourceFactory()
			{
				TeeOpenGL.TGLLightSource.LightSourceFactory.LightSourcePrototype = new TeeOpenGL.TGLLightSource.LightSourceFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (TeeOpenGL.TGLLightSource).TypeHandle);
			}

			public virtual object CreateInstance(TeeOpenGL.TTeeOpenGL AOwner)
			{
				object Result = new TeeOpenGL.TGLLightSource(AOwner);
				return Result;
			}
		}
	}
}
