/*
 * Abstract base for palette items. It keeps a display name, remembers the name held before the
 * first rename, and holds a parent folder reference that is left out of XML. Pick tool type and
 * root lookup go through abstract methods that subclasses implement.
 */
using System;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Data.Palette;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
    /// <summary>
    /// Represents the base item for the palette manager
    /// </summary>
    [Serializable]
    public abstract class BaseItem
    {       
        protected abstract PaletteFolder GetRoot();
        public abstract PickToolType GetPickToolType();
        protected abstract void SetPickToolType(PickToolType value);
        public abstract void Fixup(BaseItem parent);
        public abstract bool IsParent(BaseItem item);

        string _originalName = "";
        string _name = "Undefined";  
  
        PaletteFolder _parent = null;

        #region Properties

        /// <summary>
        /// Returns the name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set 
            {
                 // Only the first real rename records the prior name. For example, Undefined then
                 // A then B leaves OriginalName as Undefined.
                 if (_name != value)
                 {
                     if (_originalName == "" || _originalName == null)
                         _originalName = _name;
                     _name = value;
                 }
            }
        }

        public string OriginalName
        {
            get { return _originalName; }
        }

        /// <summary>
        /// Not written to XML, so after loading it stays null until set.
        /// </summary>
        [XmlIgnore]
        public PaletteFolder Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public PickToolType PickToolType
        {
            get { return GetPickToolType(); }
            set { SetPickToolType(value); }
        }

        public PaletteFolder Root
        {
            get { return GetRoot(); }
        }


        #endregion

        protected BaseItem()        
        {     
        }       
  
    }
}
