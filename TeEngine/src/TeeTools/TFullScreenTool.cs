/*
 * Shows the owning chart full screen by moving it into a borderless form that covers the desktop,
 * and undoes this when the tool is deactivated. Every change of Active goes through SetActive,
 * which either builds the form or calls RemoveFullScreen. The form's key-up and close-query
 * handlers both lead back to Active = false. The chart's previous parent, alignment and bounds are
 * kept in OldParent, OldAlign and OldRChart between these calls.
 */
namespace TeeTools
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Design;
	using TeeProCo.Units;
	
	/// <summary>
	/// This Tool enables a chart to be shown in Full Screen mode. 
	/// </summary>
	[TUnitNameAttribute("TeeTools")]
	public partial class TFullScreenTool : TeEngine.TTeeCustomTool
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class FullScreenToolFactory : TeEngine.TTeeCustomTool.TeeTool
		{
			public FullScreenToolFactory()
			{
				
				this.FInstanceTypeHandle = typeof(TFullScreenTool).TypeHandle;
				this.FClassParent = TeEngine.TTeeCustomTool.TeeTool.BaseToolClass;
			}
			
			static FullScreenToolFactory()
			{
				TFullScreenTool.FullScreenToolFactory.cob = new TFullScreenTool.FullScreenToolFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFullScreenTool).TypeHandle);
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				
				object result = new TFullScreenTool(AOwner);
				return result;
			}
			
			public override string Description()
			{
				
				string result = TeeProCo.Units.TeeProCo.TeeMsg_FullScreen;
				return result;
			}
			
			public override string LongDescription()
			{
				
				string result = TeeProCo.Units.TeeProCo.TeeMsg_FullScreenDesc;
				return result;
			}
			
		}
		
		internal void FormCloseQuery(object Sender, ref bool CanClose)
		{
			
			// The form's Tag holds the tool set in CreateFullScreen. Closing the window
			// deactivates the tool with IFreeForm cleared, and the finally block restores the flag
			// even if deactivation throws. Closing is always allowed.
			object tag = ((TForm)Sender).Tag;
			if (tag != null)
			{
				TFullScreenTool f = tag as TFullScreenTool;
				f.IFreeForm = false;
				try
				{
					f.Active = false;
				}
				finally
				{
					f.IFreeForm = true;
				}
			}
			CanClose = true;
		}
		
		internal void FormKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			// This acts only while the tool is active. A key matching ReleaseKey switches the tool
			// off and sets Key to 0 so the key counts as handled.
			if (((this.Active && (Key == this.FKey)) == true))
			{
				this.Active = false;
				Key = 0;
			}
		}
		
		protected internal override void SetActive(bool Value)
		{
			base.SetActive(Value);
			// At design time, or without a parent chart, only the base flag changes and the chart
			// stays where it is.
			if ((this.ComponentState.Contains(TComponentState.csDesigning) == false) && (this.ParentChart != null))
			{
				if (Value == true)
				{
					TFullScreenTool.CreateFullScreen(this);
				}
				else
				{
					this.RemoveFullScreen();
				}
			}
		}
		
		private static TRect FullScreen()
		{
			
			TRect result = Borland.Vcl.Units.Forms.Screen.DesktopRect;
			return result;
		}
		
		private static void CreateFullScreen([System.Runtime.InteropServices.In] TFullScreenTool Self)
		{
			Self.OldParent = Self.ParentChart.Parent;
			TForm f = new TForm(null, 0, default(TCustomForm.CreateOptions));
			f.Tag = Self;
			// KeyPreview lets the form see key presses before the chart does, so ReleaseKey works
			// whichever control has focus.
			f.KeyPreview = true;
			f.BorderStyle = TFormBorderStyle.bsNone;
			f.BoundsRect = TFullScreenTool.FullScreen();
			Self.OldAlign = Self.ParentChart.Align;
			// Alignment is cleared before reparenting and resizing, because an aligned control
			// gets its bounds from its parent, which would override the full-screen rectangle.
			Self.ParentChart.Align = TAlign.alNone;
			Self.ParentChart.Parent = f;
			Self.OldRChart = Self.ParentChart.BoundsRect;
			Self.ParentChart.BoundsRect = TFullScreenTool.FullScreen();
			f.OnKeyUp = Self.FormKeyUp;
			f.OnCloseQuery = Self.FormCloseQuery;
			f.Show();
		}
		
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool Active
		{
			get
			{
				
				bool result = base.Active;
				return result;
			}
			
			set
			{
				 base.Active =  value;
			}
		}
		
		[System.ComponentModel.DefaultValue((short)27)]
		[System.ComponentModel.Browsable(true)]
		public ushort ReleaseKey
		{
			get
			{
				
				ushort result = this.FKey;
				return result;
			}
			
			set
			{
				 this.FKey =  value;
			}
		}
		
		public TFullScreenTool(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// 27 is the Escape virtual key code, which matches the default value declared on
			// ReleaseKey.
			this.FKey = 27;
			this.IFreeForm = true;
			this.Active = false;
		}
		
		static TFullScreenTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
		}
		
		public override void Dispose()
		{
			
			// Disposed_ makes repeated calls do nothing. A tool that is still active calls
			// RemoveFullScreen first, so the full-screen setup is undone before base disposal.
			if (this.Disposed_ == false)
			{
				if (this.Active == true)
				{
					this.RemoveFullScreen();
				}
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		
	}
	
}
