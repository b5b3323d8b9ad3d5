using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SQLToLiteDb
{
    /// <summary>
    /// Copies the central SQL Server's tables (SQLiteTableUtilities.editPredefinedTables) into the
    /// terminal's SQLite file: each table is created or widened from the server's columns, then
    /// its rows of the company/branch are copied, in full or, incrementally, the rows edited since
    /// the last copy (EDITDATE, upserted on the primary key). When the server does not answer,
    /// nothing local is touched and the result is false.
    /// </summary>
    public static class SqliteDataConverter
    {
        public delegate void StatusUpdateHandler(string message);
        public delegate void ProgressUpdateHandler(string tableName, int current, int total);
        public delegate void TableCompleteHandler(string tableName, int rowCount, bool success, string message);
        public delegate void OperationCompleteHandler(int totalTableCount, int successCount, int errorCount, TimeSpan elapsedTime);

        public static event StatusUpdateHandler OnStatusUpdate;
        public static event ProgressUpdateHandler OnProgressUpdate;
        public static event TableCompleteHandler OnTableComplete;
        public static event OperationCompleteHandler OnOperationComplete;

        public class IncrementalSyncConfig
        {
            public int CompanyId;
            public int SubeId;
            public List<string> IncludeTables = new List<string>();
            public bool IncrementalSync = true;
            public int MaxDegreeOfParallelism = 1;
            /// <summary>Only active rows (STATUS = 2) of tables that have a STATUS column.</summary>
            public bool ApplyStatusFilter = true;
            /// <summary>Rows written per local transaction.</summary>
            public int BatchSize = 5000;
            /// <summary>Rows between two progress reports.</summary>
            public int BulkSize = 500;
            public bool CreateIndexes = false;
            public bool UseOptimizations = false;
            public bool VacuumAfterCompletion = false;
            /// <summary>Product pictures are not copied (STOCKPICTURE keeps only its layout).</summary>
            public bool StockPictureNoTrans = false;
        }

        private static readonly object _lock = new object();
        private static volatile bool _isRunning;
        public static bool IsRunning { get { return _isRunning; } }
        /// <summary>Tables finished in the current or last run.</summary>
        public static List<string> ProcessedTables { get; } = new List<string>();

        private static readonly string[] IndexColumns = { "BARCODE", "STOCKNO", "ACTNO", "ACTNAME" };

        public static Task<bool> SynchronizeDatabaseAsync(string mssqlConnectionString, string sqliteFilePath, IncrementalSyncConfig config)
        {
            lock (_lock)
            {
                if (_isRunning) return Task.FromResult(false);
                _isRunning = true;
            }
            return Task.Run(() =>
            {
                try
                {
                    return Synchronize(mssqlConnectionString, sqliteFilePath, config);
                }
                finally
                {
                    _isRunning = false;
                }
            });
        }

        private static bool Synchronize(string mssql, string sqliteFile, IncrementalSyncConfig cfg)
        {
            Stopwatch sw = Stopwatch.StartNew();
            lock (ProcessedTables) ProcessedTables.Clear();
            List<string> tables = (cfg.IncludeTables ?? new List<string>()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            try
            {
                Status("Sunucuya bağlanılıyor...");
                using (SqlConnection test = new SqlConnection(mssql))
                    test.Open();
            }
            catch (Exception ex)
            {
                Status("Sunucuya bağlanılamadı: " + ex.Message);
                OnOperationComplete?.Invoke(tables.Count, 0, tables.Count, sw.Elapsed);
                return false;
            }

            string dir = Path.GetDirectoryName(Path.GetFullPath(sqliteFile));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            string sqliteConn = "Data Source=" + sqliteFile + ";Default Timeout=60";
            using (SQLiteConnection conn = new SQLiteConnection(sqliteConn))
            {
                conn.Open();
                if (cfg.UseOptimizations) SQLiteTableUtilities.Execute(conn, "PRAGMA journal_mode = WAL");
                SQLiteTableUtilities.Execute(conn, "CREATE TABLE IF NOT EXISTS SYNCINFO (TABLENAME TEXT PRIMARY KEY, LASTREFRESH DATETIME)");
            }

            int ok = 0, err = 0;
            Parallel.ForEach(tables, new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, cfg.MaxDegreeOfParallelism) }, table =>
            {
                string message;
                int rows = 0;
                bool success;
                try
                {
                    rows = CopyTable(mssql, sqliteConn, table, cfg);
                    success = true;
                    message = "";
                }
                catch (Exception ex)
                {
                    success = false;
                    message = ex.Message;
                }
                lock (ProcessedTables)
                {
                    ProcessedTables.Add(table);
                    if (success) ok++; else err++;
                }
                OnTableComplete?.Invoke(table, rows, success, message);
            });

            if (cfg.VacuumAfterCompletion)
            {
                Status("Veritabanı sıkıştırılıyor...");
                using (SQLiteConnection conn = new SQLiteConnection(sqliteConn))
                {
                    conn.Open();
                    SQLiteTableUtilities.Execute(conn, "VACUUM");
                }
            }
            sw.Stop();
            Status("Senkronizasyon bitti: " + ok + " tablo başarılı, " + err + " hatalı.");
            OnOperationComplete?.Invoke(tables.Count, ok, err, sw.Elapsed);
            return err == 0;
        }

        private static void Status(string message)
        {
            OnStatusUpdate?.Invoke(message);
        }

        /// <summary>
        /// Copies one table; returns the number of rows written.
        /// </summary>
        private static int CopyTable(string mssql, string sqliteConn, string table, IncrementalSyncConfig cfg)
        {
            string filter;
            if (!SQLiteTableUtilities.editPredefinedTables.TryGetValue(table, out filter)) filter = "";
            if (cfg.StockPictureNoTrans && string.Equals(table, "STOCKPICTURE", StringComparison.OrdinalIgnoreCase))
                filter = SQLiteTableUtilities.SadeceYapi;

            using (SqlConnection srv = new SqlConnection(mssql))
            using (SQLiteConnection loc = new SQLiteConnection(sqliteConn))
            {
                srv.Open();
                loc.Open();
                if (cfg.UseOptimizations) SQLiteTableUtilities.Execute(loc, "PRAGMA synchronous = NORMAL");

                List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
                using (SqlCommand cmd = new SqlCommand("SELECT COLUMN_NAME, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @T ORDER BY ORDINAL_POSITION", srv))
                {
                    cmd.Parameters.AddWithValue("@T", table);
                    using (SqlDataReader rd = cmd.ExecuteReader())
                        while (rd.Read()) columns.Add(new KeyValuePair<string, string>(rd.GetString(0), rd.GetString(1)));
                }
                if (columns.Count == 0) throw new Exception("Tablo sunucuda bulunamadı: " + table);
                List<string> keys = new List<string>();
                using (SqlCommand cmd = new SqlCommand("SELECT K.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS T" +
                    " INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE K ON T.CONSTRAINT_NAME = K.CONSTRAINT_NAME AND T.TABLE_NAME = K.TABLE_NAME" +
                    " WHERE T.TABLE_NAME = @T AND T.CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY K.ORDINAL_POSITION", srv))
                {
                    cmd.Parameters.AddWithValue("@T", table);
                    using (SqlDataReader rd = cmd.ExecuteReader())
                        while (rd.Read()) keys.Add(rd.GetString(0));
                }

                bool tableExisted = SQLiteTableUtilities.TableExists(loc, table);
                SQLiteTableUtilities.CreateOrUpdateTable(loc, table, columns, keys);
                if (filter == SQLiteTableUtilities.SadeceYapi) return 0;

                Func<string, bool> has = c => columns.Any(x => string.Equals(x.Key, c, StringComparison.OrdinalIgnoreCase));
                List<string> where = new List<string>();
                if (filter != "") where.Add(filter);
                if (has("COMPANYID") && filter.IndexOf("@COMPANYID", StringComparison.OrdinalIgnoreCase) < 0) where.Add("COMPANYID = @COMPANYID");
                if (has("SUBEID") && cfg.SubeId > 0) where.Add("SUBEID IN (0, @SUBEID)");
                if (cfg.ApplyStatusFilter && has("STATUS")) where.Add("STATUS = 2");

                // Incremental: only rows edited since the last copy, and only where they can be
                // matched on a key; otherwise the company's rows are replaced.
                DateTime? last = null;
                if (cfg.IncrementalSync && tableExisted && has("EDITDATE") && keys.Count > 0)
                    last = LastRefresh(loc, table);
                if (last.HasValue) where.Add("ISNULL(EDITDATE, '19000101') >= @LASTREFRESH");

                DateTime serverNow;
                using (SqlCommand cmd = new SqlCommand("SELECT GETDATE()", srv))
                    serverNow = (DateTime)cmd.ExecuteScalar();

                string whereSql = where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "";
                Action<SqlCommand> addParams = cmd =>
                {
                    cmd.Parameters.AddWithValue("@COMPANYID", cfg.CompanyId);
                    cmd.Parameters.AddWithValue("@SUBEID", cfg.SubeId);
                    if (last.HasValue) cmd.Parameters.AddWithValue("@LASTREFRESH", last.Value);
                };
                int total;
                using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM [" + table.Replace("]", "]]") + "]" + whereSql, srv))
                {
                    addParams(cmd);
                    total = Convert.ToInt32(cmd.ExecuteScalar());
                }

                string colList = string.Join(", ", columns.Select(c => SQLiteTableUtilities.Quote(c.Key)));
                string insert = "INSERT OR REPLACE INTO " + SQLiteTableUtilities.Quote(table) + " (" + colList + ") VALUES (" +
                                string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                int count = 0;
                SQLiteTransaction tr = loc.BeginTransaction();
                try
                {
                    if (!last.HasValue)
                    {
                        bool byCompany = has("COMPANYID") && filter.IndexOf("@COMPANYID", StringComparison.OrdinalIgnoreCase) < 0;
                        using (SQLiteCommand del = new SQLiteCommand("DELETE FROM " + SQLiteTableUtilities.Quote(table) + (byCompany ? " WHERE COMPANYID = @COMPANYID" : ""), loc, tr))
                        {
                            del.Parameters.AddWithValue("@COMPANYID", cfg.CompanyId);
                            del.ExecuteNonQuery();
                        }
                    }
                    using (SqlCommand sel = new SqlCommand("SELECT " + string.Join(", ", columns.Select(c => "[" + c.Key.Replace("]", "]]") + "]")) +
                                                           " FROM [" + table.Replace("]", "]]") + "]" + whereSql, srv))
                    {
                        addParams(sel);
                        sel.CommandTimeout = 0;
                        using (SqlDataReader rd = sel.ExecuteReader())
                        using (SQLiteCommand ins = new SQLiteCommand(insert, loc, tr))
                        {
                            for (int i = 0; i < columns.Count; i++) ins.Parameters.Add(new SQLiteParameter("@p" + i));
                            while (rd.Read())
                            {
                                for (int i = 0; i < columns.Count; i++) ins.Parameters[i].Value = rd.GetValue(i);
                                ins.ExecuteNonQuery();
                                count++;
                                if (count % Math.Max(1, cfg.BatchSize) == 0)
                                {
                                    tr.Commit();
                                    tr.Dispose();
                                    tr = loc.BeginTransaction();
                                    ins.Transaction = tr;
                                }
                                if (count % Math.Max(1, cfg.BulkSize) == 0)
                                    OnProgressUpdate?.Invoke(table, count, total);
                            }
                        }
                    }
                    using (SQLiteCommand info = new SQLiteCommand("INSERT OR REPLACE INTO SYNCINFO (TABLENAME, LASTREFRESH) VALUES (@T, @D)", loc, tr))
                    {
                        info.Parameters.AddWithValue("@T", table.ToUpperInvariant());
                        info.Parameters.AddWithValue("@D", serverNow);
                        info.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
                catch
                {
                    tr.Rollback();
                    throw;
                }
                finally
                {
                    tr.Dispose();
                }
                OnProgressUpdate?.Invoke(table, count, total);

                if (cfg.CreateIndexes)
                    foreach (string c in IndexColumns.Where(has))
                        SQLiteTableUtilities.Execute(loc, "CREATE INDEX IF NOT EXISTS " + SQLiteTableUtilities.Quote("IX_" + table + "_" + c) +
                                                          " ON " + SQLiteTableUtilities.Quote(table) + " (" + SQLiteTableUtilities.Quote(c) + ")");
                return count;
            }
        }

        private static DateTime? LastRefresh(SQLiteConnection loc, string table)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT LASTREFRESH FROM SYNCINFO WHERE TABLENAME = @T", loc))
            {
                cmd.Parameters.AddWithValue("@T", table.ToUpperInvariant());
                object o = cmd.ExecuteScalar();
                if (o == null || o == DBNull.Value) return null;
                return Convert.ToDateTime(o);
            }
        }
    }
}
