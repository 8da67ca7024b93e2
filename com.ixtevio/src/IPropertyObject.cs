/*
 * Base contract for objects that carry named properties: single strings through get_stringProperty
 * and set_stringProperty, string arrays through an indexer, and all string properties at once as
 * name-value pairs. IProjectSet inherits it.
 */
namespace com.ixtevio {

	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[Description("Abstract property object base interface.")]
	public interface IPropertyObject {
		[Description("Return a list (empty if this galrinia_PropertyObject object contains no properites) of all my\nwrapped CORBA object's property names.\n")]
		string[] propertyNames {
			get;
		}

		/// <summary>
		/// A missing name reads back as an empty string, so check propertyNames to tell an absent
		/// property from one stored empty.
		/// </summary>
		[SpecialName]
		[Description("Return this galrinia_PropertyObject object's property value (empty string if it doesn't contain\nthe property) for given property name.\n\n@param name the name of the property value to be returned.\n")]
		string get_stringProperty(string name);

		[SpecialName]
		[Description("Store a property and its value. The property will be created if it doesn't exist prior\nto the call.\n\n@param name the name of the property.\n@param value the value corresponding to the name.\n")]
		void set_stringProperty(string name, string value);

		/// <summary>
		/// IndexerName makes this indexer appear to other languages and COM as a property called
		/// stringArrayProperty instead of the default Item; C# callers still write obj[name].
		/// </summary>
		[IndexerName("stringArrayProperty")]
		string[] this[string name] {
			[Description("Return an array property value of this galrinia_PropertyObject object's sequence property.\n\n@param names the name of the property value to be returned.\n")]
			get;
			// SafeArray marshals the assigned array as a COM SAFEARRAY.
			[Description("Store a string array property. Property will be created if it doesn't exist prior to the call.\n\n@param name the name of the property.\n@param values array of the values corresponding to name.\n")]
			[param: MarshalAs(UnmanagedType.SafeArray)]
			set;
		}

		StringPair[] stringPropertyPairs {
			[Description("Returns the entire list of properties (pair values). \n\n@return pairs list of names and values.\n")]
			get;
			[Description("Store a list of of properties (pair values). Properties will be created if they don't exist\nprior to the call.\n\n@param pairs list of names and values.\n")]
			[param: MarshalAs(UnmanagedType.SafeArray)]
			set;
		}
	}
}
