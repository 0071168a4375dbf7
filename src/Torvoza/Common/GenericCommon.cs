using System.Data;

namespace Torvoza.Common
{
    public static class GenericCommon
    {
        public static bool IsHasRow(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        /// <summary>The first row matching the DataTable.Select filter, or null.</summary>
        public static DataRow GetDataRowByDataTableSelect(DataTable table, string filter)
        {
            if (table == null)
            {
                return null;
            }
            DataRow[] rows = table.Select(filter);
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>A DataSet holding a copy of the table.</summary>
        public static DataSet GetDataTableDataSet(DataTable table)
        {
            DataSet data = new DataSet();
            data.Tables.Add(table.Copy());
            return data;
        }
    }
}
