/*
 * Wraps an unmanaged galrinia_SeismicDataset pointer as an Entity and exposes it through three
 * accessors, all of which route through the one virtual @unmanaged(), so an override there changes
 * every route. Disposal runs ijd() before handing off to the Entity base. SeismicDatasetClass
 * offers instance methods that forward to SeismicDataset's static lookup and narrowing calls, for
 * callers holding an object rather than the type.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class SeismicDataset : Entity, ISeismicDataset {
   [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicDataset object.")]
   public new unsafe galrinia_SeismicDataset* seismicDataset() {
      // Goes through the virtual accessor rather than the field, so a subclass override is
      // honoured here too.
      return @unmanaged();
   }

   [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicDataset object.")]
   public new virtual unsafe galrinia_SeismicDataset* @unmanaged() {
      // The cast only reinterprets the stored pointer as a galrinia_SeismicDataset pointer; it
      // performs no type check.
      return (galrinia_SeismicDataset*)_unmanaged;
   }

   [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicDataset object.")]
   public new unsafe galrinia_SeismicDataset* op_Implicit() {
      // Gives the same result as seismicDataset(), since both resolve through @unmanaged().
      return @unmanaged();
   }

   /// <summary>
   /// When disposing, ijd() runs before the base releases its state, and the finally makes
   /// base.Dispose(true) run even if ijd() throws. The finalizer path (disposing false) skips ijd()
   /// and only calls the base.
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            ijd();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }
}


public partial class SeismicDatasetClass : ISeismicDatasetClass {
   [Description("Return a list of all the galrinia_SeismicDatasets objects associated with the given galrinia_Project object.  An empty array (size = 0)  will be returned if there are no seismic geometries associated with the  given galrinia_Project. @param project the project. ")]
   public new virtual SeismicDataset[] getSeismicDatasetsInProject(Project aProject) {
      // Passes the project through unchanged; the static method alone decides the result,
      // including the empty case.
      return SeismicDataset.getSeismicDatasetsInProject(aProject);
   }

   [Description("Narrow an galrinia_Entity object to an galrinia_SeismicDataset object. @param entity the entity to be narrowed to an galrinia_SeismicDataset object. @param onlyAllowSeismicDataset a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_SeismicDataset object. ")]
   public new virtual SeismicDataset narrowEntity(Entity entity) {
      // This signature takes no flag, so the static narrowEntity alone decides what happens when
      // the entity is not a dataset.
      return SeismicDataset.narrowEntity(entity);
   }

   [Description("Narrow an galrinia_EntityArray object to an galrinia_SeismicDatasetArray object. @param entityArray the entity array to be narrowed to an galrinia_SeismicDatasetArray object. @param onlyAllowSeismicDatasets a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_SeismicDataset exist in the galrinia_EntityArray to be narrowed. ")]
   public new virtual SeismicDataset[] narrowEntityArray(Entity[] entities) {
      return SeismicDataset.narrowEntityArray(entities);
   }
}


}
