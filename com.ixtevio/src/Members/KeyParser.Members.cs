// Operations of KeyParser: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class KeyParser
    {
        /// <summary>
        /// The caller supplies result; its native pointer, or null when result is null, goes to the
        /// native parser together with the XML text, and the bool it returns is passed back
        /// unchanged.
        /// </summary>
        public virtual unsafe bool parseKey(string xmlKey, Key result)
        {
            return Module1.galrinia_KeyParser_parseKey(keyParser(), xmlKey, (result == null ? null : (void*)result.key()));
        }

        /// <summary>
        /// Same calling pattern as parseKey but through the native matching entry point.
        /// </summary>
        public virtual unsafe bool parseMatchingKey(string xmlKey, Key result)
        {
            return Module1.galrinia_KeyParser_parseMatchingKey(keyParser(), xmlKey, (result == null ? null : (void*)result.key()));
        }

        /// <summary>
        /// Deletes the native parser and clears the field, so a second call skips the delete.
        /// </summary>
        private unsafe void delete_KeyParser()
        {
            if (_keyParser != null)
            {
                Module1.delete(_keyParser);
                _keyParser = null;
            }
        }
    }
}
