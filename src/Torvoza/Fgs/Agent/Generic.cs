using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Torvoza.Fgs.Agent
{
    /// <summary>Generic data calls, and the table/column name checks and the filter rules the other agents share.</summary>
    public static partial class Generic
    {
        /// <summary>valueColumn of the row of table whose keyColumn equals keyValue; null when there is none.</summary>
        public static object GetScaleData(string table, string keyColumn, string keyValue, string valueColumn)
        {
            List<string> columns = Columns(table);
            return Database.Scalar("SELECT " + Name(columns, valueColumn) + " FROM \"" + table + "\" WHERE " + Name(columns, keyColumn) + " = @p0", keyValue);
        }

        /// <summary>The database's clock.</summary>
        public static DateTime GetServerDate()
        {
            return DateTime.ParseExact((string)Database.Scalar("SELECT datetime('now', 'localtime')"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The whole table (the other two arguments are not used) as the first table of a DataSet.</summary>
        public static DataSet GetTableData(string table, string arg2, string arg3)
        {
            Columns(table);
            DataTable data = Database.Query("SELECT * FROM \"" + table + "\"");
            data.TableName = table;
            DataSet result = new DataSet();
            result.Tables.Add(data);
            return result;
        }

        /// <summary>The column names of a table of the schema (its name checked: throws when there is no such table).</summary>
        internal static List<string> Columns(string table)
        {
            List<string> columns = new List<string>();
            foreach (DataRow row in Database.Query("SELECT name FROM pragma_table_info(@p0)", table).Rows)
            {
                columns.Add((string)row[0]);
            }
            if (columns.Count == 0)
            {
                throw new ArgumentException("没有数据表 " + table);
            }
            return columns;
        }

        /// <summary>The quoted name of a column of the list (compared case-insensitively); throws when it is not there.</summary>
        internal static string Name(List<string> columns, string column)
        {
            string found = columns.Find(c => string.Equals(c, column == null ? null : column.Trim(), StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                throw new ArgumentException("没有数据列 " + column);
            }
            return "\"" + found + "\"";
        }

        /// <summary>
        /// The WHERE clause of a master-data Find (Customer, Warehouse) for a filter DataSet (first table: ID, Data).
        /// IDs are matched case-insensitively: __UserNo keeps the objects the user has a data right on (with
        /// IsEditRight '1': an edit right) unless NotCheckRight is '1'; an ID naming a column of the table
        /// (Shutout, IsAgent, IsAccountCustomer, ...) keeps the rows whose column equals Data; other IDs are ignored.
        /// </summary>
        internal static string FindWhere(DataSet filter, string table, string keyColumn, List<object> args)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (filter != null && filter.Tables.Count > 0)
            {
                foreach (DataRow row in filter.Tables[0].Rows)
                {
                    values[Convert.ToString(row["ID"]).Trim()] = Convert.ToString(row["Data"]).Trim();
                }
            }
            List<string> columns = Columns(table);
            string where = " WHERE 1 = 1";
            string value;
            if (values.TryGetValue("__UserNo", out value) && !(values.ContainsKey("NotCheckRight") && values["NotCheckRight"] == "1"))
            {
                bool edit = values.ContainsKey("IsEditRight") && values["IsEditRight"] == "1";
                where += " AND " + keyColumn + " IN (SELECT ObjectID FROM UserDataRight WHERE UserNo = @p" + args.Count + (edit ? " AND IsEditRight = 1)" : ")");
                args.Add(value);
            }
            foreach (KeyValuePair<string, string> pair in values)
            {
                if (columns.Exists(c => string.Equals(c, pair.Key, StringComparison.OrdinalIgnoreCase)))
                {
                    where += " AND " + Name(columns, pair.Key) + " = @p" + args.Count;
                    args.Add(pair.Value);
                }
            }
            return where;
        }
    }
}
