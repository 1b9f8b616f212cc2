/*
 * Launches the bulk image processor from the command line: it prints a banner, loads
 * PDNBulkUpdater.dll and hands the raw arguments to that assembly's static CommandLine.Run through
 * reflection. Run's integer result becomes the process exit code, and a failure to load, find,
 * invoke or cast prints the exception and returns 1.
 */
using System;
using System.IO;
using System.Reflection;

/// <summary>
/// Program run as a command line program to apply the effect to images, passing in
/// parameters programatically
/// </summary>

namespace PDNBulkUpdaterCmd
{
    class Program
    {
        private static void PrintHeader()
        {
            // The version line reads the file version attribute of this executable, not of the
            // loaded DLL.
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
            Console.WriteLine("Paint .NET Bulk Image Processor");
            Console.WriteLine("Version " + ((AssemblyFileVersionAttribute)attributes[0]).Version);
            Console.WriteLine("Copyright © 2010 Jane Doe. All rights reserved.");
            Console.WriteLine("");
        }

        static int Main(string[] args)
        {
            string assempath;
            Assembly asm = null;

            PrintHeader();

            // File.Exists checks the current working directory first, then an Effects subfolder;
            // GetFullPath makes the path absolute, which Assembly.LoadFile requires.
            assempath = Path.GetFullPath(File.Exists("PDNBulkUpdater.dll") ? "PDNBulkUpdater.dll" : "Effects\\PDNBulkUpdater.dll");
            try
            {
                asm = Assembly.LoadFile(assempath);
            }
            catch (Exception e)
            {
                Console.WriteLine("Fatal Error: Could not locate PDNBulkUpdater.dll!");
                Console.WriteLine(e.ToString());
				return 1;
            }

            try
            {
                // Passing true makes a missing type throw into the catch below instead of
                // returning null.
                Type t = asm.GetType("PDNBulkUpdater.CommandLine", true);
                MethodInfo method = t.GetMethod("Run", BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod);
                // The target is null because Run is static, and args is wrapped so the whole
                // string array arrives as a single parameter.
                return (int)method.Invoke(null, new Object[] { args });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
			return 1;
        }
    }
}
