/*
 * Runs an installer by launching two MSI packages chosen by process bitness, stopping if either
 * returns a nonzero exit code. It then copies the data\copy folder tree into a folder under the
 * user's Pictures folder and starts that folder. Main waits on each launched process through
 * Execute, and any exception ends the run with an error message instead of the completion message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Setup {
    internal sealed class Program {
        [STAThread]
        private static void Main(string[] args) {
            try {
                // IntPtr.Size is 8 only in a 64-bit process, so a 32-bit process on 64-bit Windows
                // picks the x86 packages.
                var architecture = (IntPtr.Size == 8) ? "x64" : "x86";

                // The relative path resolves against the current working directory.
                if (Execute(@"data\VM Slide Explorer " + architecture + ".msi") != 0)
                    return;

                if (Execute(@"data\VM TMA Evaluator " + architecture + ".msi") != 0)
                    return;

                var target = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) +
                             @"\VM TMA Evaluator";

                Copy(new DirectoryInfo(@"data\copy"), new DirectoryInfo(target));

                Execute(target);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "VM TMA Evaluator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Installation complete.", "VM TMA Evaluator", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        private static int Execute(string filename) {
            var p = Process.Start(filename);
            // Calling DoEvents keeps the message loop running while waiting. When no process
            // object is returned, the exit code counts as 0.
            while (p != null && !p.HasExited) {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            var exitCode = p != null ? p.ExitCode : 0;
            p?.Dispose();
            return exitCode;
        }

        public static void Copy(DirectoryInfo source, DirectoryInfo target) {
            // This case-insensitive comparison stops a folder from being copied onto itself.
            if (source.FullName.ToLower() == target.FullName.ToLower()) {
                return;
            }

            // Check if the target directory exists, if not, create it.
            if (Directory.Exists(target.FullName) == false) {
                Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into it's new directory.
            foreach (var fi in source.GetFiles()) {
                // Passing true overwrites existing files, so a rerun replaces earlier copies.
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (var diSourceSubDir in source.GetDirectories()) {
                var nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                Copy(diSourceSubDir, nextTargetSubDir);
            }
        }
    }
}
