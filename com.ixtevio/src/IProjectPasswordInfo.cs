/*
 * Reports facts about a project password without its text: whether one exists, its account and its
 * length.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	[Description("Class used to return project password information by calling the \ngetProjectPasswordInfo method.")]
	public interface IProjectPasswordInfo {
		/// <summary>
		/// U1 marshals this flag as a single byte across interop, nonzero meaning true.
		/// </summary>
		[Description("Project password exists flag.")]
		bool passwordExist {
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Description("Account name.")]
		string accountName {
			get;
			set;
		}

		[Description("Number of characters in password.")]
		int numPasswordChars {
			get;
			set;
		}
	}
}
