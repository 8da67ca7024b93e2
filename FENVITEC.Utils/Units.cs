using System;

namespace FENVITEC.Utils.Units
{
    /// <summary>Small facts about the program's session.</summary>
    public static partial class Misc
    {
        /// <summary>The name of the user running the program, as its settings and audit records name them.</summary>
        public static string GetIPUserName()
        {
            return Environment.UserName;
        }
    }
}
