namespace com.ixtevio
{
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/Headers/com/ixtevio/csi/localservices/ProjectAccess.h</path>
	/// 
	/// Class used to pass data store access information to the 
	/// DataStoreType::isProjectAccessInfoValid operation.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("Class used to pass data store access information to the \nDataStoreType::isProjectAccessInfoValid operation.")]
	public interface IProjectAccess
	{
		
		#region Operation dataStoreName
		/// <summary>
		/// Data store name.
		/// </summary>
		[Description("Data store name.")]
		string dataStoreName {get; set;}
		#endregion Operation dataStoreName
		
		
		#region Operation projectName
		/// <summary>
		/// Project name.
		/// </summary>
		[Description("Project name.")]
		string projectName {get; set;}
		#endregion Operation projectName
		
		
		#region Operation accountName
		/// <summary>
		/// Account name.
		/// </summary>
		[Description("Account name.")]
		string accountName {get; set;}
		#endregion Operation accountName
		
		
		#region Operation password
		/// <summary>
		/// User password.
		/// </summary>
		[Description("User password.")]
		string password {get; set;}
		#endregion Operation password
		
	}; 
	
} 
