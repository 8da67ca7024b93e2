using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using System.Reflection;
using System.Collections.ObjectModel;  

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    /// <summary>
    /// Gathers the top-level type and every type reached through its collection properties into one
    /// sorted list.
    /// </summary>
    public class EntityFrameworkStructure : NotificationObject
    {
        // Internal and private variables
        private Type _topLevelType;
        private ObservableCollection<EntityFrameworkClass> _flattenedClasses;
        private readonly HashSet<Type> _visitedTypes = new HashSet<Type>();
        
        // Build class in order to build a structure 
        public EntityFrameworkStructure(Type topLevelType)
        {
            _topLevelType = topLevelType;
        }

        public ObservableCollection<EntityFrameworkClass> FlattenedClasses
        {
            get
            {
                if (_flattenedClasses == null)
                {
                    _flattenedClasses = new ObservableCollection<EntityFrameworkClass>();
                    // FindClasses adds the top-level type first, so the list always holds at least
                    // one entry.
                    FindClasses(_topLevelType, ref _flattenedClasses);

                    // Sorts all the classes from the entities in an alphabetical order
                    _flattenedClasses = new ObservableCollection<EntityFrameworkClass>(
                        from c in _flattenedClasses
                        orderby c.Name ascending
                        select c
                    );
                }

                return _flattenedClasses;
            }
        }

        /// <summary>
        /// Depth-first walk; a set of visited types is kept, so each type is added once and
        /// types holding collections of each other do not recurse without end.
        /// </summary>
        private void FindClasses(Type t, ref ObservableCollection<EntityFrameworkClass> classes)
        {
            if (!_visitedTypes.Add(t))
            {
                return;
            }

            // Add the class, which stores the entity type, to the collection of classes
            classes.Add(new EntityFrameworkClass(t));

            // Only public instance properties are looked at, and single-object references to other
            // types are not followed.
            PropertyInfo[] pcollection = t.GetProperties();
            foreach (PropertyInfo p in pcollection)
            {
                // Check to see if this property is a collection
                if (p.PropertyType.IsGenericType)
                {

                        // Check to see if the argument is of the type ICollection<> or IList<>
                    if (p.PropertyType.GetGenericTypeDefinition().ToString() == "System.Collections.Generic.ICollection`1[T]"
                       || p.PropertyType.GetGenericTypeDefinition().ToString() == "System.Collections.Generic.IList`1[T]")
                    {
                        // This is a collection, get the type of the generic argument, which is the Entity Type of Interest 
                        Type elementType = p.PropertyType.GetGenericArguments().First();

                        // Recursively find the classes of this type
                        FindClasses(elementType, ref classes);
                    }
                }
            }
        }
    }
}
