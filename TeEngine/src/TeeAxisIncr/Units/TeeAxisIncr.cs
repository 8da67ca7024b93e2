/*
 * Turns axis increment values into display text, and shows a dialog about invalid axis maximum and
 * minimum values. GetIncrementText picks the text. A date-time increment either uses a named step
 * read from a temporary TAxisIncrement, through GetStepText, or is printed as days plus time of
 * day. A plain number uses the caller's format unless that format changes its value. The static
 * constructor runs the listed units' initialization before InitAxisIncr.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Delphi=Borland.Delphi;

namespace TeeAxisIncr.Units
{
	public sealed class TeeAxisIncr
	{
		#region uses
		/// <summary>
		/// Each listed class constructor runs at most once, so these calls only make sure those
		/// units are ready before InitAxisIncr, including TeeConst's messages and TeeProcs' step
		/// data.
		/// </summary>
		static TeeAxisIncr()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeAxisIncr).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			InitAxisIncr();
		}
		#endregion
		#region forward
		#endregion
		#region types
		#endregion
		#region consts
		#endregion
		#region vars
		#endregion
		#region classes
		#region TAxisIncrement
		private static class AxisIncrHolder
		{
			#region uses
			#endregion
			#region forward
			#endregion
			#region types
			#endregion
			#region consts
			#endregion
			#region vars
			private static TAxisIncrement TAxisIncrement;
			#endregion
			#region classes
			#endregion
		}
		#endregion
		#endregion
		#region globals
		/// <summary>
		/// Message is the only argument given to the TeeMsg_IncorrectMaxMinValue format string, and
		/// ShowMessage displays the result.
		/// </summary>
		public static void TeeShowIncorrect([In] string Message)
		{
			string format = TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue;
			object[] args = new object[1];
			args[0] = Message;
			Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Vcl.Units.SysUtils.Format(format, args));
		}
		internal static string GetStepText([In] ref AxisIncrOwnerState state, [In] TeeProcs.TDateTimeStep Step)
		{
			#region vars
			string Result = "";
			TAxisIncrement i;
			#endregion
			// The step's ordinal is used as the CBSteps item index, so that list must hold one
			// string per TDateTimeStep value in enum order; the finally block frees the temporary
			// editor even if the lookup throws.
			i = new TAxisIncrement(state.AOwner);
			try
			{
				Result = i.CBSteps.Items.get_Strings((byte)Step);
			} finally
			{
				i.Free();
			}
			return Result;
		}
		public static string GetIncrementText(Component AOwner, [In] double Increment, bool IsDateTime, bool ExactDateTime, [In] string AFormat)
		{
			AxisIncrOwnerState ownerState = new AxisIncrOwnerState();
			ownerState.AOwner = AOwner;
			#region vars
			TeeProcs.TDateTimeStep dt;
			string Result;
			#endregion
			if (IsDateTime)
			{
				dt = TeeProcs.Units.TeeProcs.FindDateTimeStep(Increment);
				// The named step text is used only when ExactDateTime is set and FindDateTimeStep
				// found a step other than dtNone; otherwise the raw value is printed by the
				// branches below.
				if (ExactDateTime && dt != TeeProcs.TDateTimeStep.dtNone)
				{
					Result = GetStepText(ref ownerState, dt);
				}
				else
				if (Increment <= (float)0)
				{
					// A zero or negative increment falls back to the time text of the DateTimeStep
					// entry at index 2.
					Result = Borland.Vcl.Units.SysUtils.TimeToStr((Delphi.TDateTime)TeeProcs.Units.TeeProcs.DateTimeStep[2]);
				}
				else
				if (Increment <= (float)1)
				{
					// An increment of up to one day is a fraction of a day, so it is shown as a
					// time of day.
					Result = Borland.Vcl.Units.SysUtils.TimeToStr((Delphi.TDateTime)Increment);
				}
				else
				{
					// Over one day, the whole days come first, then any leftover fraction as a
					// time: 2.5 gives "2" plus the time text for half a day, while 3.0 gives just
					// "3".
					Result = Borland.Vcl.Units.SysUtils.FloatToStr(Delphi.Units.System.Int(Increment));
					if (Delphi.Units.System.Frac(Increment) != (float)0)
					{
						Result = Result + " " + Borland.Vcl.Units.SysUtils.TimeToStr((Delphi.TDateTime)Delphi.Units.System.Frac(Increment));
					}
				}
			}
			else
			{
				Result = Borland.Vcl.Units.SysUtils.FormatFloat(AFormat, Increment);
				// The formatted text is kept only if it parses back to the exact value: 0.1234
				// with "0.00" gives "0.12", which differs, so FloatToStr prints the full value.
				// Text that cannot be parsed reads back as 0 and also falls back, unless Increment
				// is 0.
				if (Borland.Vcl.Units.SysUtils.StrToFloatDef(Result, (double)0) != Increment)
				{
					Result = Borland.Vcl.Units.SysUtils.FloatToStr(Increment);
				}
			}
			return Result;
		}
		public static void InitAxisIncr()
		{
		}
		#endregion
	}
}
