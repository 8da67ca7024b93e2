/*
 * Supplies string constants for the entity's property names and the set of natural-key properties
 * that IsNaturalKeyModified compares against the change tracker's original values.
 */
namespace Callemex.Entities
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    
    public partial class BoreholeNoteAttribute
    {
        #region Natural Key PropertyName
        // Natural Key Properties
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string AbsObjId = "AbsObjId";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
			/// <summary>
			/// Holds only Name, matching CompositeKeys, so IsNaturalKeyModified returns true once
			/// Name has a recorded original value.
			/// </summary>
			public static Collection<string> NaturalKeyPropertyNames = new Collection<string>{ Name };
        }
        #endregion           
    }
}
