/*
 * Declares a string key and value pair with its own ToString, used as the element type of
 * IStringPairArrayArray.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("A keyed String, one is the key name and the other is the value.")]
	public interface IStringPair
	{

		#region Methods

		String ToString();

		#endregion

		#region Instance Fields

		[Description("The key name.")]
		String key { get; set; }
		[Description("The value of the key.")]
		String value { get; set; }

		#endregion
	}
}
