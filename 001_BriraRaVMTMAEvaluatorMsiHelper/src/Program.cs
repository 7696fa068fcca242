/*
 * Registers or unregisters a plugin assembly by running an external registration tool from the
 * shared application data folder, chosen by a "-add" or "-remove" argument. Removal first deletes
 * this product's shared data folder, then unregisters. Failures to start the tool, timeouts and
 * nonzero exit codes show a message box; other failures are silently ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BriraRa.VMTMAEvaluator.MsiHelper
{
    internal sealed class Program
    {
        private const string PRODUCT_PATH = @"\VM TMA Evaluator 2009";
        private const string BRIRARA_PATH = @"\BriraRa";

        [STAThread]
        private static void Main(string[] args)
        {
            // Needs exactly the command and the assembly path; any other count, or an unknown
            // command, does nothing.
            if (args.Length != 2)
            {
                return;
            }
            if (args[0] == "-add")
            {
                Install(args[1]);
            }
            if (args[0] == "-remove")
            {
                Remove(args[1]);
            }
        }

        private static void Install(string pluginAssembly)
        {
            AddPluginRegistration(pluginAssembly);
        }

        private static void Remove(string pluginAssembly)
        {
            DeleteAllUsersFolder();
            RemovePluginRegistration(pluginAssembly);
        }

        /// <summary>
        /// Delete user shared folder
        /// </summary>
        private static void DeleteAllUsersFolder()
        {
            string allUsers =
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            try
            {
                // Recursive delete of the product folder; if it fails, the method returns before
                // touching the parent.
                Directory.Delete(allUsers + BRIRARA_PATH + PRODUCT_PATH, true);
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Non-recursive, so the parent is removed only when empty; while the registration
                // tool's folder still exists beneath it, this throws and is ignored.
                Directory.Delete(allUsers + BRIRARA_PATH, false);
            }
            catch (Exception) { }
        }

        private static void AddPluginRegistration(string pluginAssembly)
        {
            ExecuteRegistrationTool("-add", pluginAssembly);
        }

        private static void RemovePluginRegistration(string pluginAssembly)
        {
            ExecuteRegistrationTool("-remove", pluginAssembly);
        }

        private static void ExecuteRegistrationTool(string command, string location)
        {
            string regToolLocation = GetRegistrationToolPath();
            // A missing tool skips registration without any message.
            if (!File.Exists(regToolLocation))
            {
                return;
            }
            Process p;
            try
            {
                // Quotes keep a path with spaces as one argument, e.g. -add "C:\My Plugins\x.dll".
                p = Process.Start(regToolLocation, command + " \"" + location + "\"");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }
            // Waits up to 20 seconds; ExitCode is read only after the process has exited, because
            // the || short-circuits on a timeout.
            if (!p.WaitForExit(20000) || p.ExitCode != 0)
            {
                MessageBox.Show("Error on changing plugin registration.");
            }
        }

        private static string GetRegistrationToolPath()
        {
            string CommonApplicationDataPath =
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return CommonApplicationDataPath + @"\BriraRa\VM Slide Explorer" +
                   @" Common\BriraRa.VMSlideExplorer.PlugReg.exe";
        }
    }
}
