// Operations of KeyClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class KeyClass
    {
        public virtual string[] filterKeys(string[] keys, Key match)
        {
            return Key.filterKeys(keys, match);
        }
    }
}
