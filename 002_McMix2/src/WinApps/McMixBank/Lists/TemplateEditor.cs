/*
 * An editor form for one PrintTemplate row. On load it fills a table with every PrintTemplate row
 * through the designer-built SQLite adapter. It then either keeps the requested TemplateID or adds
 * a new row with a fresh Guid and zero spacing and indents, and filters the binding source down to
 * that single row. Saving checks the description and file, copies a chosen .doc file's bytes into
 * Content, and writes the changes back through the adapter. Viewing writes the stored Content to a
 * temp file and opens it in Word for reading only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElteLor.Utilities;
using ElteLor.Data;
using ElteLor.Windows.Forms;
using System.IO;
using Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using SelvaRa.Common;
//
namespace SelvaRa.Lists
{
	public partial class TemplateEditor : FormBase
	{
		/// <summary>
		/// Set by the caller before the form loads: Guid.Empty means create a new template, and any
		/// other value selects the existing row to edit.
		/// </summary>
		public Guid TemplateID = Guid.Empty;
        /// <summary>
        /// True when an existing template was requested; it enables the view button and lets a save
        /// go through without choosing a new file.
        /// </summary>
        private bool edited;
        private DataTable tbTemplate = new DataTable();
        private string oldNbr = "";

        public TemplateEditor()
		{
			InitializeComponent();
		}

		private void TempEditor_Load(object sender, EventArgs e)
		{
            // The designer commands carry no connection, so they are assigned here; Fill below
            // needs the select command's connection to be set first.
            sqlSelectCommand1.Connection = DbConnect.CnMain;
            sqlInsertCommand1.Connection = DbConnect.CnMain;
            sqlUpdateCommand1.Connection = DbConnect.CnMain;
            SQLiteDataAdapter.Fill(tbTemplate);
			// Computed before TemplateID is replaced with a new Guid, so it reflects what the
			// caller asked for.
			edited = TemplateID != Guid.Empty;
			// Replaces the designer's binding source; the filter set below narrows it to the one
			// row, so Current is always the template being edited.
			bindData = new BindingSource(tbTemplate, tbTemplate.TableName);
            bnView.Enabled = edited;

			//
			// Add a new record for the new template with zero spacing and indents
			//
			if (TemplateID == Guid.Empty)
			{
				TemplateID = Guid.NewGuid();
				DataRow row = tbTemplate.NewRow();
				row[tbTemplate.Columns["TemplateID"]] = TemplateID;
                row[tbTemplate.Columns["ParQSpaceBefore"]] = 0;
                row[tbTemplate.Columns["ParMQSpaceBefore"]] = 0;
                row[tbTemplate.Columns["ParQLeftIndent"]] = 0;
                row[tbTemplate.Columns["ParMQLeftIndent"]] = 0;
                //
				tbTemplate.Rows.Add(row);
			}
			//
			bindData.Filter = "TemplateID=Convert('" + TemplateID.ToString() + "','System.Guid')";

			//
			// Bind the template description to the control
			//
			txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
			oldNbr = txtDescr.Text;

            // Default Template should not be changed
            if (TemplateID == PublicVars.DefaultTemplate) txtDescr.Enabled = false;
        }

        protected override void RunCmdDefault()
		{
            // Assure that Template Descr is not null
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên file mẫu không được để trống!");
                txtDescr.Focus();
                return;
            }
			// Check if a file has been chosen, load it into the template
            if (txtFile.Text.Trim() != "")
            {
                // Only files whose lower-cased extension is exactly ".doc" pass this check, so a
                // ".docx" picked through the browse filter lands in the else branch.
                if (File.Exists(txtFile.Text.Trim()) && StringFunctions.LowerCase(new FileInfo(txtFile.Text.Trim()).Extension) == ".doc")
                {
                    try
                    {
                        // If reading fails, for example because the file is locked, a message is
                        // shown and the method returns before anything is saved.
                        Byte[] templateContent = File.ReadAllBytes(txtFile.Text.Trim());
                        DataRowView l = (DataRowView)bindData.Current;
                        l["Content"] = templateContent;
                    }
                    catch
                    {
                        MsgBox.Show("Không mở được file. Đóng file lại trước.", FormBase.ProductInfo.Value);
                        return;
                    }
                }
                else
                {
                    MsgBox.Show("File template phải là file word!");
                    txtFile.Focus();
                    return;
                }

            }
            else
            {
                // A new template must come with a file, while an existing one can be saved with
                // only a description change and keeps its stored Content.
                if (!edited)
                {
                    MsgBox.Show("Chưa chọn file template");
                    txtFile.Focus();
                    return;
                }
            }
			// Save the template
            bindData.EndEdit();
            // Issues an insert for a newly added row or an update for a changed one; the update
            // matches on the original TemplateID value.
            SQLiteDataAdapter.Update(tbTemplate);
			// Done
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
            RunCmdDefault();
		}

		private void bnExit_Click(object sender, EventArgs e)
		{
            Close();
		}

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "MS Word(*.doc, *.docx)|*.doc*";
            // The dialog starts in the Templates subfolder under PublicVars.CurDir.
            of.InitialDirectory = Path.Combine(PublicVars.CurDir, "Templates");
            of.Title = "Nạp Trang Mẫu";
            DialogResult res = of.ShowDialog();
            if (res == DialogResult.OK) txtFile.Text = of.FileName;
        }

        private void bnView_Click(object sender, EventArgs e)
        {
            ElteLor.Windows.Forms.MsgBox.Show("Chức năng này chỉ được xem, không thể lưu lại được.\n"
                +"Nếu cần sửa đổi, lưu thành file khác rồi load file đó trong định nghĩa template.");
            DataRowView l = (DataRowView)this.bindData.Current;
            if (l != null)
            {
                object fileName="";
                try
                {
                    // When Content is DBNull, Field returns null and the Length access below
                    // throws, which the catch reports with a message.
                    Byte[] templateContent = (Byte[])l.Row.Field<Byte[]>("Content");
                    // Overwrites Temp\tmp.doc on every call; if Word still holds that file open,
                    // creating it fails and the catch shows the message.
                    using (FileStream fso = new FileStream(Path.Combine(PublicVars.CurDir, "Temp", "tmp.doc"), FileMode.Create))
                    {
                        fso.Write(templateContent, 0, templateContent.Length);
                        fileName = fso.Name;
                    }
                }
                catch
                {
                    MsgBox.Show("Không mở được file. Đóng file lại trước.", FormBase.ProductInfo.Value);
                    return;
                }
                // Word is made visible and left running for the user; nothing is read back into
                // the row afterwards.
                Word.ApplicationClass wordApp = new Word.ApplicationClass();
                wordApp.Visible = true;
                object oFormat = Word.WdSaveFormat.wdFormatDocument;
                object oMissing = System.Type.Missing;
                try
                {
                    // Open is tried first, and if it throws, OpenOld is called with the same file
                    // name and format.
                    Word.Document docx = wordApp.Documents.Open(ref fileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oFormat, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                catch
                {
                    Word.Document docx = wordApp.Documents.OpenOld(ref fileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oFormat);
                }
            }
        }
    }
}
