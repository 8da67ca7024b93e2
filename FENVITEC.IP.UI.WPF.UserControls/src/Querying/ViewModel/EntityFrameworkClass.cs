using System;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using System.Reflection;
using System.Collections.ObjectModel;
 
namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    /// <summary>
    /// Lists the text, number and date properties of one record type, read by reflection on first
    /// use.
    /// </summary>
    public class EntityFrameworkClass : NotificationObject
    {
        // Internal and private variables
        private Type _type;
        private ObservableCollection<EntityFrameworkProperty> _properties;

        // Stores the Entity Type
        public EntityFrameworkClass(Type t)
        {
            _type = t;
        }

        // Property for the class name
        public String Name
        {
            get { return _type.Name; }
        }

        // Property for the type
        public Type Type
        {
            get { return _type; }
        }

        // Property for the properties of the individual Entity Types
        public ObservableCollection<EntityFrameworkProperty> Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = new ObservableCollection<EntityFrameworkProperty>();
                    // FindProperties fills the field directly, so the field must already hold an
                    // empty collection here.
                    FindProperties(ref _properties);

                    // Sorts the column lists in an alphabetical order
                    _properties = new ObservableCollection<EntityFrameworkProperty>(
                        from p in _properties
                        orderby p.Name ascending
                        select p
                    );
                }
                return _properties;
            }
        }

        // Method for collecting the string, numeric and date properties
        private void FindProperties(ref ObservableCollection<EntityFrameworkProperty> properties)
        {
            //Retrieves the properties of the Entity Type
            PropertyInfo[] pcollection = _type.GetProperties();
            // Properties of any other type, such as bool, Guid or nullable DateTime, get no entry
            // and cannot be queried.
            foreach (PropertyInfo p in pcollection)
            {
                if (p.PropertyType == typeof(String))
                {
                    _properties.Add(new EntityFrameworkStringProperty() { Name = p.Name });
                }
                else if (EntityFrameworkProperty.IsNumericType(p.PropertyType))
                {
                    // Nullable numeric properties land here too, because IsNumericType unwraps
                    // Nullable<T>.
                    _properties.Add(new EntityFrameworkNumericProperty() { Name = p.Name });
                }
                else if (p.PropertyType == typeof(DateTime))
                {
                    _properties.Add(new EntityFrameworkTimeProperty() { Name = p.Name });
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
