/*
 * Tests ZipHelper against small archives written with SharpZipLib's ZipOutputStream into a
 * randomly named temp folder. xUnit makes a new instance for each test, so every test gets its own
 * folder from the constructor, and Dispose deletes that folder recursively. Entries carry a fixed
 * timestamp so that extraction can be checked to restore it as the file's last-write time.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using ZipUtils;

namespace Tests
{
    /// <summary>
    /// The two jobs of ZipHelper, on zip files written into a temporary folder.
    /// </summary>
    public class ZipHelperTests : IDisposable
    {
        /// <summary>
        /// Whole even seconds, because zip's DOS-format timestamps store seconds in two-second
        /// steps and an odd second would not round-trip.
        /// </summary>
        private static readonly DateTime StoredDate = new DateTime(2001, 2, 3, 4, 5, 6);

        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ZipHelperTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes a zip file whose entries are given as name and contents; a name ending in / is a
        /// folder entry.
        /// </summary>
        private string WriteZip(params string[] namesAndContents)
        {
            string zipFileName = Path.Combine(folder, "test.zip");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFileName)))
            {
                // Arguments come in name and contents pairs, so the count must be even; zero
                // arguments give an archive with no entries.
                for (int i = 0; i < namesAndContents.Length; i += 2)
                {
                    // A folder entry such as docs/ is given empty contents, so no bytes are
                    // written for it.
                    zip.PutNextEntry(new ZipEntry(namesAndContents[i]) { DateTime = StoredDate });
                    byte[] contents = System.Text.Encoding.UTF8.GetBytes(namesAndContents[i + 1]);
                    zip.Write(contents, 0, contents.Length);
                }
            }
            return zipFileName;
        }

        [Fact]
        public void GetFilesInZip_ListsEntriesInArchiveOrderWithFolders()
        {
            string zipFileName = WriteZip("zeta.txt", "z", "docs/", "", "docs/alpha.txt", "a");

            // The list is in archive order, not sorted: zeta.txt comes before docs/alpha.txt, and
            // the folder entry docs/ appears as well.
            Assert.Equal(new[] { "zeta.txt", "docs/", "docs/alpha.txt" }, ZipHelper.GetFilesInZip(zipFileName));
        }

        [Fact]
        public void GetFilesInZip_ReturnsNullForEmptyArchive()
        {
            Assert.Null(ZipHelper.GetFilesInZip(WriteZip()));
        }

        [Fact]
        public void UncompressFilesInZip_WritesContentsAndRestoresStoredDate()
        {
            string zipFileName = WriteZip("zeta.txt", "z", "docs/", "", "docs/alpha.txt", "alpha text");
            // The out folder is not created here, so the test also expects UncompressFilesInZip to
            // create it and its docs subfolder.
            string outputPath = Path.Combine(folder, "out");

            ZipHelper.UncompressFilesInZip(zipFileName, outputPath);

            string extracted = Path.Combine(outputPath, "docs", "alpha.txt");
            Assert.Equal("alpha text", File.ReadAllText(extracted));
            Assert.Equal("z", File.ReadAllText(Path.Combine(outputPath, "zeta.txt")));
            Assert.Equal(StoredDate, File.GetLastWriteTime(extracted));
        }
    }
}
