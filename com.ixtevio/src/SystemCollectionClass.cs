/*
 * Gives instance access to the static SystemCollection lookup. It passes the coordinate-system
 * parameters through as the search context and returns the collection that SystemCollection
 * builds.
 */
namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    using com.ixtevio;

    // SystemCollection class.
    [ClassInterface(ClassInterfaceType.None)]
    public class SystemCollectionClass : ISystemCollectionClass
    {
        [Description(
            "Return a SystemCollection with the given initial context.@param context parameters for the search@return a collection of systems with parameters equal to those in the context.")]
        virtual public SystemCollection getSystemCollection(CoordSystemParameter[] collectionContext)
        {
            // No filtering happens here, and the context array reaches SystemCollection unchanged.
            return SystemCollection.getSystemCollection(collectionContext);
        }
    }
}
