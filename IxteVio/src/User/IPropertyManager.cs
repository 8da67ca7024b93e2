/*
 * Holds string properties for one owner within a namespace string. It offers per-name get, set and
 * remove, plus SaveProperties, which takes a whole dictionary.
 */
using System.Collections.Generic;
using IxteVio.Security;

namespace IxteVio.User
{
    public interface IPropertyManager
    {
        IDictionary<string, string> Properties
        {
            get;
        }

        IGalriniaPrincipal Owner
        {
            get;
        }

        string Namespace
        {
            get;
        }

        string GetProperty(string name);

        void SetProperty(string name, string propertyValue);

        void RemoveProperty(string name);

        void SaveProperties(IDictionary<string, string> properties);
    }
}
