/*
 * Plain record describing one project set, as returned by IProjectSetClass listings; owner,
 * administrators and users appear twice, as strings and as UserInfo values.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	[Description("Information about a project set.")]
	public interface IProjectSetInfo {
		[Description("Name of the project set.")]
		string name {
			get;
			set;
		}

		[Description("Description of the project set.")]
		string description {
			get;
			set;
		}

		/// <summary>
		/// Both accessors marshal the flag as a one-byte boolean.
		/// </summary>
		[Description("True if this set is accessible by all registered IxteVio users.")]
		bool publicReadAccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Description("Login ID of the owner of the project set.")]
		string owner {
			get;
			set;
		}

		[Description("Identifying information for the administrators of the project set.")]
		string[] administrators {
			get;
			set;
		}

		[Description("Identifying information for the users of the project set.")]
		string[] users {
			get;
			set;
		}

		/// <summary>
		/// Times are strings here, unlike the Date values IProjectSet returns, so parse them before
		/// comparing.
		/// </summary>
		[Description("Date/time of creation of the project set.")]
		string creationDate {
			get;
			set;
		}

		[Description("Date/time of last modification of the project set.")]
		string lastModifiedDate {
			get;
			set;
		}

		/// <summary>
		/// Despite its name, setOwner is a property with a getter and a setter, not a method; it
		/// holds the owner as a UserInfo.
		/// </summary>
		[Description("Identifying information for the owner of the project set.\nThis information comes from the User Alias Service and uniquely identifies the owner.")]
		UserInfo setOwner {
			get;
			set;
		}

		[Description("Identifying information for the users of the project set.\nThis information comes from the User Alias Service and uniquely identifies each user.")]
		UserInfo[] setUsers {
			get;
			set;
		}

		/// <summary>
		/// Because administrators also appear among users, a set with 2 administrators and 5
		/// entries in setUsers has 5 people, not 7.
		/// </summary>
		[Description("Identifying information for the administrators of the project set.\nThis information comes from the User Alias Service and uniquely identifies each administrator.\nAdministrators are also listed as users of the set.")]
		UserInfo[] setAdministrators {
			get;
			set;
		}
	}
}
