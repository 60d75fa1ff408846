/*
 * Queues files with a folder inside the archive; Save then writes them all into a new zip, first
 * deleting any file already at that path.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace DraraRio.Gzip
{
    // collects files, then writes them into one zip archive
    public class Zip
    {
        private readonly List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();

        public void AddFile(string path, string dirInArchive)
        {
            // A null folder is stored as "", so Save's Replace and Trim never meet null.
            files.Add(new KeyValuePair<string, string>(path, dirInArchive ?? ""));
        }

        public void Save(string zipFile)
        {
            if (File.Exists(zipFile)) File.Delete(zipFile);
            using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                foreach (KeyValuePair<string, string> f in files)
                {
                    // Backslashes become slashes and outer slashes are trimmed, so "\docs\" gives
                    // an entry "docs/a.txt"; an empty folder puts the file at the archive root.
                    string dir = f.Value.Replace('\\', '/').Trim('/');
                    zip.CreateEntryFromFile(f.Key, (dir == "" ? "" : dir + "/") + Path.GetFileName(f.Key));
                }
        }
    }
}
