/*
 * Prepares the select-list form unit. Its static constructor forces the class constructors of the
 * listed VCL, TeeProcs and TeePenDlg units to run, and then calls InitSelectList. InitSelectList
 * has an empty body, so initializing this type only initializes those dependencies.
 */
namespace TeeSelectList.Units
{
	public sealed class TeeSelectList
	{
		#region uses
		/// <summary>
		/// The runtime runs a class constructor at most once per type, so forcing a unit that is
		/// already initialized has no further effect; for units not yet initialized, this order
		/// decides which one starts first.
		/// </summary>
		static TeeSelectList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSelectList).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			InitSelectList();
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
		#region TSelectListForm
		/// <summary>
		/// Static holder with one private field typed as TSelectListForm; since both the nested
		/// class and the field are private, nothing outside the holder can read or set it.
		/// </summary>
		private static class SelectListHolder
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
			private static TSelectListForm TSelectListForm;
			#endregion
			#region classes
			#endregion
		}
		#endregion
		#endregion
		#region globals
		/// <summary>
		/// Called as the last step of the static constructor, so any body added here runs once,
		/// after the units listed above have initialized.
		/// </summary>
		public static void InitSelectList()
		{
		}
		#endregion
	}
}
