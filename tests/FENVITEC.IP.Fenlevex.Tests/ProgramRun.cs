using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace FENVITEC.IP.Fenlevex.Tests
{
    /// <summary>
    /// Runs FenleVex.exe under Mono in its own process, from a temporary folder that is also its
    /// HOME (so the profile, the registry and the user's settings stay there), with the profile
    /// folder "work" as its first argument. The program traces to standard output when that is
    /// redirected; the lines are collected here.
    /// </summary>
    internal sealed class ProgramRun : IDisposable
    {
        private readonly List<string> lines = new List<string>();
        private readonly Process process;

        public ProgramRun()
        {
            Root = Path.Combine(Path.GetTempPath(), "fenlevex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkingFolder);
            process = new Process
            {
                StartInfo = new ProcessStartInfo("mono")
                {
                    WorkingDirectory = Root,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }
            };
            process.StartInfo.EnvironmentVariables["HOME"] = Root;
            process.StartInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            process.StartInfo.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            process.StartInfo.EnvironmentVariables.Remove("XDG_DATA_HOME");
            process.OutputDataReceived += (sender, e) =>
            {
                lock (lines)
                {
                    if (e.Data != null)
                        lines.Add(e.Data);
                    Monitor.PulseAll(lines);
                }
            };
        }

        public string Root { get; private set; }

        public string WorkingFolder
        {
            get { return Path.Combine(Root, "work"); }
        }

        public string Output
        {
            get { lock (lines) return string.Join(Environment.NewLine, lines); }
        }

        public void Start(params string[] switches)
        {
            var program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenleVex.exe");
            process.StartInfo.Arguments = "\"" + program + "\" work " + string.Join(" ", switches);
            process.Start();
            process.BeginOutputReadLine();
        }

        /// <summary>True once every text has appeared in the output, false after the timeout.</summary>
        public bool WaitFor(int milliseconds, params string[] texts)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(milliseconds);
            lock (lines)
            {
                while (!texts.All(text => lines.Any(line => line.Contains(text))))
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || process.HasExited)
                        return texts.All(text => lines.Any(line => line.Contains(text)));
                    Monitor.Wait(lines, left < TimeSpan.FromMilliseconds(500) ? left : TimeSpan.FromMilliseconds(500));
                }
                return true;
            }
        }

        /// <summary>The exit code, or null when the program is still running after the timeout.</summary>
        public int? WaitForExit(int milliseconds)
        {
            if (!process.WaitForExit(milliseconds))
                return null;
            process.WaitForExit();
            return process.ExitCode;
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            process.Dispose();
            Directory.Delete(Root, true);
        }
    }
}
