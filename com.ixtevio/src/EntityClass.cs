/*
 * Wraps the static Entity members in an instance class with no state. Callers holding an object
 * can read the entity repository id and entity type, and can turn stringified data keys back into
 * Entity objects tied to a session. Each method forwards its arguments straight to Entity and
 * returns the result unchanged.
 */
namespace com.ixtevio {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    using com.ixtevio;

    [Description("Provides methods pertaining to the Entity class.")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EntityClass
    {
        [Description("Returns the Entity's repository id.")]
        public string getRepositoryId()
        {
            return Entity.getRepositoryId();
        }

        [Description(
            "Returns the Entity type (to be used when querying for entity objects)."
            )]
        public string getEntityType()
        {
            return Entity.getEntityType();
        }

        [Description(
            "Constructs an Entity object from a stringified data key. This Entity object can then easily be narrowed to a more concrete object by using the narrow methods on derived entity classes.\n @param dataKey a string represenatation of an IxteVio entity.\n @param session the session that owns the entity."
            )]
        public Entity fromDataKey(string dataKey, Session session)
        {
            // The result is the generic Entity base type, so callers narrow it afterwards, for
            // example with ProjectClass.narrowEntity.
            return Entity.fromDataKey(dataKey, session);
        }

        [Description(
            "Constructs an array of Entity objects from an array of stringified data keys.\n @param dataKeys array of stringified DataKeys.\n @param session the session that owns the entities.\n @param keyExceptions list of datakeys that couldn't be converted to entity objects and and short explanations."
            )]
        public Entity[] fromDataKeys(string[] dataKeys, Session session, KeyException[] keyExceptions)
        {
            // All three arguments reach Entity.fromDataKeys unchanged, including the caller's
            // keyExceptions array, so any entries placed in it come from Entity and not from this
            // wrapper.
            return Entity.fromDataKeys(dataKeys, session, keyExceptions);
        }
    }
}
