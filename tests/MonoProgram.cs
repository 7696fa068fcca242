using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Tests
{
    /// <summary>
    /// Runs a program built beside the tests as a user would under Mono: a mono process with
    /// MONO_IOMAP=all, so the code's backslash paths resolve. Setup's wait loop pumps Windows Forms
    /// messages, which needs a display: the tests run under xvfb-run.
    /// </summary>
    internal static class MonoProgram
    {
        public static int Run(string program, string workingDirectory, string home, params string[] args)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program);
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { path }.Concat(args).Select(a => "\"" + a + "\"")));
            start.UseShellExecute = false;
            start.WorkingDirectory = workingDirectory;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (home != null)
            {
                start.EnvironmentVariables["HOME"] = home;
            }
            using (var process = Process.Start(start))
            {
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    throw new TimeoutException(program + " did not end");
                }
                return process.ExitCode;
            }
        }
    }
}
