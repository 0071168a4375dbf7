using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Eip
{
    /// <summary>
    /// Screen helpers of the Eip modules: messages, opening other modules' bill forms, price formats.
    /// </summary>
    public static partial class BusinessCommon
    {
        public static void ShowMessage(string text, string caption)
        {
            XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Loads dllName from the start-up folder and creates the form typeName with the constructor
        /// taking ctorTypes, called with ctorArgs; it becomes an MDI child of mdiParent when that is an
        /// MDI container. The last argument is not used (the callers pass false).
        /// </summary>
        public static Form OpenFormByCheckPlugin(string typeName, string dllName, Type[] ctorTypes, object[] ctorArgs, Form mdiParent, bool flag)
        {
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, dllName));
            Type type = assembly.GetType(typeName, true);
            ConstructorInfo ctor = type.GetConstructor(ctorTypes);
            if (ctor == null)
            {
                throw new MissingMethodException(typeName, ".ctor");
            }
            object[] args = (object[])ctorArgs.Clone();
            for (int i = 0; i < args.Length; i++)
            {
                // Grid cell values arrive as object; a number or DBNull where text is expected is converted.
                if (args[i] == DBNull.Value)
                {
                    args[i] = null;
                }
                if (args[i] != null && !ctorTypes[i].IsInstanceOfType(args[i]))
                {
                    args[i] = Convert.ChangeType(args[i], ctorTypes[i], CultureInfo.InvariantCulture);
                }
            }
            Form form = (Form)ctor.Invoke(args);
            if (mdiParent != null && mdiParent.IsMdiContainer)
            {
                form.MdiParent = mdiParent;
            }
            return form;
        }

        /// <summary>
        /// Shows the comma-listed columns of view with BalancePriceDigit decimals.
        /// </summary>
        public static void BillFormatBalancePriceDecimal(GridView view, string priceFields, string quantityPriceFields, string amountFields)
        {
            FormatColumns(view, Digits("BalancePriceDigit"), priceFields, quantityPriceFields, amountFields);
        }

        /// <summary>
        /// Shows the comma-listed columns of view with PurchasePriceDigit decimals.
        /// </summary>
        public static void BillFormatPurchasePriceDecimal(GridView view, string priceFields, string quantityPriceFields, string amountFields)
        {
            FormatColumns(view, Digits("PurchasePriceDigit"), priceFields, quantityPriceFields, amountFields);
        }

        /// <summary>
        /// The value rounded to PurchasePriceDigit decimals, carrying that many decimals (1234.5 → 1234.50).
        /// </summary>
        public static decimal BillFormatPurchasePriceDecimal(decimal value)
        {
            int digits = Digits("PurchasePriceDigit");
            return decimal.Parse(Math.Round(value, digits, MidpointRounding.AwayFromZero).ToString("f" + digits, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        private static int Digits(string option)
        {
            int digits;
            return int.TryParse(Dorvitec.Common.CacheManager.GetOption(option, "2"), out digits) && digits >= 0 ? digits : 2;
        }

        private static void FormatColumns(GridView view, int digits, params string[] lists)
        {
            foreach (string list in lists)
            {
                foreach (string field in (list ?? "").Split(','))
                {
                    GridColumn column = field.Trim().Length == 0 ? null : view.Columns[field.Trim()];
                    if (column != null)
                    {
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        column.DisplayFormat.FormatString = "f" + digits;
                    }
                }
            }
        }
    }
}
