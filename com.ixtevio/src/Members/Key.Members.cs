// Operations of Key: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Key
    {
        /// <summary>
        /// Each part of the key has a setter and a getter that share a name and differ by
        /// parameter; both forward to the native object returned by key().
        /// </summary>
        public virtual unsafe void type(string newType)
        {
            Module1.galrinia_Key_type(key(), newType);
        }

        /// <summary>
        /// Returns the value straight from native code on each call; the wrapper caches nothing, so
        /// repeated calls make repeated native calls.
        /// </summary>
        public virtual unsafe string type()
        {
            return Module1.galrinia_Key_type(key());
        }

        public virtual unsafe void store(string newStore)
        {
            Module1.galrinia_Key_store(key(), newStore);
        }

        public virtual unsafe string store()
        {
            return Module1.galrinia_Key_store(key());
        }

        public virtual unsafe void project(string newProject)
        {
            Module1.galrinia_Key_project(key(), newProject);
        }

        public virtual unsafe string project()
        {
            return Module1.galrinia_Key_project(key());
        }

        public virtual unsafe void entity(string newEntity)
        {
            Module1.galrinia_Key_entity(key(), newEntity);
        }

        public virtual unsafe string entity()
        {
            return Module1.galrinia_Key_entity(key());
        }

        public virtual unsafe void table(string newTable)
        {
            Module1.galrinia_Key_table(key(), newTable);
        }

        public virtual unsafe string table()
        {
            return Module1.galrinia_Key_table(key());
        }

        /// <summary>
        /// Gets the XML text for the key from native code; the wrapper does no formatting of its
        /// own.
        /// </summary>
        public virtual unsafe string getXML()
        {
            return Module1.galrinia_Key_getXML(key());
        }

        /// <summary>
        /// Static helper: a null match is passed as a null pointer, so how a missing pattern is
        /// treated is decided by the native filter, whose string array is returned as is.
        /// </summary>
        public static unsafe string[] filterKeys(string[] keys, Key match)
        {
            return Module1.galrinia_Key_filterKeys(keys, (match == null ? null : (void*)match.key()));
        }

        /// <summary>
        /// Deletes the native key and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void destructor()
        {
            if (_key != null)
            {
                Module1.delete(_key);
                _key = null;
            }
        }
    }
}
