/*
 * Translates column types both ways between the native galrinia_ColumnType.ColumnType enum and the
 * managed ColumnType enum used with ResultSet objects. Both static methods are plain switches over
 * the same fourteen pairs: seven scalar types and a sequence counterpart for each. Each method
 * undoes the other for those pairs. Neither holds state, so the methods can be called in any
 * order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so the class is
    /// not described to COM through its own members.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Provides helper methods for ResultSet objects.\n")]
    public class ResultSetUtilities
    {
        /// <summary>
        /// Empty public parameterless constructor, which COM interop needs in order to create an
        /// instance; every other member is static.
        /// </summary>
        public ResultSetUtilities()
        {
            
        }

        /// <summary>
        /// Maps one native type to its managed counterpart in a single switch, for example
        /// GALRINIA_INT_SEQ gives CT_TYPE_LONG_SEQ. Any value without a case throws a plain
        /// System.Exception, so callers can only catch Exception itself.
        /// </summary>
        public static ColumnType getManagedColumnType(galrinia_ColumnType.ColumnType columnType)
        {
            // Left unassigned on purpose: every case either assigns it or throws, which lets the
            // compiler accept the return below as definitely assigned.
            ColumnType returnType;
            switch (columnType)
            {
                case galrinia_ColumnType.ColumnType.GALRINIA_BOOL:
                    returnType = ColumnType.CT_TYPE_BOOLEAN;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_DOUBLE:
                    returnType = ColumnType.CT_TYPE_DOUBLE;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_FLOAT:
                    returnType = ColumnType.CT_TYPE_FLOAT;
                    break;

                // The native INT family pairs with the managed LONG family. The UINT and ULONG
                // cases below follow the same pairing, and so do the sequence cases.
                case galrinia_ColumnType.ColumnType.GALRINIA_INT:
                    returnType = ColumnType.CT_TYPE_LONG;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_POINT:
                    returnType = ColumnType.CT_TYPE_POINT;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_STRING:
                    returnType = ColumnType.CT_TYPE_STRING;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_UINT:
                    returnType = ColumnType.CT_TYPE_ULONG;
                    break;

                // Sequence types map to the sequence form of the same element type, never to the
                // scalar form.
                case galrinia_ColumnType.ColumnType.GALRINIA_BOOL_SEQ:
                    returnType = ColumnType.CT_TYPE_BOOLEAN_SEQ;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_DOUBLE_SEQ:
                    returnType = ColumnType.CT_TYPE_DOUBLE_SEQ;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_FLOAT_SEQ:
                    returnType = ColumnType.CT_TYPE_FLOAT_SEQ;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_INT_SEQ:
                    returnType = ColumnType.CT_TYPE_LONG_SEQ;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_POINT_SEQ:
                    returnType = ColumnType.CT_TYPE_POINT_SEQ;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_STRING_SEQ:
                    returnType = ColumnType.CT_TYPE_STRING_SEQ;
                    break;

                case galrinia_ColumnType.ColumnType.GALRINIA_UINT_SEQ:
                    returnType = ColumnType.CT_TYPE_ULONG_SEQ;
                    break;

                // Reached by any native value without a case above, including one added to
                // galrinia_ColumnType later; a new type needs a case here and in
                // getUnmanagedColumnType, or every conversion of it throws.
                default:
                    throw new System.Exception("Unsupported column type");
            }
            // Reached only after a case above has assigned a value.
            return returnType;
        }

        /// <summary>
        /// Inverse of getManagedColumnType over the same fourteen pairs. Round-tripping any
        /// supported value returns it unchanged, for example CT_TYPE_LONG gives GALRINIA_INT, which
        /// maps back to CT_TYPE_LONG. A pair added in one method without the other breaks this, and
        /// the type then throws in one direction only.
        /// </summary>
        public static galrinia_ColumnType.ColumnType getUnmanagedColumnType(ColumnType columnType)
        {
            galrinia_ColumnType.ColumnType returnType;
            switch (columnType)
            {
                case ColumnType.CT_TYPE_BOOLEAN:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_BOOL;
                    break;

                case ColumnType.CT_TYPE_DOUBLE:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_DOUBLE;
                    break;

                case ColumnType.CT_TYPE_FLOAT:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_FLOAT;
                    break;

                // CT_TYPE_LONG goes back to GALRINIA_INT, matching the INT-to-LONG mapping in
                // getManagedColumnType.
                case ColumnType.CT_TYPE_LONG:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_INT;
                    break;

                case ColumnType.CT_TYPE_POINT:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_POINT;
                    break;

                case ColumnType.CT_TYPE_STRING:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_STRING;
                    break;

                case ColumnType.CT_TYPE_ULONG:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_UINT;
                    break;

                case ColumnType.CT_TYPE_BOOLEAN_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_BOOL_SEQ;
                    break;

                case ColumnType.CT_TYPE_DOUBLE_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_DOUBLE_SEQ;
                    break;

                case ColumnType.CT_TYPE_FLOAT_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_FLOAT_SEQ;
                    break;

                case ColumnType.CT_TYPE_LONG_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_INT_SEQ;
                    break;

                case ColumnType.CT_TYPE_POINT_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_POINT_SEQ;
                    break;

                case ColumnType.CT_TYPE_STRING_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_STRING_SEQ;
                    break;

                case ColumnType.CT_TYPE_ULONG_SEQ:
                    returnType = galrinia_ColumnType.ColumnType.GALRINIA_UINT_SEQ;
                    break;

                // Catches any managed value without a case, including an integer cast into
                // ColumnType that names no member. It throws the same message as the other method,
                // so the message alone does not show which direction failed.
                default:
                    throw new System.Exception("Unsupported column type");
            }
            return returnType;
        }
    }
}
