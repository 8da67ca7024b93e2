/*
 * Describes a seismic survey shared by several datasets. A survey links upward to its Project and
 * downward to its datasets, and it exposes two map coordinate systems that differ only in their
 * third axis: time or depth. ISeismicGeometry3d adds grid-specific members on top of this base.
 * Like the dataset interface, it extends IEntity and offers isNil as the first check before other
 * calls.
 */
#pragma warning disable 1591
namespace com.ixtevio
{
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  [System.ComponentModel.Description(@"SeismicGeometry is synonymous with a survey. It contains a collection of SeismicDatasets that share a common geometry representation. It maintains annotation attributes which provide domain definitions and are common to all of the SeismicDatasets. These attributes are relevant to both 2D (for example LineGeometry2d) and 3D surveys (SeismicGeometry3d).")]
  public interface ISeismicGeometry : IEntity
  {
    /// <summary>
    /// The return is marshalled as one byte, and only a zero byte reads as false.
    /// </summary>
    [System.ComponentModel.Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
    [return: MarshalAs(UnmanagedType.U1)]bool isNil();
    /// <summary>
    /// The returned Project can itself be uninitialized, so its state is worth checking before use.
    /// </summary>
    [System.ComponentModel.Description("Returns the Project this SeismicGeometry object belongs to.\nA non-initialized Project object is returned if IxteVio returns a nil object reference (for example if this object is referencing a storeless Well).\n@returns The project.")]
    Project getProject();
    [System.ComponentModel.Description("Returns the name of the SeismicGeometry.\n@returns the name of the SeismicGeometry.")]
    string getName();
    /// <summary>
    /// Reverse of ISeismicDataset.getSeismicGeometry: every dataset returned here points back to
    /// this survey.
    /// </summary>
    [System.ComponentModel.Description("Returns an array of SeismicDatasets which share common geometry.\nFor SeismicGeometry3d objects, this method will return PostStack3d objects that are contained in the 3D survey; for LineGeometry2d objects, it will return PostStack2d objects that share the same line.\n@return array of SeismicDatasets.")]
    SeismicDataset[] getSeismicDatasets();
    /// <summary>
    /// Shares its X/Y mapping with getMapDepthCoordinateSystem. ISeismicGeometry3d builds its time
    /// bin-grid system on this one.
    /// </summary>
    [System.ComponentModel.Description("Returns the survey's MapSystem used for projecting a 3D globe on a 2D plane. It is also known as a world coordinate system or XYT (geographic X/Y and Time).\nIt represents a surface mapping in two dimensions of the real world,  euivalent to the getMapDepthCoordinateSystem except for the third axis which is in Time.\n@return The survey's 'time' MapSystem.")]
    MapSystem getMapTimeCoordinateSystem();
    /// <summary>
    /// Its depth bin-grid counterpart is ISeismicGeometry3d.getSeismicBinGridDepthCS.
    /// </summary>
    [System.ComponentModel.Description("Returns the survey's MapSystem used for projecting a 3D globe on a 2D plane. It is also known as a world coordinate system or XYD (geographic X/Y and Depth).\nIt represents a surface mapping in two dimensions of the real world; equivalent to the getMapTimeCoordinateSystem except for the third axis which is in Depth.\n@return The survey's 'depth' MapSystem.")]
    MapSystem getMapDepthCoordinateSystem();
    /// <summary>
    /// Read-only here, unlike datasets, which also offer setComments.
    /// </summary>
    [System.ComponentModel.Description("Return the comments associated with this survey.\n@returns the comments associated with this survey.")]
    string getComments();
  }
}
#pragma warning restore 1591
