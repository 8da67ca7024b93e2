namespace com.ixtevio
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/Headers/com/ixtevio/csi/localservices/ProjectAccessPolicy.h</path>
	/// 
	/// Structure to store a project access info in a specific data store
	/// installation
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("Structure to store a project access info in a specific data store\ninstallation")]
	public interface IProjectAccessPolicy
	{
		
		#region Method accessScope
		/// <summary>
		/// The project access scope.
		/// </summary>
		[Description("The project access scope.")]
		IProjectAccessPolicy.AccessScope accessScope { get; set;}
		#endregion Method accessScope
		
		
		#region Method accountNameRequired
		/// <summary>
		/// Account name required flag.
		/// </summary>
		[Description("Account name required flag.")]
		bool accountNameRequired {[return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;}
		#endregion Method accountNameRequired
		
		
		#region Method passwordRequired
		/// <summary>
		/// Password required flag.
		/// </summary>
		[Description("Password required flag.")]
		bool passwordRequired {[return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;}
		#endregion Method passwordRequired
		
		
		/// <summary>
		/// Scope at which the access information applies. The numeric values are fixed and run from
		/// 0 for the data store type to 3 for a dependent data store; they are not in declaration
		/// order, so convert by name rather than by position.
		/// </summary>
		public enum AccessScope {
			DEPENDENT_DATASTORE_SCOPE = 3,
			PROJECT_SCOPE = 2,
			DATASTORE_INSTALLATION_SCOPE = 1,
			DATASTORE_TYPE_SCOPE = 0
		}
		
	}
} 
