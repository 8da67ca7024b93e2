using System;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.ViewManager
{
	/// <summary>
	/// Instantiates controls
	/// </summary>
	public interface IControlFactory
	{
		/// <summary>
		/// Will call the findType method to locate our type and then attempt to create an instance of it.
		/// </summary>
		/// <param name="typeName">Assembly Qualified Type Name</param>
		/// <param name="args">any arguments to pass to the ctor</param>
		/// <returns>A control instance.</returns>
		Control CreateControl(string typeName, params object[] args);
		
		
		/// <summary>
		/// Will call the findType method to locate our type and then attempt to create an instance of it.
		/// </summary>
		/// <param name="typeName">Assembly Qualified Type Name</param>
		/// <returns>A control instance.</returns>
		Control CreateControl(string typeName);

	}
}
