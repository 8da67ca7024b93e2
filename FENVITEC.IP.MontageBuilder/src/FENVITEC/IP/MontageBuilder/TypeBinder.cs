using System;
using System.Runtime.Serialization;

namespace FENVITEC.IP.MontageBuilder {
  /// <summary>
  /// Description of TypeBinder.
  /// </summary>
  internal partial class TypeBinder : SerializationBinder {
    /// <summary>
    /// Binds a stored type name to the type of that name in this program; null lets the
    /// formatter bind it from its own assembly name.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName) {
      return Type.GetType(typeName);
    }
  }
}
