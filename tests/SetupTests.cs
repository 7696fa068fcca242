/*
 * Checks the Setup program: its Copy method alone on temporary folders, and the whole program run
 * under Mono with a fake package folder. Each test uses its own temporary folder, so the tests
 * share no files.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests {
    public class SetupTests {
        private static string NewFolder() {
            var folder = Path.Combine(Path.GetTempPath(), "setup tests " + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void CopyCopiesTheTreeIntoANewTargetAndOverwritesFilesThere() {
            var root = NewFolder();
            var source = Directory.CreateDirectory(Path.Combine(root, "source"));
            Directory.CreateDirectory(Path.Combine(source.FullName, "Slides"));
            File.WriteAllText(Path.Combine(source.FullName, "readme.txt"), "first");
            File.WriteAllText(Path.Combine(source.FullName, "Slides", "slide.txt"), "slide");
            var target = new DirectoryInfo(Path.Combine(root, "target"));

            // The target does not exist yet, so the first call must create it along with the
            // Slides subfolder.
            Setup.Program.Copy(source, target);
            File.WriteAllText(Path.Combine(source.FullName, "readme.txt"), "second");
            // The second copy meets files already in place and must overwrite readme.txt with its
            // new text.
            Setup.Program.Copy(source, target);

            Assert.Equal("second", File.ReadAllText(Path.Combine(target.FullName, "readme.txt")));
            Assert.Equal("slide", File.ReadAllText(Path.Combine(target.FullName, "Slides", "slide.txt")));
        }

        [Fact]
        public void CopyOntoItselfDoesNothing() {
            var folder = new DirectoryInfo(NewFolder());
            File.WriteAllText(Path.Combine(folder.FullName, "readme.txt"), "sample");

            // A second DirectoryInfo for the same path makes sure the two folders are recognized
            // as the same by path, not by object.
            Setup.Program.Copy(folder, new DirectoryInfo(folder.FullName));

            // Exactly one entry must remain: nothing is added or duplicated inside the folder.
            Assert.Equal(new[] { "readme.txt" }, Array.ConvertAll(folder.GetFileSystemInfos(), f => f.Name));
            Assert.Equal("sample", File.ReadAllText(Path.Combine(folder.FullName, "readme.txt")));
        }

        [Fact]
        public void SetupStopsSilentlyWhenTheFirstPackageFails() {
            var work = NewFolder();
            var data = Path.Combine(work, "data");
            Directory.CreateDirectory(Path.Combine(data, "copy"));
            File.WriteAllText(Path.Combine(data, "copy", "sample.txt"), "sample");
            // The first package exits 1. The second would leave a marker file if it were ever
            // started.
            WritePackage(Path.Combine(data, "VM Slide Explorer x64.msi"), "exit 1");
            WritePackage(Path.Combine(data, "VM TMA Evaluator x64.msi"), "touch second-package-ran");
            var home = Path.Combine(work, "home");

            // Setup reports success even though a package failed.
            Assert.Equal(0, MonoProgram.Run("Setup.exe", work, home));

            Assert.False(File.Exists(Path.Combine(work, "second-package-ran")));
            // No Pictures folder under the redirected HOME shows that the data/copy tree was not
            // copied after the failure.
            Assert.False(Directory.Exists(Path.Combine(home, "Pictures")));
        }

        private static void WritePackage(string path, string command) {
            // Each package is a shell script that the test marks executable, so it can be started
            // as a program.
            File.WriteAllText(path, "#!/bin/sh\n" + command + "\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }
    }
}
