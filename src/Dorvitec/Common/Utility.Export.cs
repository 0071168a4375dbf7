/*
 * Exports a DevExpress grid view to an .xls file through NPOI's HSSF workbook. Cancelling the save
 * dialog ends the call with nothing written. The visible columns are taken in view.Columns order
 * and give the header row. Each view row that yields a DataRow becomes one sheet row. SetCell
 * picks the cell type from the value's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Dorvitec.Common
{
    public static partial class Utility
    {
        /// <summary>
        /// Asks for a file name and writes the view's visible columns (captions as the header row) and its
        /// rows, in the order shown, to an Excel 97-2003 workbook (.xls).
        /// </summary>
        public static void GridViewExportToExcel(GridView view)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel 文件(*.xls)|*.xls";
                dialog.DefaultExt = "xls";
                dialog.AddExtension = true;
                // Any result other than OK returns before a workbook is built.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                List<GridColumn> columns = new List<GridColumn>();
                foreach (GridColumn c in view.Columns)
                {
                    if (c.Visible)
                    {
                        columns.Add(c);
                    }
                }
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                IRow header = sheet.CreateRow(0);
                for (int i = 0; i < columns.Count; i++)
                {
                    // A blank caption falls back to the column's FieldName.
                    header.CreateCell(i).SetCellValue(string.IsNullOrEmpty(columns[i].Caption) ? columns[i].FieldName : columns[i].Caption);
                }
                // rowIndex advances only for rows actually written, so view rows without a DataRow
                // leave no blank lines, and data starts under the header at row 1.
                int rowIndex = 1;
                for (int r = 0; r < view.RowCount; r++)
                {
                    DataRow data = view.GetDataRow(r);
                    if (data == null)
                    {
                        continue;
                    }
                    IRow row = sheet.CreateRow(rowIndex++);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        // A column whose FieldName is not in the row's table gets no cell in that
                        // row.
                        if (data.Table.Columns.Contains(columns[i].FieldName))
                        {
                            SetCell(row.CreateCell(i), data[columns[i].FieldName]);
                        }
                    }
                }
                // File.Create replaces an existing file of that name; the file is opened only
                // after the whole workbook is built.
                using (FileStream file = File.Create(dialog.FileName))
                {
                    book.Write(file);
                }
            }
        }

        private static void SetCell(ICell cell, object value)
        {
            // Null and DBNull leave the created cell empty.
            if (value == null || value == DBNull.Value)
            {
                return;
            }
            if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                // Dates are written as text, not as Excel date values. A value at exactly midnight
                // gives only the day, and any other time adds HH:mm:ss.
                cell.SetCellValue(d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else if (value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte)
            {
                // These numeric types become Excel numbers by conversion to double.
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                // Every other type is written as its ToString text.
                cell.SetCellValue(value.ToString());
            }
        }
    }
}
