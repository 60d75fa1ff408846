/*
 * Wraps a LiteDB file used to exchange data. Given a path, it opens an existing file for import;
 * without one, it creates a temp file for export. Entities are read or bulk-written per type
 * collection, and one FileDesc record carries the name and version. SaveExport closes the database
 * and zips the file, so call it last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraraRio.Gzip;
using System.IO;
using LiteDB;
using SelvaRa.Common;

namespace SelvaRa.DB
{
    class ImExData : IDisposable
    {
        string path;
        LiteDatabase LtDb = null;
        bool isImport = true;

        public ImExData(string src = null)
        {
            // No source means export, so Dispose will delete the temp file.
            if(src == null)
            {
                src = Path.GetTempFileName();
                isImport = false;
            }

            path = src;

            LtDb = new LiteDatabase("Filename=" + path);

        }
        public List<T> LoadEntity<T>() 
        {
            return LtDb.GetCollection<T>().FindAll().ToList();
        }

        public FileDesc LoadDesc()
        {
            return LtDb.GetCollection<FileDesc>().FindAll().FirstOrDefault();
        }

        public int WriteEntity<T>(List<T> lst)
        {
            var ltColl = LtDb.GetCollection<T>();
            // Inserts in batches of 5000 and returns the number of documents inserted.
            return ltColl.InsertBulk(lst, 5000);
        }     

        public void SaveExport(string dbname, string version, string filename)
        {
            var ltColl = LtDb.GetCollection<FileDesc>();
            // Keeps a single FileDesc: inserts one if none exists, otherwise updates the first.
            if (ltColl.FindAll().Count() == 0)
                ltColl.Insert(new FileDesc {FileName = dbname, Version = version });
            else
            {
                var vv = ltColl.FindAll().First();
                vv.Version = version;
                vv.FileName = dbname;
                ltColl.Update(vv);
            }

            // The database must be closed before the file is zipped; LtDb is unusable afterwards.
            LtDb.Dispose();
            new LiteDatabase("Filename=" + path).Dispose(); // a new engine merges the -log file (on Mono the writing engine cannot)

            var zip = new Zip();            
            zip.AddFile(path,"");
            zip.Save(filename);
        }

        public void Dispose()
        {
            // Import files are left in place; only the export temp file is removed.
            if (!isImport && File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public void CloseDB()
        {
            if (LtDb != null) LtDb.Dispose();
        }

    }
}
