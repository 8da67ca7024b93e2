namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The BrickVolume interface represents an extension of the PostStack3d interface.  
    /// BrickVolumes inherit all the functionality of PostStack3d objects (e.g. Trace and Slice
    /// volumes) plus add new functionality to retrieve the brick dimensions. BrickVolumes are used
    /// when all samples associated with a partial subset (or subcube) are physically stored
    /// contiguously on disk for optimized reading. Think of this format as several building blocks
    /// stacked on top of each other. All samples for a building block are stored together.  The
    /// blocks are all the same size and dimension for a single volume. Some Brick formats allow
    /// the user to set the brick dimensions when creating new volumes; some are fixed and can't be
    /// overridden.
    /// </summary>
    [Description("The BrickVolume interface represents an extension of the PostStack3d interface.  " + 
        "BrickVolumes inherit all the functionality of PostStack3d objects (e.g. Trace and Slice " + 
        "volumes) plus add new functionality to retrieve the brick dimensions. BrickVolumes are used " + 
        "when all samples associated with a partial subset (or subcube) are physically stored " + 
        "contiguously on disk for optimized reading. Think of this format as several building blocks " + 
        "stacked on top of each other. All samples for a building block are stored together. The " + 
        "blocks are all the same size and dimension for a single volume. Some Brick formats allow " + 
        "the user to set the brick dimensions when creating new volumes; some are fixed and can't be " + 
        "overridden.")]
    public interface IBrickVolume : IPostStack3d
    {
        /// <summary>
        ///  Returns true if the remote object has not been initialized.
        /// @returns true if the remote object has not been initialized.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil();

        /// <summary>
        /// Returns the number of inlines in one brick.
        /// @returns the number of inlines in one brick.
        /// </summary>
        [Description("Returns the number of inlines in one brick.\n@returns the number of inlines in one brick.")]
        int getNumInlinesPerBrick();

        /// <summary>
        ///  Returns the number of crosslines in one brick.
        /// @returns the number of crosslines in one brick.
        /// </summary>
        [Description("Returns the number of crosslines in one brick.\n@returns the number of crosslines in one brick.")]
        int getNumXlinesPerBrick();

        /// <summary>
        /// Returns the number of Z samples in one brick.
        /// @returns the number of Z samples in one brick.
        /// </summary>
        [Description("Returns the number of crosslines in one brick.\n@returns the number of crosslines in one brick.")]
        int getNumZPerBrick();
    
    }

}
