/*
 * Declares a pick as a settable FloatQuantity value paired with a settable PickReference.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPickValue

	[Description("Structure for pick value.\n@property value Value of the pick.\n@property reference Reference of the pick value.")]
	public interface IPickValue
	{
		[Description("float value of the pick")]
		FloatQuantity value { get; set; }

		[Description("reference of the pick value")]
		PickReference reference { get; set; }
	}

	#endregion
}
