/*
 * Wraps a native data store type through a private pointer. The overloads that take a DataStore
 * pass only its name to the name-based overloads of the same names, so a null DataStore throws
 * before any lookup. The validity check goes straight to native code with both wrapped pointers.
 * The pointer accessors all end at @unmanaged().
 */
using com.ixtevio;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{

    [ClassInterface(ClassInterfaceType.None)]

    public partial class DataStoreType : IDataStoreType, IDisposable 
    {

       unsafe private galrinia_DataStoreType* _unmanaged;

	   /// <summary>Helper inline function for the previous implementation.</summary>
       [DescriptionAttribute("Helper inline function for the previous implementation.")]public virtual string[] getProjectNamesByDataStoreAndUser(User user, DataStore dataStore) {
               // Only dataStore.name reaches the lookup. For example, a DataStore named "A" with
               // user U gives the same result as getProjectNamesByDataStoreAndUser(U, "A").
               return this.getProjectNamesByDataStoreAndUser(user, dataStore.name);
       }

	   /// <summary>Helper inline function for the previous implementation.</summary>
       [DescriptionAttribute("Helper inline function for the previous implementation.")]public virtual string[] getProjectNamesByDataStore(DataStore dataStore) {
               return this.getProjectNamesByDataStore(dataStore.name);
       }

	   /// <summary>Helper inline function for the previous implementation.</summary>
       [DescriptionAttribute("Helper inline function for the previous implementation.")]public virtual ProjectIdentifier[] getDependentProjects(DataStore dataStore, string projectName) {
               // projectName passes through unchanged, while dataStore is reduced to its name.
               return this.getDependentProjects(dataStore.name,projectName);
       }
	   
	   /// <summary>Helper inline function for the previous implementation.</summary>
       [DescriptionAttribute("Helper inline function for the previous implementation.")]public virtual ProjectIdentifier[] getDependentDataStores(DataStore dataStore) {
               // The result is ProjectIdentifier[], as returned by the name-based overload.
               return this.getDependentDataStores(dataStore.name);
       }
	   
	   /// <summary>Helper inline function for the previous implementation.</summary>
       [DescriptionAttribute("Helper inline function for the previous implementation.")]public virtual StringPair[] getDataStoreAttributes(DataStore dataStore) {
               return this.getDataStoreAttributes(dataStore.name);
       }
 
       /** Return true or false on project access info validity.
        *  @param info ProjectAccessInfo object to be validated
        *  @return true or false
        */
       [DescriptionAttribute("Return true or false on project access info validity.\n@param info ProjectAccessInfo object to be validated\n@return true or false")]public virtual unsafe Boolean isProjectAccessInfoValid(ProjectAccess info) {
           // info must not be null, because info.unmanaged() is called on it. The native answer is
           // returned as-is.
           return NativeMethods.galrinia_DataStoreType_isProjectAccessInfoValid(this._unmanaged, info.unmanaged());
       }

       [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_DataStoreType object.")]public unsafe galrinia_DataStoreType* dataStoreType() {
           return this.@unmanaged();
       }

       /// <summary>
       /// Virtual, so an override changes what dataStoreType() and op_Implicit return.
       /// </summary>
       [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_DataStoreType object.")]public virtual unsafe galrinia_DataStoreType* @unmanaged() {
           return this._unmanaged;
       }

       /// <summary>
       /// This is an instance method with no operand, so C# does not treat it as an implicit
       /// conversion operator. Callers must invoke it by name.
       /// </summary>
       [SpecialName()][DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_DataStoreType object.")]public unsafe galrinia_DataStoreType* op_Implicit() {
           return this.@unmanaged();
       }

       /// <summary>
       /// Native teardown runs only when isDisposing is true. A false call leaves the pointer
       /// untouched.
       /// </summary>
       protected virtual void Dispose(Boolean isDisposing){
if (isDisposing){
 DataStoreType_Dtor();
}
}
/// <summary>
/// Suppressing finalization after Dispose(true) stops the runtime from finalizing an object that
/// has already been torn down.
/// </summary>
public void Dispose(){
Dispose(true);
System.GC.SuppressFinalize(this);
}
}
}
