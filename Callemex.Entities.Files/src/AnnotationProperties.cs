/*
 * Holds an annotation's visibility, font and position as a value type, with equality defined over
 * all six properties; Equals funnels into ==, and != mirrors it.
 */
using System;

namespace Callemex.Entities.Files {
    [Serializable]
    public struct AnnotationProperties {
        public bool Display {
            get;
            set;
        }

        public double FontSize {
            get;
            set;
        }

        public int FontStyle {
            get;
            set;
        }

        public string Font {
            get;
            set;
        }

        public double LocationX {
            get;
            set;
        }

        public double LocationY {
            get;
            set;
        }

        /// <summary>
        /// Returns true at the first differing property in declaration order; Font uses string
        /// value comparison, so two null fonts match, while a NaN FontSize or location never equals
        /// anything, itself included.
        /// </summary>
        public static bool operator !=(AnnotationProperties prop1, AnnotationProperties prop2) {
            if(prop1.Display != prop2.Display) {
                return true;
            } else if(prop1.FontSize != prop2.FontSize) {
                return true;
            } else if(prop1.FontStyle != prop2.FontStyle) {
                return true;
            } else if(prop1.Font != prop2.Font) {
                return true;
            } else if(prop1.LocationX != prop2.LocationX) {
                return true;
            } else if(prop1.LocationY != prop2.LocationY) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false at the first mismatch and true only when all six properties match; for
        /// example, identical settings except LocationX 1.0 versus 1.5 give false.
        /// </summary>
        public static bool operator ==(AnnotationProperties prop1, AnnotationProperties prop2) {
            if(prop1.Display != prop2.Display) {
                return false;
            } else if(prop1.FontSize != prop2.FontSize) {
                return false;
            } else if(prop1.FontStyle != prop2.FontStyle) {
                return false;
            } else if(prop1.Font != prop2.Font) {
                return false;
            } else if(prop1.LocationX != prop2.LocationX) {
                return false;
            } else if(prop1.LocationY != prop2.LocationY) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null or any object that is not a boxed AnnotationProperties gives false.
        /// </summary>
        public override bool Equals(object obj) {
            if(obj is AnnotationProperties) {
                var p2 = (AnnotationProperties)obj;
                return this == p2;
            }
            return false;
        }

        /// <summary>
        /// Uses ValueType's default hash rather than combining the six properties.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
