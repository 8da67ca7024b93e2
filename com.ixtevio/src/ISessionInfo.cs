/*
 * Declares a record of session summary strings, the element type that getSessionInfo returns. The
 * dates are kept as strings, and the project set is held by name rather than as an object.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("Information about an IxteVio session.")]
	public interface ISessionInfo
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("The name of the session.")]
		String name { get; set; }
		[Description("The description of the session.")]
		String description { get; set; }
		[Description("The name of the session's project set.")]
		String projectSetName { get; set; }
		[Description("The creation date of the session.")]
		String creationDate { get; set; }
		[Description("The date when the session was last modified.")]
		String lastModifiedDate { get; set; }

		#endregion
	}
}
