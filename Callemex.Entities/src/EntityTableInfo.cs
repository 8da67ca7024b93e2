/*
 * Stores an entity's name, its table name and a next-id counter, with change tracking and
 * validation on each property. The three property setters share one flow. A setter does nothing
 * when the value is unchanged and has no error; otherwise it clears that property's errors and
 * runs the length check where there is one. It then records the original value in the
 * ChangeTracker, drops any pending attempted value, stores the new value and raises
 * PropertyChanged. A thrown exception instead keeps the rejected value as an attempted value and
 * records it as an entity error. Getters return a pending attempted value in place of the stored
 * field, so rejected input stays visible until it is corrected.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex;

    /// <summary>
    /// IsReference makes the DataContractSerializer keep object identity, so an instance reached
    /// twice in a graph is written once and then referenced.
    /// </summary>
    [DataContract(IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class EntityTableInfo : CallemexEntity
    {
        private int _nextId;
        private string _entityName;
        private string _tableName;
        /// <summary>
        /// Each instance gets its own KingdomPocoEntityBase, which is handed out through the
        /// ICallemexPocoEntity override.
        /// </summary>
        private IKingdomPocoEntity _pocoEntity = new KingdomPocoEntityBase();

        [DebuggerNonUserCode()]
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string NextId = "NextId";
            public const string EntityName = "EntityName";
            public const string TableName = "TableName";

            /// <summary>
            /// One list shared by every instance, holding the four property-name constants in
            /// declaration order.
            /// </summary>
            public static Collection<string> AllPropertyNames = new Collection<string>(new List<string>(new[]{ Id, NextId, EntityName, TableName }));
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity { get {return _pocoEntity;} }

        [DataMember]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int NextId
        {
            // A pending attempted value wins over the stored field; the int cast holds because the
            // setter only records an int under "NextId".
            get { return (int) (ChangeTracker.AttemptedValues.ContainsKey("NextId") ? ChangeTracker.AttemptedValues["NextId"] : _nextId); }
            set
            {
                // The comparison goes through the getter, so it tests against a pending attempted
                // value when there is one; for example, re-entering a rejected 5 still runs
                // because HasError is true.
                if (NextId != value || this.EntityErrors.HasError("NextId")) // We want to revalidate if the value hasn't 'changed'yet still has errors
                {
                    this.EntityErrors.ClearErrors("NextId");
                    try
                    {
                        {
                            // The original value is recorded before the field is overwritten, and
                            // the attempted value is cleared before assignment so the getter
                            // returns the new field rather than the stale rejected value.
                            this.ChangeTracker.RecordOriginalValue("NextId", _nextId);
                            ChangeTracker.ClearAttemptedValue("NextId");
                            _nextId = value;
                            OnPropertyChanged("NextId");
                        }
                    }
                    catch (Exception e)
                    {
                        // The field stays unchanged; the rejected value is kept as the attempted
                        // value and the exception becomes an entity error, so the setter itself
                        // does not throw.
                        ChangeTracker.RecordAttemptedValue("NextId", value);
                        this.AddEntityError("NextId", e);
                    }
                    finally
                    {
                        // Runs after both success and failure so bound views re-read overall
                        // validity.
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        [DataMember]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string EntityName
        {
            get { return (string) (ChangeTracker.AttemptedValues.ContainsKey("EntityName") ? ChangeTracker.AttemptedValues["EntityName"] : _entityName); }
            set
            {
                if (EntityName != value || this.EntityErrors.HasError("EntityName")) // We want to revalidate if the value hasn't 'changed' yet still has errors
                {
                    this.EntityErrors.ClearErrors("EntityName");
                    try
                    {
                        {
                            // Null is accepted; a 256-character string throws, and the catch below
                            // turns that into an entity error with the field untouched.
                            if (value != null && value.Length > 255)
                                throw new ArgumentException(string.Format(global::Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "EntityName", "255"));
            
                            this.ChangeTracker.RecordOriginalValue("EntityName", _entityName);
                            ChangeTracker.ClearAttemptedValue("EntityName");
                            _entityName = value;
                            OnPropertyChanged("EntityName");
                        }
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("EntityName", value);
                        this.AddEntityError("EntityName", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        [DataMember]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string TableName
        {
            get { return (string) (ChangeTracker.AttemptedValues.ContainsKey("TableName") ? ChangeTracker.AttemptedValues["TableName"] : _tableName); }
            set
            {
                if (TableName != value || this.EntityErrors.HasError("TableName")) // We want to revalidate if the value hasn't 'changed' yet still has errors
                {
                    this.EntityErrors.ClearErrors("TableName");
                    try
                    {
                        {
                            // Same 255-character rule and error path as EntityName.
                            if (value != null && value.Length > 255)
                                throw new ArgumentException(string.Format(global::Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "TableName", "255"));
            
                            this.ChangeTracker.RecordOriginalValue("TableName", _tableName);
                            ChangeTracker.ClearAttemptedValue("TableName");
                            _tableName = value;
                            OnPropertyChanged("TableName");
                        }
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("TableName", value);
                        this.AddEntityError("TableName", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// The class declares no navigation properties, so there is nothing to clear.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Gets the Entity Set name.  This is the name necessary when tracking this entity graph.
        /// </summary>
        public override string EntitySetName
        {
             get {return "EntityTableInfoSet";}
        }
    }
}
