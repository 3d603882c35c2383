/*
 * Starts the built launcher as a separate mono process from a fresh copy of the Release output,
 * then follows it through the files it writes and the processes it leaves. A private HOME makes
 * the app-data folder a new temp path. /proc command lines show which copy is running and with
 * which arguments. Each test kills those processes in finally, so a failed assertion leaves
 * nothing running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The start as a user makes it: `mono VR_Start.exe` in a distribution folder, no argument.
    /// </summary>
    public class StartTests
    {
        private static readonly string BuildOutput = Path.Combine(Paths.Repo, "src", "bin", "Release", "net48");

        private static string MakeDist()
        {
            string dist = Paths.NewTemp();
            foreach (string f in Directory.GetFiles(BuildOutput, "*", SearchOption.AllDirectories))
            {
                // Cutting off the build folder and its separator keeps each file's relative path,
                // so subfolders such as Exhibition are rebuilt under the new folder.
                string to = Path.Combine(dist, f.Substring(BuildOutput.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // The archive tool is placed in Exhibition. The second test deletes it from there to
            // force the copy error.
            File.Copy(Path.Combine(Paths.Stubs, "7za.exe"), Path.Combine(dist, "Exhibition", "7za.exe"));
            return dist;
        }

        private static Process Launch(string dist, string home)
        {
            Directory.CreateDirectory(Path.Combine(home, ".mono"));
            // HOME is replaced below, so mono's per-user config is copied from the real home into
            // the new one first.
            File.Copy(Path.Combine(Paths.Home, ".mono", "config"), Path.Combine(home, ".mono", "config"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "VR_Start.exe");
            psi.WorkingDirectory = dist;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["HOME"] = home;
            // Without XDG_DATA_HOME, local app data falls under HOME/.local/share, which is the
            // appData path the tests expect.
            psi.EnvironmentVariables.Remove("XDG_DATA_HOME");
            return Process.Start(psi);
        }

        /// <summary>
        /// The mono processes whose command line names that exe, with their arguments.
        /// </summary>
        private static string[][] Running(string exe)
        {
            // Each cmdline file holds arguments separated by NUL. An entry that cannot be read
            // gives an empty array, and a process matches only when one argument equals the exact
            // exe path.
            return Directory.GetDirectories("/proc").Select(d => Path.Combine(d, "cmdline"))
                .Select(p => { try { return File.ReadAllText(p).Split('\0'); } catch (Exception) { return new string[0]; } })
                .Where(args => args.Contains(exe)).ToArray();
        }

        private static void Kill(string exe)
        {
            // pkill -f matches against the whole command line, so a process started with that path
            // as an argument is found.
            Process.Start("pkill", "-f \"" + exe + "\"").WaitForExit();
        }

        [Fact]
        public void FormStart_copies_the_launcher_into_app_data_and_restarts_it_with_the_distribution_folder()
        {
            string dist = MakeDist();
            string home = Paths.NewTemp();
            string appData = Path.Combine(home, ".local", "share", "VR_Start");
            string copy = Path.Combine(appData, "VR_Start.exe");
            try
            {
                Process first = Launch(dist, home);
                // The copy counts as restarted once it is running and its own log in app data
                // names FormVRStart.
                Ui.Until(() => Running(copy).Length > 0 && File.Exists(Path.Combine(appData, "VR_Start.log")) && File.ReadAllText(Path.Combine(appData, "VR_Start.log")).Contains("FormVRStart"), "the restarted copy");
                Assert.True(first.WaitForExit(20000), "FormStart closes after the restart");
                foreach (string f in new[] { "VR_Start.exe", "7za.exe", "Newtonsoft.Json.dll", "VR_Start.ini" })
                {
                    Assert.True(File.Exists(Path.Combine(appData, f)), f + " copied");
                }
                string[] args = Running(copy).Single();
                // The argument right after the copy's path must be the distribution folder the
                // first process was started in.
                Assert.Equal(dist, args[Array.IndexOf(args, copy) + 1]);
            }
            finally
            {
                Kill(copy);
            }
        }

        [Fact]
        public void FormStart_shows_the_copy_error_when_7za_is_missing()
        {
            string dist = MakeDist();
            File.Delete(Path.Combine(dist, "Exhibition", "7za.exe"));
            string home = Paths.NewTemp();
            string exe = Path.Combine(dist, "VR_Start.exe");
            try
            {
                Process first = Launch(dist, home);
                string log = Path.Combine(dist, "VR_Start.log");
                Ui.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("7za.exe のコピーに失敗しました"), "the copy error");
                // The first process must still be alive while the error waits for an answer, and
                // no copy may be running from app data.
                Assert.False(first.HasExited, "the error stays on screen until it is answered");
                Assert.Empty(Running(Path.Combine(home, ".local", "share", "VR_Start", "VR_Start.exe")));
            }
            finally
            {
                Kill(exe);
            }
        }
    }
}
