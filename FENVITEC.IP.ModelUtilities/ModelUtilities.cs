using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace FENVITEC.IP.ModelUtilities
{
    /// <summary>A model's properties by name, as a layout file keeps them.</summary>
    public interface IPropertyBag
    {
        /// <summary>Sets the value of the property; a name already in the bag takes the new value.</summary>
        void Add(string name, object value);

        bool ContainsKey(string name);

        /// <summary>The value of the property; throws when the bag does not hold it.</summary>
        object this[string name] { get; }
    }

    /// <summary>One property of a property bag.</summary>
    public class PropertyBagItem
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>A property bag that XmlSerializer writes as a list of name and value items.</summary>
    public class PropertyBag : List<PropertyBagItem>, IPropertyBag
    {
        public void Add(string name, object value)
        {
            var item = this.FirstOrDefault(i => i.Name == name);
            if (item == null)
                Add(new PropertyBagItem { Name = name, Value = value });
            else
                item.Value = value;
        }

        public bool ContainsKey(string name)
        {
            return this.Any(i => i.Name == name);
        }

        public object this[string name]
        {
            get
            {
                var item = this.FirstOrDefault(i => i.Name == name);
                if (item == null)
                    throw new KeyNotFoundException("The property bag holds no property " + name + ".");
                return item.Value;
            }
        }
    }

    /// <summary>A model whose values can be saved and later taken back.</summary>
    public interface IModelBase
    {
        /// <summary>Keeps the current values, to go back to with UndoToSavedState.</summary>
        void SaveState();

        void UndoToSavedState();
    }

    public interface IShallowClonable<T>
    {
        T ShallowClone();
    }

    public static class MemberHelper
    {
        /// <summary>The name of the property the expression reads, as x => x.Name gives "Name".</summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> property)
        {
            return MemberName(property.Body);
        }

        internal static string MemberName(Expression body)
        {
            var unary = body as UnaryExpression;
            if (unary != null)
                body = unary.Operand;
            var member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression reads no property.", "property");
            return member.Member.Name;
        }
    }

    /// <summary>
    /// A model with change notification (SetField), validation text (IDataErrorInfo through
    /// GetDataError) and undo to a saved copy of itself (SaveState, UndoChanges).
    /// </summary>
    [Serializable]
    public abstract class ModelBase<T> : IModelBase, INotifyPropertyChanged, IDataErrorInfo where T : ModelBase<T>
    {
        [NonSerialized]
        private T savedState;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected ModelBase()
        {
            RaisePropertyChangedEvents = true;
        }

        public bool RaisePropertyChangedEvents { get; set; }

        /// <summary>Sets the field and tells listeners when the value changes; false when it was already that.</summary>
        protected bool SetField<TValue>(ref TValue field, TValue value, Expression<Func<TValue>> property)
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(MemberHelper.MemberName(property.Body));
            return true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (RaisePropertyChangedEvents && handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void SaveState()
        {
            savedState = (T)MemberwiseClone();
        }

        public void UndoToSavedState()
        {
            if (savedState != null)
                UndoChanges();
        }

        /// <summary>The copy SaveState kept; this model itself when none was kept.</summary>
        protected T GetSavedState()
        {
            return savedState ?? (T)this;
        }

        /// <summary>Takes back the saved values; subclasses take back theirs.</summary>
        protected virtual void UndoChanges()
        {
        }

        /// <summary>The validation message of a property, empty when it is valid.</summary>
        protected virtual string GetDataError(string columnName)
        {
            return string.Empty;
        }

        public string this[string columnName]
        {
            get { return GetDataError(columnName); }
        }

        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>Sets the model's property from the bag's value of the same name, when the bag holds one.</summary>
        protected static void SetPropertyFromDictionary<TModel, TValue>(TModel model, Expression<Func<TModel, TValue>> property, IPropertyBag properties)
        {
            string name = MemberHelper.MemberName(property.Body);
            if (properties == null || !properties.ContainsKey(name))
                return;
            object value = properties[name];
            var propertyInfo = typeof(TModel).GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (value != null && !typeof(TValue).IsInstanceOfType(value))
                value = Convert.ChangeType(value, typeof(TValue), CultureInfo.InvariantCulture);
            propertyInfo.SetValue(model, value, null);
        }
    }
}
