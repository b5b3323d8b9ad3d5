using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace SQLToLiteDb
{
    /// <summary>
    /// The central server's tables the terminal keeps a local copy of, and the SQLite table work
    /// of the copy (create the table from the server's columns, add new columns).
    /// </summary>
    public static class SQLiteTableUtilities
    {
        /// <summary>
        /// Filter that copies only the table's layout: documents are written locally and sent up,
        /// so their local rows are never replaced.
        /// </summary>
        public const string SadeceYapi = "0 = 1";

        /// <summary>
        /// Table name -> extra server filter of the rows to copy ("" = all rows of the company and
        /// branch). A filter naming @COMPANYID replaces the plain COMPANYID filter.
        /// </summary>
        public static readonly Dictionary<string, string> editPredefinedTables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "COMPANY", "(COMPANYID = @COMPANYID OR PARENTID = @COMPANYID)" },
            { "SUBE", "" }, { "SUBECARDS", "" }, { "ELTERMINALI", "" }, { "EMPLOYEE", "" }, { "UPSYSPARAM", "" },
            { "DOCUMENTTYPE", "" }, { "USERDEFAULT", "" }, { "BANK", "" }, { "GLBCURR", "" }, { "GLBCURRTRANS", "" }, { "POSDOVIZKASA", "" },
            { "ACT", "" }, { "NOTES", "" }, { "GROUPCODEDISCOUNT", "" },
            { "STOCK", "" }, { "STOCKBARCODES", "" }, { "STOCKUNIT", "" }, { "STOCKUNITS", "" }, { "STOCKPRICE", "" }, { "STOCKPRICETYPE", "" },
            { "STOCKCATEGORY", "" }, { "STOCKCATEGORYS", "" }, { "STOCKDEPOTREM", "" }, { "STOCKDEPARTMAN", "" }, { "STOCKALTER", "" },
            { "STOCKGRADE", "" }, { "STOCKGRADEDEF", "" }, { "STOCKPICTURE", "" }, { "STOCKMIXEDPACKAGE", "" }, { "STOCKNOCAMPAING", "" },
            { "ACTSTOCKPRICE", "" }, { "ACTSTOCKPRICEITEM", "" },
            { "PUANPROMOSYON", "" }, { "PUANPROMOSYONACTTARGET", "" }, { "PUANPROMOSYONSTOCKSOURCE", "" }, { "PUANPROMOSYONSTOCKTARGET", "" },
            { "INVOICE", SadeceYapi }, { "INVOICEITEM", SadeceYapi }, { "INVOICEPAYMENTBANK", SadeceYapi },
            { "DELIVERY", SadeceYapi }, { "DELIVERYITEM", SadeceYapi }, { "ORDERS", SadeceYapi }, { "ORDERSITEM", SadeceYapi },
            { "STOCKRECEIPT", SadeceYapi }, { "STOCKRECEIPTITEM", SadeceYapi }, { "PUBLICRECEIPT", SadeceYapi }, { "PUBLICRECEIPTITEM", SadeceYapi },
            { "PUANPROMOSYONTRANS", SadeceYapi }, { "EMPLOYEELOGINOUT", SadeceYapi }, { "STOCKMIXEDPACKAGEADD", SadeceYapi }
        };

        /// <summary>
        /// SQLite column type for a server column type; the names are the ones System.Data.SQLite
        /// reads back as the same .NET type.
        /// </summary>
        public static string SqliteType(string SqlServerType)
        {
            switch ((SqlServerType ?? "").ToLowerInvariant())
            {
                case "int":
                case "smallint":
                case "tinyint":
                case "bigint":
                    return "INTEGER";
                case "bit":
                    return "BIT";
                case "float":
                case "real":
                    return "FLOAT";
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney":
                    return "DECIMAL";
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                case "date":
                    return "DATETIME";
                case "binary":
                case "varbinary":
                case "image":
                case "timestamp":
                case "rowversion":
                    return "BLOB";
                default:
                    return "TEXT";
            }
        }

        public static bool TableExists(SQLiteConnection conn, string Table)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE", conn))
            {
                cmd.Parameters.AddWithValue("@name", Table);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public static List<string> LocalColumns(SQLiteConnection conn, string Table)
        {
            List<string> cols = new List<string>();
            using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA table_info(" + Quote(Table) + ")", conn))
            using (SQLiteDataReader rd = cmd.ExecuteReader())
                while (rd.Read()) cols.Add(rd["name"].ToString());
            return cols;
        }

        /// <summary>
        /// Creates the table with the server's columns (Name, SqlType) and primary key, or adds the
        /// columns the local table lacks.
        /// </summary>
        public static void CreateOrUpdateTable(SQLiteConnection conn, string Table, IList<KeyValuePair<string, string>> Columns, IList<string> Keys)
        {
            if (!TableExists(conn, Table))
            {
                string sql = "CREATE TABLE " + Quote(Table) + " (" + string.Join(", ", Columns.Select(c => Quote(c.Key) + " " + SqliteType(c.Value)));
                if (Keys != null && Keys.Count > 0) sql += ", PRIMARY KEY (" + string.Join(", ", Keys.Select(Quote)) + ")";
                Execute(conn, sql + ")");
                return;
            }
            List<string> local = LocalColumns(conn, Table);
            foreach (KeyValuePair<string, string> c in Columns)
                if (!local.Contains(c.Key, StringComparer.OrdinalIgnoreCase))
                    Execute(conn, "ALTER TABLE " + Quote(Table) + " ADD COLUMN " + Quote(c.Key) + " " + SqliteType(c.Value));
        }

        public static void Execute(SQLiteConnection conn, string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        public static string Quote(string Name)
        {
            return "\"" + Name.Replace("\"", "\"\"") + "\"";
        }
    }
}
