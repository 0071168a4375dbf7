/*
 * Wraps one SQLite file, whose path is worked out once and then cached in a static field. Each new
 * instance opens its own connection, runs the schema script first when the file did not exist, and
 * only then starts the optional transaction. Select, Run and Value bind their arguments by
 * position as @p0, @p1, ... on that connection and its transaction. Query, Execute and Scalar each
 * open a connection without a transaction, run one statement and close it again. ToBoolean, Day
 * and Moment turn values into the form the tables store.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// The connection to the SQLite database that stands in for the application server's database.
    /// Its path is the appSetting "DatabasePath" (relative to the start-up folder) unless set in code;
    /// a missing file is created from ConfigFiles\Schema.sql. Values always travel as parameters @p0, @p1, ...
    /// </summary>
    public sealed class Database : IDisposable
    {
        private static string path;
        private readonly SqliteConnection connection;
        private readonly SqliteTransaction transaction;

        public static string Path
        {
            get
            {
                // The path is read from the configuration only on first use; once the setter or a
                // read has filled it, later configuration changes are not seen.
                if (path == null)
                {
                    string setting = ConfigurationManager.AppSettings["DatabasePath"];
                    // Path.Combine returns the setting unchanged when it is rooted, so an absolute
                    // DatabasePath is used as it stands; "data\x.db3" becomes
                    // StartupPath\data\x.db3.
                    path = System.IO.Path.Combine(Application.StartupPath, string.IsNullOrEmpty(setting) ? "Dorvitec.db3" : setting);
                }
                return path;
            }
            set { path = value; }
        }

        private Database(bool withTransaction)
        {
            // Checked before Open, because opening a missing SQLite file creates it empty and the
            // check would then always find a file.
            bool create = !File.Exists(Path);
            connection = new SqliteConnection("Data Source=" + Path);
            connection.Open();
            if (create)
            {
                // The schema runs before any transaction exists, so it is kept even when the
                // caller's work is later rolled back.
                ExecuteOn(File.ReadAllText(System.IO.Path.Combine(Application.StartupPath, "ConfigFiles", "Schema.sql")), null);
            }
            if (withTransaction)
            {
                transaction = connection.BeginTransaction();
            }
        }

        /// <summary>Opens a connection with a transaction: Commit() keeps the work, Dispose() without it rolls back.</summary>
        public static Database Begin()
        {
            return new Database(true);
        }

        /// <summary>
        /// Only valid on instances from Begin(); on the others the transaction field is null and
        /// this throws.
        /// </summary>
        public void Commit()
        {
            transaction.Commit();
        }

        public void Dispose()
        {
            if (transaction != null)
            {
                transaction.Dispose();
            }
            connection.Dispose();
        }

        private SqliteCommand Command(string sql, object[] args)
        {
            SqliteCommand command = new SqliteCommand(sql, connection, transaction);
            // A null args array binds nothing; element i becomes parameter @pi, and a null element
            // is sent as DBNull, so Run("... @p0, @p1", "A", null) binds 'A' and SQL NULL.
            for (int i = 0; args != null && i < args.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return command;
        }

        private int ExecuteOn(string sql, object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            {
                return command.ExecuteNonQuery();
            }
        }

        public DataTable Select(string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                // Always named "Table"; callers rename it when the name matters.
                DataTable table = new DataTable("Table");
                adapter.Fill(table);
                return table;
            }
        }

        public int Run(string sql, params object[] args)
        {
            return ExecuteOn(sql, args);
        }

        public object Value(string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            {
                // ExecuteScalar gives the first column of the first row, or null when there is no
                // row.
                return command.ExecuteScalar();
            }
        }

        public static DataTable Query(string sql, params object[] args)
        {
            // A separate connection, so it does not see or join the work of an open Begin()
            // transaction.
            using (Database db = new Database(false))
            {
                return db.Select(sql, args);
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (Database db = new Database(false))
            {
                return db.ExecuteOn(sql, args);
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (Database db = new Database(false))
            {
                return db.Value(sql, args);
            }
        }

        /// <summary>Replaces integer flag columns by Boolean columns of the same name and place.</summary>
        public static DataTable ToBoolean(DataTable table, params string[] columns)
        {
            foreach (string name in columns)
            {
                DataColumn old = table.Columns[name];
                int ordinal = old.Ordinal;
                // The new column goes to the end under a temporary name. For columns A, Posted, B:
                // Posted__bool is added at 3, Posted is removed, and the new column is renamed and
                // moved back to 1.
                DataColumn flag = table.Columns.Add(name + "__bool", typeof(bool));
                foreach (DataRow row in table.Rows)
                {
                    // DBNull counts as false and any nonzero value, such as 2, as true.
                    row[flag] = row[old] != DBNull.Value && Convert.ToInt64(row[old]) != 0;
                }
                table.Columns.Remove(old);
                flag.ColumnName = name;
                flag.SetOrdinal(ordinal);
            }
            // Clears the row states so the converted rows do not read as modified.
            table.AcceptChanges();
            return table;
        }

        /// <summary>A day as the database stores it.</summary>
        public static string Day(DateTime date)
        {
            // Zero-padded year-first text sorts like the date it holds, which the BillDate <=
            // comparisons rely on.
            return date.ToString("yyyy-MM-dd");
        }

        /// <summary>A moment as the database stores it.</summary>
        public static string Moment(DateTime time)
        {
            // 24-hour time in the same form GetServerDate parses.
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
