using System;
using System.Data;
using System.Globalization;

namespace Dorvitec.Generic
{
    /// <summary>Conversions and small DataTable helpers used by the screens.</summary>
    public static class GenericObject
    {
        public static string ConvertToString(object value)
        {
            return Torvoza.Core.ConvertService.ConvertToString(value);
        }

        /// <summary>The value as a decimal; 0 for null, DBNull and text that is not a number.</summary>
        public static decimal ConvertToDecimal(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            if (value is string)
            {
                decimal result;
                return decimal.TryParse((string)value, NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
            }
            return Convert.ToDecimal(value);
        }

        public static int ConvertToInt(object value)
        {
            return (int)ConvertToDecimal(value);
        }

        public static bool IsHasRow(DataTable table)
        {
            return Torvoza.Common.GenericCommon.IsHasRow(table);
        }

        public static void SetDataTableFieldValue(string fieldName, object value, DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                row[fieldName] = value;
            }
        }

        /// <summary>The text before the separator (all of it when there is none), trimmed.</summary>
        public static string SplitID(string text, string separator)
        {
            if (text == null)
            {
                return "";
            }
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            return (index < 0 ? text : text.Substring(0, index)).Trim();
        }

        /// <summary>
        /// The editor text "ID/Name" for an id typed or shown in an editor ("ID" or "ID/..."), looked up
        /// in a list whose first column is the id and second the name (Shop, Warehouse); "" when not found.
        /// </summary>
        public static string GetTheName(DataTable table, string idText)
        {
            string id = SplitID(idText, "/");
            if (table == null || id == "")
            {
                return "";
            }
            foreach (DataRow row in table.Rows)
            {
                if (string.Equals(ConvertToString(row[0]).Trim(), id, StringComparison.OrdinalIgnoreCase))
                {
                    return ConvertToString(row[0]).Trim() + "/" + ConvertToString(row[1]).Trim();
                }
            }
            return "";
        }
    }
}
