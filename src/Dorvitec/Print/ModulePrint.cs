/*
 * Prints a DataSet as text laid out by a plain-text template, and opens that template for editing.
 * ShowPrintPreview loads the template for a module and layout and wraps it, with the data, in a
 * PrintDocument. That document draws the title and header fields on the first page and pages the
 * detail rows under a caption row. It is shown in the standard print preview or, when no printer
 * is valid, in a window of pre-rendered page bitmaps. ShowDesign opens the same template file in a
 * text editor that writes it back on Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Dorvitec.Print
{
    /// <summary>
    /// Plain stand-in for the report engine: lays a DataSet out as text following the module's template
    /// (see PrintTemplate) in WinForms' print preview, and edits that template in a plain editor window.
    /// </summary>
    public static class ModulePrint
    {
        /// <summary>
        /// Shows the template's title, its header fields from the first row of data.Tables[0] and the
        /// rows of the last table under its detail columns in a print preview.
        /// </summary>
        public static void ShowPrintPreview(string module, string layout, DataSet data, string title)
        {
            // Load throws FileNotFoundException when the file is missing, before any window opens.
            PrintTemplate template = PrintTemplate.Load(PrintTemplate.FileName(module, layout));
            using (StatementDocument document = new StatementDocument(template, data))
            {
                document.DocumentName = template.Title;
                // PrintPreviewDialog renders through the installed printer; without one (Mono with no
                // printer queue) the pages are drawn on A4 bitmaps and shown in a plain window.
                using (Form dialog = new PrinterSettings().IsValid ? (Form)new PrintPreviewDialog { Document = document } : new PagesForm(document.RenderPages()))
                {
                    dialog.Text = title;
                    dialog.Size = new Size(880, 680);
                    dialog.StartPosition = FormStartPosition.CenterScreen;
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the module's template in a plain editor window; Save writes it back.
        /// </summary>
        public static void ShowDesign(string module, string layout, string title)
        {
            // The path need not exist yet; the editor then opens empty, and Save creates the file
            // and its folder.
            string path = PrintTemplate.FileName(module, layout);
            using (TemplateEditor editor = new TemplateEditor(path, title))
            {
                editor.ShowDialog();
            }
        }

        /// <summary>
        /// Null and DBNull print as empty, and a DateTime at midnight prints as the date only. A
        /// value whose invariant text parses as a number is formatted with the field's format, so
        /// 3.5 with f2 gives 3.50 in the current culture. With no format, or a value that is not a
        /// number, the plain conversion is used.
        /// </summary>
        private static string Text(object value, string format)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss");
            }
            decimal number;
            if (format.Length > 0 && decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(format);
            }
            return Convert.ToString(value);
        }

        /// <summary>
        /// Keeps the paging state across OnPrintPage calls: nextRow is the next detail row to draw,
        /// page is the page number, and widths holds the column widths measured on the first page.
        /// </summary>
        private class StatementDocument : PrintDocument
        {
            private readonly PrintTemplate template;
            private readonly DataRow header;
            private readonly DataTable detail;
            private readonly List<PrintTemplate.Field> columns = new List<PrintTemplate.Field>();
            private readonly Font titleFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            private readonly Font font = new Font(FontFamily.GenericSansSerif, 9f);
            private readonly Font boldFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
            private float[] widths;
            private int nextRow;
            private int page;

            public StatementDocument(PrintTemplate template, DataSet data)
            {
                this.template = template;
                // Header stays null when there is no table or the first table has no rows, and the
                // header fields are then skipped.
                if (data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
                {
                    header = data.Tables[0].Rows[0];
                }
                // Detail comes only with two or more tables, so a one-table DataSet prints no rows
                // even if the template lists [Detail] columns; columns keep the template's order
                // and drop names the table lacks.
                if (data.Tables.Count > 1)
                {
                    detail = data.Tables[data.Tables.Count - 1];
                    columns.AddRange(template.Detail.Where(f => detail.Columns.Contains(f.Column)));
                }
            }

            /// <summary>
            /// The pages drawn on A4 bitmaps (1/100 inch units, 1 inch margins).
            /// </summary>
            public List<Bitmap> RenderPages()
            {
                List<Bitmap> pages = new List<Bitmap>();
                // Called directly to reset the paging state, as a real print run would.
                OnBeginPrint(new PrintEventArgs());
                PrintPageEventArgs e;
                do
                {
                    // 827 by 1169 pixels at 100 dpi is an A4 page (8.27 by 11.69 inches); the
                    // 100-unit margins leave a 627 by 969 print area.
                    Bitmap bitmap = new Bitmap(827, 1169);
                    bitmap.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        e = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                        OnPrintPage(e);
                    }
                    pages.Add(bitmap);
                }
                while (e.HasMorePages);
                return pages;
            }

            protected override void OnBeginPrint(PrintEventArgs e)
            {
                // Resetting here lets the preview print the document again from the first row.
                base.OnBeginPrint(e);
                nextRow = 0;
                page = 0;
                widths = null;
            }

            protected override void OnPrintPage(PrintPageEventArgs e)
            {
                base.OnPrintPage(e);
                Graphics g = e.Graphics;
                Rectangle area = e.MarginBounds;
                float line = font.GetHeight(g) + 4;
                float y = area.Top;
                page++;
                // The title and header fields appear only on the first page; later pages start
                // with the caption row at the top margin.
                if (page == 1)
                {
                    SizeF size = g.MeasureString(template.Title, titleFont);
                    g.DrawString(template.Title, titleFont, Brushes.Black, area.Left + (area.Width - size.Width) / 2, y);
                    y += size.Height + line / 2;
                    int n = 0;
                    foreach (PrintTemplate.Field f in template.Header)
                    {
                        if (header == null || !header.Table.Columns.Contains(f.Column))
                        {
                            continue;
                        }
                        // Two header fields to a line.
                        g.DrawString(f.Caption + "：" + Text(header[f.Column], f.Format), font, Brushes.Black, area.Left + (n % 2) * area.Width / 2f, y);
                        // With three fields, n=0 goes left, n=1 goes right and the line advances,
                        // and n=2 goes left; after the loop n=3 is odd, so the half-filled line is
                        // closed below.
                        if (n % 2 == 1)
                        {
                            y += line;
                        }
                        n++;
                    }
                    y += (n % 2 == 1 ? line : 0) + line / 2;
                }
                if (columns.Count > 0)
                {
                    if (widths == null)
                    {
                        // Measured once against all detail rows, so every page uses the same
                        // column widths.
                        widths = MeasureColumns(g, area.Width);
                    }
                    y = DrawRow(g, area.Left, y, line, boldFont, columns.Select(c => c.Caption).ToList());
                    g.DrawLine(Pens.Black, area.Left, y - 2, area.Left + widths.Sum(), y - 2);
                    // A row is drawn only while two lines remain, which keeps the last line free
                    // for the page footer drawn at the bottom.
                    while (nextRow < detail.Rows.Count && y + 2 * line <= area.Bottom)
                    {
                        DataRow row = detail.Rows[nextRow++];
                        y = DrawRow(g, area.Left, y, line, font, columns.Select(c => Text(row[c.Column], c.Format)).ToList());
                    }
                }
                string footer = "第 " + page + " 页";
                g.DrawString(footer, font, Brushes.Black, area.Right - g.MeasureString(footer, font).Width, area.Bottom - line + 4);
                // A page with no columns prints only the title, header and footer, and ends the
                // document.
                e.HasMorePages = columns.Count > 0 && nextRow < detail.Rows.Count;
            }

            /// <summary>
            /// Each width is the widest of the caption and every formatted cell, plus 10. When the
            /// sum exceeds the print width, all widths shrink by the same factor, so 300 and 400 in
            /// 627 become about 268.7 and 358.3.
            /// </summary>
            private float[] MeasureColumns(Graphics g, float width)
            {
                float[] w = new float[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    w[i] = g.MeasureString(columns[i].Caption, boldFont).Width;
                    foreach (DataRow row in detail.Rows)
                    {
                        w[i] = Math.Max(w[i], g.MeasureString(Text(row[columns[i].Column], columns[i].Format), font).Width);
                    }
                    w[i] += 10;
                }
                float sum = w.Sum();
                if (sum > width)
                {
                    for (int i = 0; i < w.Length; i++)
                    {
                        w[i] = w[i] * width / sum;
                    }
                }
                return w;
            }

            private float DrawRow(Graphics g, float x, float y, float line, Font rowFont, List<string> texts)
            {
                for (int i = 0; i < texts.Count; i++)
                {
                    // Right-aligned when the column has a format or a numeric type, which also
                    // right-aligns its caption over the numbers; detail.Columns has the name
                    // because columns was filtered against it.
                    bool number = columns[i].Format.Length > 0 || IsNumeric(detail.Columns[columns[i].Column].DataType);
                    using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
                    {
                        sf.Alignment = number ? StringAlignment.Far : StringAlignment.Near;
                        sf.Trimming = StringTrimming.Character;
                        // No wrapping: text longer than the cell, less a 4-unit gap, is cut at a
                        // character.
                        g.DrawString(texts[i], rowFont, Brushes.Black, new RectangleF(x, y, widths[i] - 4, line), sf);
                    }
                    x += widths[i];
                }
                return y + line;
            }

            private static bool IsNumeric(Type type)
            {
                // Only these six types count; other numeric types such as byte are left-aligned
                // unless a format is given.
                return type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(int) || type == typeof(long) || type == typeof(short);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    titleFont.Dispose();
                    font.Dispose();
                    boldFont.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Preview without a printer: the page bitmaps one under the other.
        /// </summary>
        private class PagesForm : Form
        {
            /// <summary>
            /// Owned by the form: disposing the form disposes every bitmap, so they must not be
            /// used after the window closes.
            /// </summary>
            private readonly List<Bitmap> pages;

            public PagesForm(List<Bitmap> pages)
            {
                this.pages = pages;
                FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
                foreach (Bitmap page in pages)
                {
                    panel.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(20, 10, 20, 10) });
                }
                Controls.Add(panel);
                // Its DialogResult closes the modal window, and CancelButton makes Escape do the
                // same.
                Button close = new Button { Text = "关闭", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
                Controls.Add(close);
                CancelButton = close;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    pages.ForEach(p => p.Dispose());
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The plain editor of a template file (the stand-in for the report designer).
        /// </summary>
        private class TemplateEditor : Form
        {
            private readonly string path;
            private readonly TextBox txtTemplate = new TextBox();

            public TemplateEditor(string path, string title)
            {
                this.path = path;
                Text = title + " - " + Path.GetFileName(path);
                Size = new Size(640, 520);
                StartPosition = FormStartPosition.CenterScreen;
                ShowInTaskbar = false;

                txtTemplate.Multiline = true;
                txtTemplate.AcceptsReturn = true;
                txtTemplate.AcceptsTab = true;
                txtTemplate.WordWrap = false;
                txtTemplate.ScrollBars = ScrollBars.Both;
                txtTemplate.Dock = DockStyle.Fill;
                txtTemplate.Font = new Font(FontFamily.GenericMonospace, 10f);
                if (File.Exists(path))
                {
                    // A multiline TextBox breaks lines only at CRLF, so the endings are
                    // normalized. CRLF goes to LF first so existing pairs are not doubled:
                    // a\r\nb\nc becomes a\nb\nc, then a\r\nb\r\nc.
                    txtTemplate.Text = File.ReadAllText(path).Replace("\r\n", "\n").Replace("\n", "\r\n");
                }

                // Width is set from the client size so the right-anchored buttons can be placed
                // from its right edge.
                Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
                Button btnSave = NewButton("保存", bottom.Width - 180);
                Button btnClose = NewButton("关闭", bottom.Width - 92);
                btnSave.Click += delegate { Save(); };
                btnClose.Click += delegate { Close(); };
                bottom.Controls.Add(btnSave);
                bottom.Controls.Add(btnClose);
                Controls.Add(txtTemplate);
                Controls.Add(bottom);
                CancelButton = btnClose;
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                // Places the caret at the start, with nothing selected, when the window first
                // shows.
                txtTemplate.Select(0, 0);
            }

            private static Button NewButton(string text, int left)
            {
                return new Button { Text = text, Size = new Size(80, 26), Location = new Point(left, 7), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            }

            private void Save()
            {
                // Creates the Report folder when the path points into one that does not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Written as UTF-8 without a byte order mark, with the CRLF line endings the
                // editor shows.
                File.WriteAllText(path, txtTemplate.Text, new UTF8Encoding(false));
                txtTemplate.Modified = false;
            }
        }
    }
}
