using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the helper as the installer does. Under Mono the all-users data folder is /usr/share.
    /// </summary>
    public class MsiHelperTests
    {
        private const string Helper = "BriraRa.VMTMAEvaluator.MsiHelper.exe";
        private const string Tool = "BriraRa.VMSlideExplorer.PlugReg.exe";
        private const string VendorFolder = "/usr/share/BriraRa";
        private const string ToolFolder = VendorFolder + "/VM Slide Explorer Common";
        private const string ProductFolder = VendorFolder + "/VM TMA Evaluator 2009";
        private const string Registered = ToolFolder + "/plugins.txt";

        private readonly string plugin;

        public MsiHelperTests()
        {
            // The stand-in registration tool goes where the helper looks for it.
            Directory.CreateDirectory(ToolFolder);
            // Overwriting keeps the copy current when an earlier run already left one there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Tool), Path.Combine(ToolFolder, Tool), true);

            // The space in the folder name makes the plug-in path one that MonoProgram must quote
            // to pass as one argument.
            string folder = Path.Combine(Path.GetTempPath(), "helper tests " + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            plugin = Path.Combine(folder, "Evaluator Plugin.dll");
            File.WriteAllText(plugin, "");
            Directory.CreateDirectory(ProductFolder + "/Settings");
            File.WriteAllText(ProductFolder + "/Settings/user.xml", "<settings />");
        }

        [Fact]
        public void AddRegistersThePathAndRemoveUnregistersItAndDeletesTheProductFolder()
        {
            // Working directory "/" and a null home leave HOME as the test process has it.
            Assert.Equal(0, MonoProgram.Run(Helper, "/", null, "-add", plugin));
            Assert.Contains(plugin, File.ReadAllLines(Registered));

            Assert.Equal(0, MonoProgram.Run(Helper, "/", null, "-remove", plugin));
            Assert.DoesNotContain(plugin, File.ReadAllLines(Registered));
            Assert.False(Directory.Exists(ProductFolder));
            // Removing the product folder must not take the shared tool folder with it.
            Assert.True(File.Exists(Path.Combine(ToolFolder, Tool)));
        }

        [Fact]
        public void OneArgumentChangesNothing()
        {
            // With only one argument the helper still exits 0, and the settings file written by
            // the constructor stays.
            Assert.Equal(0, MonoProgram.Run(Helper, "/", null, "-remove"));
            Assert.True(File.Exists(ProductFolder + "/Settings/user.xml"));
        }
    }
}
