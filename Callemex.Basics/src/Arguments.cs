/*
 * Turns command-line tokens into name/value pairs kept in a StringDictionary, which lowercases its
 * keys, so lookups ignore case. Each token is split at a leading "-", "--" or "/" and at "=" or
 * ":", and the number of pieces decides its role. Current holds a name still waiting for a value.
 * A name given without a value is stored as "true", and when a name repeats, its first value wins.
 */
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Callemex
{
    public class Arguments
    {
        StringDictionary Parameters;

        internal Arguments() { }

        public Arguments(string[] Args)
        {
            Parameters = new StringDictionary();
            // The split is capped at three pieces, so "/path:C:\x" becomes "", "path" and "C:\x",
            // and the colon inside the value is left alone.
            Regex Splitter = new Regex(@"^-{1,2}|^/|=|:",  RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips at most one leading and one trailing quote, so "'abc'" becomes abc.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string Current = null;
            string[] Parts;

            foreach (string Txt in Args)
            {
                Parts = Splitter.Split(Txt, 3);

                switch (Parts.Length)
                {
                    // A bare token is the value of the name before it; with no pending name it is
                    // dropped.
                    case 1:
                        if (Current != null)
                        {
                            if (!Parameters.ContainsKey(Current))
                            {
                                Parts[0] = Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Current, Parts[0]);
                            }

                            Current = null;
                        }

                        break;

                    // A "-flag" token gives two pieces; any earlier name still without a value
                    // becomes "true".
                    case 2:
                        if (Current != null && !Parameters.ContainsKey(Current))
                            Parameters.Add(Current, "true");

                        Current = Parts[1];
                        break;

                    // "-name=value" gives "", "name" and "value", so the value is stored right
                    // away and nothing is left pending.
                    case 3:
                        if (Current != null && !Parameters.ContainsKey(Current))
                            Parameters.Add(Current, "true");

                        Current = Parts[1];

                        if (!Parameters.ContainsKey(Current))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Current, Parts[2]);
                        }
                        
                        Current = null;
                        break;

                    default:
                        break;
                }
            }

            // A name given last has no value after it, so it is stored as "true".
            if (Current != null && !Parameters.ContainsKey(Current))
                Parameters.Add(Current, "true");
        }

        public string this[string Param]
        {
            get
            {
                // A name that was never given returns null.
                return Parameters[Param];
            }
        }

        public bool ContainsKey(string Param)
        {
            return Parameters.ContainsKey(Param);
        }
    }
}
