/*
 * Command-line tool that prints a version line, checks that the zip named by the first argument
 * exists, and prints each entry name from ZipHelper.GetFilesInZip. When a second argument is
 * given, it extracts the zip into that folder. The exit code is 1 for a missing argument or file,
 * and 0 otherwise.
 */
using System;
using System.IO;
using ZipUtils;

namespace Example
{
    /// <summary>
    /// Lists the entries of a zip file and, given an output folder, extracts it there.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Usage: Example &lt;zip file&gt; [output folder]
        /// </summary>
        public static int Main(string[] args)
        {
            Console.WriteLine(SOLTATRO.Pa.Properties.Resources.kstidVersionFormat,
                typeof(Program).Assembly.GetName().Version);
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: Example <zip file> [output folder]");
                return 1;
            }

            if (!File.Exists(args[0]))
            {
                Console.WriteLine(SOLTATRO.Pa.Dialogs.Properties.Resources.kstidFileMissingMsg, args[0]);
                return 1;
            }

            string[] entries = ZipHelper.GetFilesInZip(args[0]);
            // GetFilesInZip returns null, not an empty array, for an archive with no entries, so
            // null is the empty case.
            if (entries == null)
                Console.WriteLine("The archive is empty.");
            else
                foreach (string entry in entries)
                    Console.WriteLine(entry);

            if (args.Length > 1)
            {
                ZipHelper.UncompressFilesInZip(args[0], args[1]);
                Console.WriteLine("Extracted into " + args[1]);
            }
            return 0;
        }
    }
}
