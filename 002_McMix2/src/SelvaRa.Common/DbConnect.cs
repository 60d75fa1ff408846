/*
 * Opens SQLite connections and runs parameterized SQL for the program. It works with two
 * databases: the main database under DataDir, and in Connection the database of the current exam
 * under DataDir\CurExam. Missing databases are created from schema.sql, found beside the
 * executable. A sample exam database built the same way is the copy source for new exams and the
 * reference that updateDB compares older databases against. Every Select, ExecSql and ReadImage
 * overload goes through Command, which uses Connection when no connection is passed and binds args
 * by position as @0, @1 and so on.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace SelvaRa.Common
{
    /// <summary>
    /// CnMain: CSDL chính (ngân hàng, kỳ thi); Connection: CSDL kỳ thi hiện tại (DataDir\ExamNbr\mcpart.dll)
    /// </summary>
    public static class DbConnect
    {
        public const string MainFile = "mcbank.dll", ExamFile = "mcpart.dll";
        static SQLiteConnection cnMain;
        public static SQLiteConnection Connection;

        public static SQLiteConnection CnMain
        {
            get
            {
                // With exam=false, MakeDB only creates the main file when it is missing and never
                // rebuilds an existing one.
                string file = MakeDB(Path.Combine(PublicVars.DataDir, MainFile), false);
                // The cached connection is reused only while it points at the same full path.
                // After DataDir changes, a new connection is opened and brought up to the sample
                // schema by updateDB before it is returned.
                if (cnMain == null || cnMain.FileName != Path.GetFullPath(file))
                    updateDB(cnMain = GetConnection(file));
                return cnMain;
            }
        }

        public static string CombinePath(string root, params string[] parts)
        {
            foreach (string p in parts) root = Path.Combine(root, p);
            return root;
        }

        public static SQLiteConnection GetConnection(string dbFile)
        {
            SQLiteConnection cn = new SQLiteConnection("Data Source=" + dbFile);
            cn.Open();
            return cn;
        }

        public static SQLiteConnection GetConnection(string dataDir, string examNbr, string fileName)
        {
            return GetConnection(CombinePath(dataDir, examNbr, fileName));
        }

        public static void ResetConnecttion()
        {
            string file = CombinePath(PublicVars.DataDir, PublicVars.CurExam, ExamFile);
            // Connection is null when no exam is selected or its file is absent. The overloads
            // without a connection argument need it to be non-null.
            Connection = PublicVars.CurExam != "" && File.Exists(file) ? GetConnection(file) : null;
        }

        /// <summary>Tạo CSDL từ file cấu trúc schema.sql nếu chưa có (CSDL kỳ thi mẫu: cả khi schema.sql mới hơn)</summary>
        static string MakeDB(string file, bool exam)
        {
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
            // The main file is returned as soon as it exists. The sample exam file is also rebuilt
            // when schema.sql was written later than it, so schema changes reach new copies.
            if (File.Exists(file) && !(exam && File.GetLastWriteTimeUtc(schema) > File.GetLastWriteTimeUtc(file))) return file;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            // This clears a stale sample so the schema runs on an empty file. File.Delete does not
            // throw when the file is absent.
            File.Delete(file);
            using (SQLiteConnection cn = GetConnection(file))
            {
                ExecSql(File.ReadAllText(schema), cn);
                // The sample gets one Exam row with a fresh Guid, so every copy taken from the
                // same sample carries that same ExamID.
                if (exam) ExecSql("Insert Into Exam(ExamID) Values(@0)", cn, Guid.NewGuid());
            }
            return file;
        }

        public static void CopySampleData(string destDbFile)
        {
            // The sample is refreshed first if needed, then overwrites any existing destination
            // file.
            File.Copy(MakeDB(Path.Combine(PublicVars.DataDir, ExamFile), true), destDbFile, true);
        }

        /// <summary>Bổ sung các bảng, cột của schema.sql còn thiếu trong CSDL kỳ thi cũ</summary>
        public static void updateDB(SQLiteConnection cn)
        {
            // This adds only what is missing. Objects are matched by name, and tables by column
            // name, so a column whose type differs from the sample is left as it is.
            if (cn == null) return;
            string sample = MakeDB(Path.Combine(PublicVars.DataDir, ExamFile), true);
            using (SQLiteConnection src = GetConnection(sample))
            {
                // Rows with null sql, such as SQLite's automatic indexes, are skipped because they
                // have no CREATE statement to replay.
                foreach (DataRow t in Select("Select type, name, sql From sqlite_master Where sql is not null", src).Rows)
                {
                    string name = t["name"].AsString();
                    if (Select("Select 1 From sqlite_master Where name=@0", cn, name).Rows.Count == 0)
                        ExecSql(t["sql"].AsString(), cn);
                    else if (t["type"].AsString() == "table")
                    {
                        // Each column the sample table has and the target lacks is added with the
                        // sample's declared type and, when present, its default value.
                        DataTable cols = Select("PRAGMA table_info([" + name + "])", cn);
                        foreach (DataRow c in Select("PRAGMA table_info([" + name + "])", src).Rows)
                            if (cols.Select("name='" + c["name"] + "'").Length == 0)
                                ExecSql("Alter Table [" + name + "] Add Column [" + c["name"] + "] " + c["type"]
                                    + (c["dflt_value"] is DBNull ? "" : " Default " + c["dflt_value"]), cn);
                    }
                }
            }
        }

        static SQLiteCommand Command(string sql, SQLiteConnection cn, object[] args)
        {
            // A null cn means the current exam connection, and a closed connection is reopened
            // before use.
            cn = cn ?? Connection;
            if (cn.State != ConnectionState.Open) cn.Open();
            SQLiteCommand cmd = cn.CreateCommand();
            SetParams(cmd, sql, args);
            return cmd;
        }

        static void SetParams(SQLiteCommand cmd, string sql, object[] args)
        {
            cmd.CommandText = sql;
            // Clearing matters when BatchSave reuses one command per row; otherwise the parameters
            // of the previous row would remain. Null arguments are bound as DBNull.
            cmd.Parameters.Clear();
            for (int i = 0; args != null && i < args.Length; i++)
                cmd.Parameters.AddWithValue("@" + i, args[i] ?? DBNull.Value);
        }

        public static DataTable Select(string sql, params object[] args)
        {
            return Select(sql, Connection, args);
        }

        public static DataTable Select(string sql, SQLiteConnection cn, params object[] args)
        {
            DataTable tb = new DataTable();
            using (SQLiteCommand cmd = Command(sql, cn, args))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                da.Fill(tb);
            return tb;
        }

        public static int ExecSql(string sql, params object[] args)
        {
            return ExecSql(sql, Connection, args);
        }

        public static int ExecSql(string sql, SQLiteConnection cn, params object[] args)
        {
            using (SQLiteCommand cmd = Command(sql, cn, args))
                return cmd.ExecuteNonQuery();
        }

        public static object ReadImage(string sql, string column, params object[] args)
        {
            return ReadImage(sql, column, Connection, args);
        }

        public static object ReadImage(string sql, string column, SQLiteConnection cn, params object[] args)
        {
            DataTable tb = Select(sql, cn, args);
            // Returns the column value of the first row, or null when the query finds no row. A
            // row whose column is NULL yields DBNull, not null.
            return tb.Rows.Count == 0 ? null : tb.Rows[0][column];
        }

        /// <summary>Chạy lệnh trên command (và transaction) của nơi gọi</summary>
        public static int BatchSave(SQLiteCommand cmd, string sql, params object[] args)
        {
            // Runs on the caller's command, so the caller's connection and transaction scope
            // apply.
            SetParams(cmd, sql, args);
            return cmd.ExecuteNonQuery();
        }

        public static int BatchSave(string sql, DataRow[] rows, params string[] columns)
        {
            return BatchSave(Connection, sql, rows, columns);
        }

        /// <summary>Chạy lệnh cho từng dòng, tham số @i lấy từ cột columns[i], trong một transaction</summary>
        public static int BatchSave(SQLiteConnection cn, string sql, DataRow[] rows, string[] columns)
        {
            // Row values come from columns in order, so columns[0] feeds @0. For example, columns
            // {"A","B"} with 3 rows runs the statement 3 times with @0=r["A"] and @1=r["B"], and
            // returns the sum of affected rows.
            int n = 0;
            using (SQLiteCommand cmd = Command(sql, cn, null))
            using (SQLiteTransaction tr = cmd.Connection.BeginTransaction())
            {
                // Commit comes only after every row succeeds. If a row throws, the transaction is
                // disposed without commit.
                foreach (DataRow r in rows)
                    n += BatchSave(cmd, sql, Array.ConvertAll(columns, c => r[c]));
                tr.Commit();
            }
            return n;
        }
    }
}
