// Stand-in for the slide viewer's plug-in registration tool, which belongs to the host program and
// is not part of this project. It keeps the registered plug-in paths, one a line, in plugins.txt
// beside itself.
using System;
using System.Collections.Generic;
using System.IO;

namespace BriraRa.VMSlideExplorer.PlugReg
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "-add" && args[0] != "-remove"))
            {
                return Fail("usage: -add|-remove <plug-in path>");
            }
            // The helper starts this tool by a Windows path; under Mono its backslashes are turned
            // into separators to find the folder it lies in.
            string self = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
            string list = Path.Combine(Path.GetDirectoryName(self), "plugins.txt");
            List<string> paths = new List<string>(File.Exists(list) ? File.ReadAllLines(list) : new string[0]);
            string path = args[1];
            if (args[0] == "-add")
            {
                if (!File.Exists(path))
                {
                    return Fail("plug-in file not found: " + path);
                }
                if (!paths.Contains(path))
                {
                    paths.Add(path);
                }
            }
            else if (!paths.Remove(path))
            {
                return Fail("plug-in not registered: " + path);
            }
            File.WriteAllLines(list, paths);
            return 0;
        }

        private static int Fail(string why)
        {
            Console.Error.WriteLine(why);
            return 1;
        }
    }
}
