using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;


namespace ZipUtils
{
    /// <summary>
    /// Static helpers only; each call opens and closes the archive itself, so no state is kept
    /// between calls.
    /// </summary>
    public class ZipHelper
    {


        /// <summary>
        /// Gets the list of files in a specified zip file
        /// </summary>
        /// <param name="zipFileName">Zip file name</param>
        /// <returns>String array containing the file names</returns>
        public static string[] GetFilesInZip(string zipFileName)
        {
            List<string> fileNames = new List<string>();

            // Open a read-only stream to the zip-file
            using (ZipFile zipFileHandle = new ZipFile(File.OpenRead(zipFileName)))
            {
                // Entries are listed in archive order, and folder entries are included alongside
                // files.
                foreach (ZipEntry entry in zipFileHandle)
                {
                    fileNames.Add(entry.Name);
                }
            }

            // Callers must check for null: an empty archive yields null, not an empty array.
            if (fileNames.Count > 0)
                return fileNames.ToArray();
            else
                return null;
        }


        /// <summary>
        /// Function to extract files from a given zip file
        /// </summary>
        /// <param name="zipFileName">Zip file name</param>
        /// <param name="outputPath">Directory path in which the files are to be generated</param>
        public static void UncompressFilesInZip(string zipFileName, string outputPath)
        {   
            FastZip objZip = new FastZip();
            // Without this, extracted files get the extraction time instead of the dates stored in
            // the archive.
            objZip.RestoreDateTimeOnExtract = true;
            // create the files in the given path
            objZip.ExtractZip(zipFileName, outputPath, null);
        }
        
  

    }
}
