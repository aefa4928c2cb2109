// Stand-in for the outside ZipStorer library, which no package registry here serves. It keeps
// only the members the installer calls and hands the work on to System.IO.Compression.ZipArchive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace norrolor
{
    public class ZipStorer : IDisposable
    {
        private readonly ZipArchive _archive;

        private ZipStorer(ZipArchive archive)
        {
            _archive = archive;
        }

        /// <summary>
        /// One entry of the archive's central directory, folder entries included.
        /// </summary>
        public class ZipFileEntry
        {
            internal ZipArchiveEntry Entry;

            public string FilenameInZip => Entry.FullName;
        }

        public static ZipStorer Open(string filename, FileAccess access)
        {
            return new ZipStorer(new ZipArchive(new FileStream(filename, FileMode.Open, access)));
        }

        public List<ZipFileEntry> ReadCentralDir()
        {
            return _archive.Entries.Select(entry => new ZipFileEntry { Entry = entry }).ToList();
        }

        /// <summary>
        /// Writes the entry to the file, creating its folder, and tells whether the file is there.
        /// </summary>
        public bool ExtractFile(ZipFileEntry entry, string filename)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            entry.Entry.ExtractToFile(filename, true);
            return File.Exists(filename);
        }

        public void Close()
        {
            _archive.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
