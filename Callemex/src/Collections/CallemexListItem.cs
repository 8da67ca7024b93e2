using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using Callemex.Xml.Serialization;

namespace Callemex.Collections
{
    /// <summary>
    /// A hierarchical list of items, with ability to track a current selection.
    /// This container is designed for interop with XML.
    /// </summary>
    [Serializable]
    [XmlRoot("SelectionList")]
    public class CallemexListItem : INotifyPropertyChanged, IListItem
    {
        #region fields

        private List<CallemexListItem> _children;
        private bool _isSelected;

        #endregion

        #region ctor

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; the item starts with Id 0 and the
        /// name "Root".
        /// </summary>
        public CallemexListItem()
            : this(0, "Root")
        {
        }

        public CallemexListItem(CallemexListItemType listType)
            : this(0, ListNameDictionary.NamesInstance[listType])
        {
            ChildType = listType;
        }
        
        internal CallemexListItem(CallemexListItemType listType, int childrenCapacity)
            : this(0, ListNameDictionary.NamesInstance[listType])
        {
            // Reserves room up front when the number of children is known.
            _children = new List<CallemexListItem>(childrenCapacity);
            ChildType = listType;
        }

        public CallemexListItem(int id, string name)
        {
            Id = id;
            Name = name;
        }

        #endregion

        #region Members

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Indicates whether or not <see cref="Children"/> has any children
        /// </summary>
        [XmlIgnore]
        public bool HasChildren
        {
            get
            {
                // Checked directly so asking the question does not allocate a list.
                if (_children == null)
                {
                    return false;
                }

                return _children.Count > 0;
            }
        }

        /// <summary>
        /// The child items in this collection.
        /// </summary>
        [XmlArrayItem("Item", IsNullable = false)]
        [XmlArray("List", IsNullable = false)]
        public Collection<CallemexListItem> Children
        {
            get
            {
                if (_children == null)
                {
                    // Created on first read so callers and the deserializer always get a list to
                    // fill.
                    _children = new List<CallemexListItem>();
                }

                // The Collection wraps _children rather than copying it, so items added through
                // it, including by XmlSerializer when reading the get-only List element, land in
                // this item.
                return new Collection<CallemexListItem>(_children);
            }
        }

        [XmlAttribute]
        public int ColorIndex { get; set; }

        /// <summary>
        /// Only ColorIndex is written to XML; this wrapper is rebuilt from it on each read.
        /// </summary>
        [XmlIgnore]
        public IndexedColor Color
        {
            get { return new IndexedColor(ColorIndex); }
            set { ColorIndex = value.Index; }
        }

        [XmlAttribute]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The event is raised on every set, even when the value does not change.
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        [XmlAttribute]
        public int SymbolId { get; set; }

        public CallemexListItemType ChildType { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Used to add a child to thie list
        /// </summary>
        /// <param name="child">Child to add</param>
        public void AddChild(CallemexListItem child)
        {
            if (_children == null)
            {
                _children = new List<CallemexListItem>();
            }

            _children.Add(child);
        }

        /// <summary>
        /// Returns this containter serialized to an XML string
        /// </summary>
        /// <param name="collection">The collection to serialize</param>
        /// <returns>A string with this object serialized to an XML string</returns>
        internal static string GetXml(CallemexListItem collection)
        {
            // A null collection gives an empty string instead of an exception.
            if (collection == null)
            {
                return string.Empty;
            }

            return ObjectSerialization.Serialize(collection).ToString();
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so a handler removed between the check and the call cannot cause a
            // null invocation.
            var ev = PropertyChanged;
            if (ev != null)
            {
                ev(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
