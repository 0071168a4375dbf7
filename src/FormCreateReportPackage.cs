/*
 * Builds a zip archive of report files when the form loads, then closes the form. The list of
 * files to pack comes from an XML configuration in the application folder, plus optional
 * enhancement files listed in a second XML configuration. The static SaveMyDorvitecReportXml
 * writes that first configuration from a directory listing. It uses the same path and the same
 * table and column names that the load handler reads back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using DevExpress.XtraEditors;

using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace Dorvitec.FgsForms
{
    /// <summary>
    /// The form has no controls of its own; all of its work happens in the Load handler, which ends
    /// by closing and disposing the form.
    /// </summary>
    public class FormCreateReportPackage : XtraForm
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormCreateReportPackage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole packaging workflow inside the load event, so the form is gone again by
        /// the time loading completes.
        /// </summary>
        private void FormCreateReportPackage_Load(object sender, System.EventArgs e)
        {
            Thread.Sleep( 100 );
            // The form is hidden before the question box appears, so only the message boxes and
            // the save dialog are seen; the short sleeps around it only add pauses.
            Hide();
            Thread.Sleep( 100 );
            // Answering No skips packaging and goes straight to the closing steps at the end of
            // the method.
            if ( XtraMessageBox.Show( "是否创建报表程序压缩包？", "提示", MessageBoxButtons.YesNo ,MessageBoxIcon.Question ) == DialogResult.Yes )
            {
                // Declared outside the try block so the catch block can reach and close an archive
                // that was only partly written.
                ZipOutputStream ZipReportPackageStream = null;
                try //可能因文件被占用不能创建
                {
                    SaveFileDialog FormSaveFile = new SaveFileDialog();

                    FormSaveFile.FileName = "MyDorvitecReport.zip";
                    FormSaveFile.DefaultExt = "zip";
                    FormSaveFile.Filter = "压缩包文件（*.zip）|*.zip";
                    // Cancelling the dialog creates nothing and falls through to closing the form.
                    if ( FormSaveFile.ShowDialog() == DialogResult.OK ) 
                    {
                        string strPackageFile = FormSaveFile.FileName;
                        // This is the same path that SaveMyDorvitecReportXml writes to.
                        string strConfigFiles = Application.StartupPath + "\\ConfigFiles\\MyDorvitecReport.xml";
                        DataSet Ds_ReportFile = new DataSet();
                        if ( !File.Exists( strConfigFiles ) )
                        {
                            XtraMessageBox.Show( "配置文件不存在，请检查！", "提示", MessageBoxButtons.OK ,MessageBoxIcon.Information );
                        }
                        else
                        {
                            // ReadSchema uses the schema stored inside the file, so the
                            // MyDorvitecReport table and its FileName column are rebuilt as saved.
                            Ds_ReportFile.ReadXml( strConfigFiles, XmlReadMode.ReadSchema );
                            // With zero rows, no archive file is created and no success message is
                            // shown.
                            if ( Ds_ReportFile.Tables["MyDorvitecReport"].Rows.Count > 0 )
                            {
                                // One Crc32 serves every entry; the Reset before each Update keeps
                                // each checksum limited to one file's bytes.
                                Crc32 Crc = new Crc32();
                                // File.Create overwrites any existing file at the chosen path.
                                ZipReportPackageStream = new ZipOutputStream( File.Create( FormSaveFile.FileName ) );
                                // Deflate levels run from 0 (store) to 9 (best), so 5 is a middle
                                // setting.
                                ZipReportPackageStream.SetLevel( 5 );
                                foreach ( DataRow Dr_ReportFile in Ds_ReportFile.Tables["MyDorvitecReport"].Rows )
                                {
                                    // FileName is resolved against the startup folder; rows whose
                                    // file is not on disk are skipped without a message.
                                    string strReportFile = Application.StartupPath + "\\" + Convert.ToString( Dr_ReportFile["FileName"] );
                                    if ( File.Exists( strReportFile ) )
                                    {
                                        FileStream CompressionFile = File.OpenRead( strReportFile );
                                        // The whole file is loaded into one buffer the size of the
                                        // file before it is compressed.
                                        byte[] bytesCompressionData = new byte[CompressionFile.Length];
                                        CompressionFile.Read( bytesCompressionData, 0, bytesCompressionData.Length );

                                        // The entry name is the configured FileName as written, so
                                        // the archive keeps any relative path it contains.
                                        ZipEntry CompressionEntry = new ZipEntry( Convert.ToString( Dr_ReportFile["FileName"] ) );
                                        CompressionEntry.DateTime = DateTime.Now;
                                        // Size and Crc are set before PutNextEntry so the entry
                                        // header carries them.
                                        CompressionEntry.Size = CompressionFile.Length;

                                        CompressionFile.Close();
                                        Crc.Reset();
                                        Crc.Update(bytesCompressionData);
                                        CompressionEntry.Crc = Crc.Value;
                                        ZipReportPackageStream.PutNextEntry( CompressionEntry );

                                        // Each entry is written as PutNextEntry followed by one
                                        // Write of its full contents, in that order.
                                        ZipReportPackageStream.Write( bytesCompressionData, 0, bytesCompressionData.Length );                                        
                                    }
                                }

                                //增强功能插件
                                strConfigFiles = Application.StartupPath + "\\ConfigFiles\\MyDorvitecReportPlugin.xml";
                                // A fresh DataSet keeps the plugin table apart from the report
                                // table already read.
                                Ds_ReportFile = new DataSet();
                                // The plugin configuration is optional; without it the archive
                                // holds only the report files.
                                if ( File.Exists( strConfigFiles ) )
                                {
                                    Ds_ReportFile.ReadXml( strConfigFiles, XmlReadMode.ReadSchema );
                                    if ( Ds_ReportFile.Tables["MyDorvitecReportPlugin"].Rows.Count > 0 )
                                    {
                                        foreach ( DataRow Dr_ReportFile in Ds_ReportFile.Tables["MyDorvitecReportPlugin"].Rows )
                                        {
                                            string strReportFile = Application.StartupPath + "\\Enhancement\\" + Convert.ToString( Dr_ReportFile["FileName"] );
                                            if ( File.Exists( strReportFile ) )
                                            {
                                                FileStream CompressionFile = File.OpenRead( strReportFile );
                                                byte[] bytesCompressionData = new byte[CompressionFile.Length];
                                                CompressionFile.Read( bytesCompressionData, 0, bytesCompressionData.Length );

                                                // The Enhancement prefix places these files in a
                                                // folder inside the archive, matching where they
                                                // were read from on disk.
                                                ZipEntry CompressionEntry = new ZipEntry( "Enhancement\\" + Convert.ToString( Dr_ReportFile["FileName"] ) );
                                                CompressionEntry.DateTime = DateTime.Now;
                                                CompressionEntry.Size = CompressionFile.Length;

                                                CompressionFile.Close();
                                                Crc.Reset();
                                                Crc.Update(bytesCompressionData);
                                                CompressionEntry.Crc = Crc.Value;
                                                ZipReportPackageStream.PutNextEntry( CompressionEntry );

                                                ZipReportPackageStream.Write( bytesCompressionData, 0, bytesCompressionData.Length );
                                            }
                                        }
                                    }
                                }

                                // Finish writes the archive's central directory; Close then closes
                                // the underlying file.
                                ZipReportPackageStream.Finish();
                                ZipReportPackageStream.Close();
                                GC.Collect();
                                XtraMessageBox.Show( "报表程序压缩包创建成功！", "提示", MessageBoxButtons.OK ,MessageBoxIcon.Information );
                            }
                        }                        
                    }                    
                }
                catch ( Exception ex )
                {
                    // A file that cannot be read stops the package; the archive is closed so its
                    // file is not left open, also when closing fails in turn.
                    if ( ZipReportPackageStream != null )
                    {
                        try
                        {
                            ZipReportPackageStream.Close();
                        }
                        catch
                        {
                        }
                    }
                    // Only the exception's message is shown, and the method then continues to the
                    // closing steps.
                    XtraMessageBox.Show( ex.Message, "提示", MessageBoxButtons.OK ,MessageBoxIcon.Information );
                }
            }

            // Pending window messages are processed before the form closes.
            Application.DoEvents();
            Thread.Sleep( 100 );
            try
            {
                // Errors from Close or Dispose are ignored so the handler always returns.
                this.Close();
                this.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the report list with the files found at the top level of strReportDirectory.
        /// For example, a directory holding a.repx and b.repx gives two rows, "a.repx" and
        /// "b.repx". Only names are stored, and the packaging step later looks them up under the
        /// startup folder, not under strReportDirectory.
        /// </summary>
        public static void SaveMyDorvitecReportXml( string strReportDirectory )
		{

            string strConfigFiles = Application.StartupPath + "\\ConfigFiles\\MyDorvitecReport.xml";
            DataSet Ds_ReportFile = new DataSet();
            if ( File.Exists( strConfigFiles ) )
            {
                // Only the table structure is loaded here; the rows are rebuilt below.
                Ds_ReportFile.ReadXmlSchema( strConfigFiles );
            }
            else
            {
                // With no configuration file, a table matching the one the packaging step reads is
                // built: MyDorvitecReport with a single FileName column.
                DataTable Dt_ReportFile = new DataTable( "MyDorvitecReport" );
                Dt_ReportFile.Columns.Add( "FileName", typeof( string ) );
                Ds_ReportFile.Tables.Add( Dt_ReportFile );
            }

            // Clearing drops every existing row, so the saved list matches the directory exactly.
            Ds_ReportFile.Clear();
            DirectoryInfo Di_ReportFile = new DirectoryInfo( strReportDirectory );
            foreach ( FileInfo Fi_ReportFile in Di_ReportFile.GetFiles() )
            {
                // The row is added while still empty and then filled, which works because FileName
                // accepts null until it is set.
                DataRow Dr_ReportFile = Ds_ReportFile.Tables["MyDorvitecReport"].NewRow();
                Ds_ReportFile.Tables["MyDorvitecReport"].Rows.Add( Dr_ReportFile );
                Dr_ReportFile["FileName"] = Fi_ReportFile.Name;
            }

            // The Report folder under the startup path is created if missing, independently of the
            // directory listed above.
            string strDirectory = Application.StartupPath + "\\Report";
            if ( !Directory.Exists( strDirectory ) )
                Directory.CreateDirectory( strDirectory );

            // Both branches write the data with its schema, so the load handler's ReadSchema finds
            // the table again; when the file is missing, an empty file is created first and then
            // overwritten.
            if ( !File.Exists( strConfigFiles ) ) //没有找到配置文件，创建一个
            {
                StreamWriter Sw_ReportFile = File.CreateText( strConfigFiles );
                Sw_ReportFile.Close();
                Ds_ReportFile.WriteXml( strConfigFiles, XmlWriteMode.WriteSchema );
            }
            else
            {
                Ds_ReportFile.WriteXml( strConfigFiles, XmlWriteMode.WriteSchema );
            }
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormCreateReportPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 106);
            this.Name = "FormCreateReportPackage";
            this.Text = "FormCreateReportPackage";
            this.Load += new System.EventHandler(this.FormCreateReportPackage_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
