/*
 * Turns a command line into switch options and raw arguments. ParseEnvironmentCommandLine splits
 * the process's own command line, drops the program token and passes the rest to ParseOptions.
 * ParseOptions keeps only tokens starting with "--", "/" or "-" as key/value pairs, while
 * ParseResult also keeps every token in a raw array and matches keys ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FENVITEC.IP.Services.Interfaces.Application;

namespace FENVITEC.IP.Fenlevex
{
    public static class CommandLineParser
    {
        public static ParseResult ParseEnvironmentCommandLine()
        {
            return ParseOptions(ParseCommandLineArgs());
        }


        public static ParseResult ParseOptions(string[] commandLineArguments)
        {
            // Null or empty input yields a result with no options, and ParseResult stores a null
            // array as an empty one.
            if (commandLineArguments == null || commandLineArguments.Length == 0)
                return new ParseResult(commandLineArguments);

            var options = new List<KeyValuePair<string, string>>();

            foreach (var commandLineArgument in commandLineArguments)
            {
                string switchPrefix;
                // Plain tokens such as a folder path become no option but stay in the raw array.
                if (!StartsWithSwitch(commandLineArgument, out switchPrefix))
                {
                    continue;
                }

                // Only the first colon splits, so "/log:C:\x" gives key "log" and value "C:\x". A
                // switch without a colon gets a null value.
                var valueSeparator = commandLineArgument.IndexOf(':');
                if (valueSeparator > -1)
                {
                    options.Add(new KeyValuePair<string, string>(
                        commandLineArgument.Substring(0, valueSeparator).Remove(0, switchPrefix.Length),
                        commandLineArgument.Substring(valueSeparator + 1)));
                }
                else
                {
                    options.Add(new KeyValuePair<string, string>(commandLineArgument.Remove(0, switchPrefix.Length), null));
                }
            }

            return new ParseResult(options, commandLineArguments);
        }

        private static string[] ParseCommandLineArgs()
        {
            // Each double quote toggles the quoted state, and unquoted spaces become newlines.
            // Quotes stay in the token, so `app.exe "C:\My Dir" /x` yields `"C:\My Dir"` and `/x`
            // after Skip(1) drops the program. Runs of spaces leave empty entries that are
            // discarded. Tabs do not separate tokens.
            var cli = new StringBuilder(Environment.CommandLine);
            var quoted = false;

            for (var i = 0; i < cli.Length; i++)
            {
                if (cli[i].Equals('"'))
                    quoted = !quoted;

                if (cli[i].Equals(' ') && !quoted)
                    cli[i] = '\n';
            }

            return cli.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
        }

        private static bool StartsWithSwitch(string arg, out string prefixChars)
        {
            prefixChars = null;

            if (arg.Length < 2)
                return false;

            var character = arg[0];

            // Testing "--" before "-" makes "--name" give key "name", not "-name". A bare "--"
            // falls to the "-" case with key "-", and a lone "-" or "/" fails the length check.
            if (arg.Length > 2 && character == '-' && arg[1] == '-')
            {
                prefixChars = "--";
                return true;
            }

            if (character == '/')
            {
                prefixChars = "/";
                return true;
            }

            if (character == '-')
            {
                prefixChars = "-";
                return true;
            }

            return false;
        }

        public sealed class ParseResult : IParsedCommandLineArguments
        {
            private readonly string[] _commandLineArguments;
            private readonly IEnumerable<KeyValuePair<string, string>> _options;

            private ParseResult()
            {
            }

            public ParseResult(string[] commandLineArguments) : this(Enumerable.Empty<KeyValuePair<string, string>>(), commandLineArguments)
            {
            }

            public ParseResult(IEnumerable<KeyValuePair<string, string>> options, string[] commandLineArguments)
            {
                // Both inputs are copied to arrays, so later changes to the caller's collections
                // do not show here. Null options throw.
                var tempOptions = options?.ToArray();
                if (tempOptions == null)
                {
                    throw new ArgumentNullException(nameof(options));
                }
                _options = tempOptions;

                var tempCommandArgs = commandLineArguments?.ToArray();
                if (tempCommandArgs == null)
                {
                    tempCommandArgs = Array.Empty<string>();
                }
                _commandLineArguments = tempCommandArgs;
            }

            public IEnumerable<KeyValuePair<string, string>> GetOption(string optionName)
            {
                // Repeated switches are all returned, in command-line order.
                return _options.Where(option => String.Equals(option.Key, optionName, StringComparison.OrdinalIgnoreCase)).ToArray();
            }

            public IEnumerable<string> GetOptionValues(string optionName)
            {
                return GetOption(optionName).Select(option => option.Value).ToArray();
            }

            public IEnumerable<KeyValuePair<string, string>> GetOptionValueAsKeyValuePairs(string optionName)
            {
                // Each value splits at its first "=". For example, "a=b=c" gives key "a" and value
                // "b=c", "a=" gives an empty value, and text with no "=" becomes the key with a
                // null value.
                return GetOptionValues(optionName).Select(optionValue =>
                {
                    var key = optionValue;
                    string value = null;
                    var equalIndex = optionValue.IndexOf("=");
                    if (equalIndex > -1)
                    {
                        key = optionValue.Substring(0, equalIndex);
                        if (equalIndex < optionValue.Length) value = optionValue.Substring(equalIndex + 1);
                    }
                    return new KeyValuePair<string, string>(key, value);
                }).ToArray();
            }

            public DirectoryInfo GetRootCommandArgumentAsDirectoryInfo()
            {
                // Only a first raw argument that is not a switch counts. The quotes kept by the
                // splitting above are trimmed, and the path is made absolute against the current
                // directory.
                if (_commandLineArguments.Length != 0 && !StartsWithSwitch(_commandLineArguments[0], out var prefixChars))
                    return new DirectoryInfo(Path.GetFullPath(_commandLineArguments[0].Trim(new[] { '"' })));
                return null;
            }

            public bool OptionExists(string optionName)
            {
                return _options.Any(option => String.Equals(optionName, option.Key, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
