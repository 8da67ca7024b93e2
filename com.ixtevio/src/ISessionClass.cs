/*
 * Declares the class-level entry points that find or create Session objects: a list of session
 * summaries, lookup by name, an existence test, creation, and rebuilding from a stringified form.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("Provides methods pertaining to the Session class.")]
	public interface ISessionClass
	{

		#region Methods

		[Description("Returns a list of Session information (name, description, project set, creation date and last modified date) available to the user.\nAn empty array (size = 0) will be returned if no Sessions are available to the user.")]
		SessionInfo[] getSessionInfo();
		[Description("Returns a Session object for given name.\n @param name the name of the Session to be returned.\n @throws Exception couldn't find a session for given name or the  provided name is invalid (e.g empty string).")]
		Session getSession(String name);
		/// <summary>
		/// Testing a name here first avoids the exception getSession raises for an unknown name. An
		/// invalid name, such as an empty string, still raises here, and the result is marshaled as
		/// a one-byte bool.
		/// </summary>
		[Description("Returns true if a Session exists for given name.\n @param name the name of the Session.\n @throws UserException, the name is invalid (e.g empty string).")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool sessionExist(String name);
		/// <summary>
		/// Names are unique per user, so creating a name that sessionExist already reports as true
		/// fails. The description may be null.
		/// </summary>
		[Description("Creates a Session object and a Session within IxteVio for given name and description.\n @param name the name of the Session to be created.\n @param description descriptive information about the Session to be created (may be null).\n @throws Exception could not create a Session for given name. A session name must be unique within the context of a user.")]
		Session createSession(String name, String description);
		[Description("Creates a Session object from given stringified Session.\n @param stringifiedSession a stringified Session.\n @throws Exception couldn't create a Session object for given stringified Session.")]
		Session getFromString(String stringifiedSession);

		#endregion
	}
}
