/*
 * Identifies one well diagram element by type and Guid; values are compared on both fields and
 * printed as "Type:Guid", with the Guid in its default hyphenated form.
 */
using System;

namespace FENVITEC.FieldModel.Settings
{
    public struct WellDiagramElement
    {
        public WellDiagramElement(WellDiagramElementType elementType, Guid elementId)
        {
            ElementType = elementType;
            ElementId = elementId;
        }

        public Boolean Equals(WellDiagramElementType compareToType, Guid compareToId)
        {
            return ElementType == compareToType && ElementId == compareToId;
        }

        public override string ToString()
        {
            return ElementType.ToString() + ":" + ElementId;
        }

        /// <summary>
        /// These are public mutable fields on a struct, so changing a copy does not change the
        /// original.
        /// </summary>
        public WellDiagramElementType ElementType;

        public Guid ElementId;
    }
}
