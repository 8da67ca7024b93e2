namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///Data structure to encapsulate the 2d grid values.  This structure is usedduring grid 2d read and write operations.
    ///</summary>
    [System.ComponentModel.Description(@"Data structure to encapsulate the 2d grid values.  This structure is usedduring grid 2d read and write operations.")]
    public interface IGrid2dNodes {
        
        
        [System.ComponentModel.Description(@"Contains the row offset into a 2d grid.")]
        uint row {
            // Unsigned, so a row offset is never negative; it is a position in the grid, not a
            // coordinate.
            get;
            set;
        }
        
        
        [System.ComponentModel.Description(@"Contains the column offset into a 2d grid.")]
        uint col {
            // Unsigned column offset, matched with row to locate one node.
            get;
            set;
        }
    }
}
