/*
 * Represents one gridded surface for a horizon. getGrid2dShape yields the object that does all
 * grid reading and writing, while this interface keeps per-property pick references, the patch
 * name and the depth sign conversion. The two conversion methods are a pair around the shape's
 * calls: convertZsToMapDepth after reading depth values for display in a MapDepth system, and
 * convertMapDepthToZs on edited values before writing them back. Each takes a property name, so
 * whether to convert can depend on that property's type.
 */
namespace com.ixtevio
{

using System;

[System.ComponentModel.Description("HorizonGrid2d contains a Grid2d shape and a set of properties evaluated on the Grid2d.The HorizonGrid2d is associated with a Horizon feature and an EarthModel. The HorizonGrid2d may contain a special property of type time/depth, depending on the domain.  This special property contains the z (time/depth) values at which the other ShapeProperties are evaluated.  This special property is optional.")]
public interface IHorizonGrid2d : IFeatureRepresentation
{
	[System.ComponentModel.Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isNil();
	/// <summary>
	/// This interface has no grid read or write members of its own, so property creation, deletion
	/// and grid values all go through the returned shape.
	/// </summary>
	[System.ComponentModel.Description("Return the Grid2dShape object used to read/write/create/delete the HorizonGrid2d's properties and the property's grid values.\n @return Grid2dShape for reading/writing grid2d data")]
Grid2dShape getGrid2dShape();
	/// <summary>
	/// Looked up by property name, so each property of one representation can carry its own pick
	/// reference.
	/// </summary>
	[System.ComponentModel.Description("Attribute to identify the picking reference for the specified property.\n@param propertyName identifies the property\n @return the horizon pick reference")]
HorizonPickReference getPickReference(string propertyName);
	/// <summary>
	/// Keyed by the same property name string as getPickReference.
	/// </summary>
	[System.ComponentModel.Description("Method to set the picking reference for the specified property.\n@param propertyName identifies the property\n @param pickRef the new horizon pick reference\n @throws Exception if invalid input arguments or the update failed")]
		void setPickReference(string propertyName, HorizonPickReference pickRef);
	/// <summary>
	/// Several representations of one horizon can be told apart by this name, so compare patch
	/// names rather than assume one representation per horizon.
	/// </summary>
	[System.ComponentModel.Description("One reason a Horizon can be associated with multiple HorizonGrid2d objects is because there can be multiple surface patches to represent overlapping horizons. The patches are individual pieces that compose the whole.  An empty string indicates the vendor store does not support patches.\n @return the patch name")]
string getPatchName();
	/// <summary>
	/// Stores without patch support may ignore the call, so read the name back with getPatchName
	/// rather than assume the new value took.
	/// </summary>
	[System.ComponentModel.Description("Sets the name of the individual pieces that compose the whole.  If a datastore does not support the setting of patch name, this method will do nothing.\n @param new patch name\n @throws Exception if invalid input arguments or the update failed")]
		void setPatchName(string name);
	/// <summary>
	/// Only a bool comes back, so any conversion is written into zArray itself and the flag says
	/// whether values changed. Example: a depth below the datum, positive as read from the shape,
	/// comes out negative for MapDepth, while a time-based grid is left as it was and false is
	/// returned.
	/// </summary>
	[System.ComponentModel.Description("This method is needed if displaying depth-based horizon grids in a viewer using a MapDepth coordinate system.  MapDepth coordinate systems have negative Z values below the elevation datum. The galrinia_Grid2dShape get methods return the Z values with respect to the datum and the Z values are always positive below the datum so a conversion must be performed to display horizon depth grids.\n MapTime coordinate systems always have positive Z values going down so the Z data does not need to be modified.\n \n The DataSequence is returned unchanged for the following conditions:\n   - the horizon grid is time-based\n   - the horizon grid's property type is not 'Depth'\n   - the horizon grid has a MapSystem for its default coordinate system\n \n The 'null' values in the DataSequence are not modified in any way.\n @param zArray Array containing the Z values\n @param propertyName identifies the property associated with the input array\n @return boolean that indicates if the array was modified\n @throws UserException if invalid input arguments or error occurs and the Z values cannot be converted")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
bool convertZsToMapDepth(AbstractDataArray zArray, string propertyName);
	/// <summary>
	/// Inverse of convertZsToMapDepth: call it on the edited array with the same property name
	/// before the Grid2dShape set methods, so values reach the store positive below the datum
	/// again. A false return means the array was left untouched and can be written as it is.
	/// </summary>
	[System.ComponentModel.Description("This method is needed if the depth-based horizon grid data was updated using a MapDepth coordinate system and the changes need to be written back to the vendor store. MapDepth coordinate systems have negative Z values below the elevation datum. The galrinia_Grid2dShape set methods always expect the Z values relative to the datum so the Z values are always positive below the datum so a conversion must be performed before calling the set methods.\n MapTime coordinate systems always have positive Z values going down so the Z data does not need to be modified.\n \n The DataSequence is returned unchanged for the following conditions:\n   - the horizon grid is time-based\n   - the horizon grid's property type is not 'Depth'\n   - the horizon grid has a MapSystem for its default coordinate system\n \n The 'null' values in the DataSequence are not modified in any way.\n @param depthArray Array containing the depth values\n @param propertyName identifies the property associated with the input array\n @return boolean that indicates if the array was modified\n @throws UserException if invalid input arguments or error occurs and the depth values cannot be converted")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
bool convertMapDepthToZs(AbstractDataArray depthArray, string propertyName);
}
}
