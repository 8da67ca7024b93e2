/*
 * Calls the program's rules directly in the test process: command-line parsing, the splash-screen
 * decision, version comparison, the single-instance setting, and the controller that copies
 * install files into a user folder. Only the splash test touches shared state, the static
 * ProgramLoader.CommandLineParseResult, and it puts the old value back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FenleVex.ProfileManagement;
using Xunit;

namespace FENVITEC.IP.Fenlevex.Tests
{
    public class RuleTests
    {
        [Fact]
        public void CommandLineSwitchesValuesAndRootFolderAreParsed()
        {
            // A quoted first argument is the root folder, resolved against the current directory.
            // Switches may start with -, -- or /, split name from value at the first colon, and
            // are looked up whatever their case. "--" yields an option named "-".
            var result = CommandLineParser.ParseOptions(new[] { "\"My Profile\"", "--Open:C:\\data", "/command:Open=well=1", "-NoSplash", "--" });

            Assert.Equal(Path.GetFullPath("My Profile"), result.GetRootCommandArgumentAsDirectoryInfo().FullName);
            Assert.Equal(new[] { "C:\\data" }, result.GetOptionValues("open"));
            // The command value is split at its first equals sign, so Open=well=1 gives key Open
            // and value well=1.
            Assert.Equal(new KeyValuePair<string, string>("Open", "well=1"), result.GetOptionValueAsKeyValuePairs("command").Single());
            // A switch given without a value has one null value.
            Assert.Null(result.GetOptionValues("NOSPLASH").Single());
            Assert.True(result.OptionExists("-"));
            // When the first argument is a switch, no root folder is found, even though a plain
            // word follows.
            Assert.Null(CommandLineParser.ParseOptions(new[] { "-WF", "Profile" }).GetRootCommandArgumentAsDirectoryInfo());
        }

        [Fact]
        public void SplashScreenIsLeftOutBySwitchesThatStartWithoutTheUser()
        {
            // The parse result is static and read by DisplaySplashScreen, so it is swapped for
            // each case and restored afterwards.
            var saved = ProgramLoader.CommandLineParseResult;
            try
            {
                foreach (var noSplash in new[] { "-NoSplash", "/Automation", "-Embedding", "--MainWindowHidden" })
                {
                    ProgramLoader.CommandLineParseResult = CommandLineParser.ParseOptions(new[] { noSplash });
                    Assert.False(ProgramLoader.DisplaySplashScreen(), noSplash);
                }
                ProgramLoader.CommandLineParseResult = CommandLineParser.ParseOptions(new[] { "-WF" });
                Assert.True(ProgramLoader.DisplaySplashScreen());
            }
            finally
            {
                ProgramLoader.CommandLineParseResult = saved;
            }
        }

        [Fact]
        public void VersionsCompareByNumericParts()
        {
            // Missing parts count as zero and parts compare as numbers: 2.1 against 2.1.5 gives
            // -1, 2.1.0 equals 2.1, 3.10 beats 3.9, and a part that is not a number gives -2.
            Assert.Equal(-1, VersionManager.CompareVersions("2.1", "2.1.5"));
            Assert.Equal(0, VersionManager.CompareVersions("2.1.0", "2.1"));
            Assert.Equal(1, VersionManager.CompareVersions("3.10", "3.9"));
            Assert.Equal(-2, VersionManager.CompareVersions("beta", "3.6"));
        }

        [Fact]
        public void SingleInstanceIsConfiguredOnlyByATrueSetting()
        {
            Func<string, XDocument> config = value => XDocument.Parse(
                "<configuration><appSettings><add key=\"fenlevex.singleinstance\" " + value + " /></appSettings></configuration>");

            Assert.True(ApplicationSingleInstance.IsConfigured(config("value=\"True\"")));
            // Only the text True counts; 1, a missing value attribute and a null document all give
            // false.
            Assert.False(ApplicationSingleInstance.IsConfigured(config("value=\"1\"")));
            Assert.False(ApplicationSingleInstance.IsConfigured(config("")));
            Assert.False(ApplicationSingleInstance.IsConfigured((XDocument)null));
        }

        [Fact]
        public void InstallFileUpdatesReplaceUnchangedUserFilesAndAskOnConflicts()
        {
            var root = Path.Combine(Path.GetTempPath(), "fvc-" + Guid.NewGuid().ToString("N"));
            var install = Path.Combine(root, "install");
            var user = Path.Combine(root, "user");
            Directory.CreateDirectory(install);
            Directory.CreateDirectory(user);
            try
            {
                var hashes = Path.Combine(user, "CopyLog.xml");
                var installFile = Path.Combine(install, "a.mask");
                var userFile = Path.Combine(user, "a.mask");
                var asked = new List<string>();
                var minutes = 0;
                // Each call stands for one install. A new controller loads the hashes from
                // CopyLog.xml, updates a.mask and saves them, so what it knows of earlier copies
                // comes only through that file.
                Action<string, string, Func<string, bool>> installVersion = (text, userText, conflict) =>
                {
                    File.WriteAllText(installFile, text);
                    // Each version's time is one more minute ahead (1, 2, 3), so every install
                    // file is newer than the one before.
                    File.SetLastWriteTimeUtc(installFile, DateTime.UtcNow.AddMinutes(++minutes));
                    if (userText != null)
                        File.WriteAllText(userFile, userText);
                    var controller = new FileVersionController(install, user, hashes);
                    controller.LoadHashes();
                    controller.Update(new[] { "a.mask" }, conflict);
                    controller.SaveHashes();
                };
                // Records the file asked about and returns false, which keeps the user's copy, as
                // the last step shows.
                Func<string, bool> keepUsersFile = file => { asked.Add(file); return false; };

                installVersion("v1", null, keepUsersFile);
                Assert.Equal("v1", File.ReadAllText(userFile));

                // The user's copy still matches the recorded copy of v1, so it is replaced without
                // asking.
                installVersion("v2", null, keepUsersFile);
                Assert.Equal("v2", File.ReadAllText(userFile));
                Assert.Empty(asked);

                // The user's copy now differs from what was recorded, so the callback is asked
                // once, and its false leaves "mine" in place.
                installVersion("v3", "mine", keepUsersFile);
                Assert.Equal(new[] { "a.mask" }, asked);
                Assert.Equal("mine", File.ReadAllText(userFile));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
