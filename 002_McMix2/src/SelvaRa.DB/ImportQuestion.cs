using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.DB
{
    /// <summary>Nhập câu hỏi từ file đã export vào đề thi chuẩn (IsSample) hoặc môn/đơn vị kiến thức của ngân hàng</summary>
    public class ImportQuestion : FormBase
    {
        /// <summary>
        /// True targets DbConnect.Connection and clears OSubjectID; false targets DbConnect.CnMain.
        /// </summary>
        public bool IsSample;
        public Guid SubjectID, ClassID;
        public string SampleGroup;
        /// <summary>
        /// Number of top-level questions inserted by the last import; child questions are not
        /// counted.
        /// </summary>
        public int ImportCount;
        public MirenoTextBox txtSubName;
        private MirenoTextBox txtFile;

        public ImportQuestion()
        {
            txtSubName = new MirenoTextBox { Name = "txtSubName", ReadOnly = true, Font = new Font("Tahoma", 9F), ForeColor = Color.Navy, Location = new Point(90, 45), Size = new Size(330, 22) };
            txtFile = new MirenoTextBox { Name = "txtFile", Font = new Font("Tahoma", 9F), ForeColor = Color.Navy, Location = new Point(90, 80), Size = new Size(330, 22) };
            var bnBrowse = new Button { Text = "...", Location = new Point(425, 79), Size = new Size(30, 24) };
            bnBrowse.Click += (s, e) =>
            {
                var f = new OpenFileDialog { Title = "Mở file câu hỏi", Filter = "File câu hỏi (*.mcq)|*.mcq" };
                if (f.ShowDialog(this) == DialogResult.OK) txtFile.Text = f.FileName;
            };
            Controls.AddRange(new Control[] { txtSubName, txtFile, bnBrowse,
                new MirenoLabel { Text = "Nhập vào", AutoSize = true, ForeColor = Color.Navy, Location = new Point(20, 49) },
                new MirenoLabel { Text = "File nhập", AutoSize = true, ForeColor = Color.Navy, Location = new Point(20, 84) } });
            ClientSize = new Size(470, 170);
            SetTitle("Import Câu Hỏi");
            LineLabel.Location = new Point(-1, 120);
            bnOK1.Text = "Nhập";
            bnOK1.Location = new Point(300, 130);
            bnExit1.Location = new Point(380, 130);
            bnOK1.Click += bnOK_Click;
            bnExit1.Click += bnExitClick;
        }

        /// <summary>
        /// The form closes with DialogResult.Yes only after a successful import; a missing file or
        /// any exception keeps it open.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MsgBox.Show("Chưa chọn file câu hỏi!");
                return;
            }
            try { ImportCount = Import(txtFile.Text); }
            catch (Exception err)
            {
                MsgBox.Show("File câu hỏi không đúng định dạng!\n" + err.Message);
                return;
            }
            MsgBox.Show("Đã nhập " + ImportCount + " câu hỏi");
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// An .mcq file is a zip whose first entry is a database file. That entry is extracted to a
        /// temp file, and the temp file is closed and deleted even when the import fails.
        /// </summary>
        private int Import(string file)
        {
            var cn = IsSample ? DbConnect.Connection : DbConnect.CnMain;
            string db = Path.GetTempFileName();
            using (var zip = ZipFile.OpenRead(file)) zip.Entries[0].ExtractToFile(db, true);
            var ie = new ImExData(db);
            try
            {
                if (ie.LoadDesc() == null) throw new InvalidDataException();
                // Rows without ParentID come first, and children follow by ChildOrderNo (0 when
                // missing or unparsable). This way each parent is already in tb when its children
                // look it up.
                var docs = ie.LoadEntity<QuestionData>().Select(d => d.Columns).OrderBy(d => d.ContainsKey("ParentID")).ThenBy(d => d.ContainsKey("ChildOrderNo") ? d["ChildOrderNo"].ParseInt(0) : 0).ToList();
                // Every exported QuestionID gets a new Guid, so importing the same file twice adds
                // new questions. Duplicate IDs in the file make ToDictionary throw.
                var ids = docs.ToDictionary(d => (Guid)d["QuestionID"], d => Guid.NewGuid());
                // An empty table, used only for the Question schema.
                var tb = DbConnect.Select("Select * From Question Where 1=0", cn);
                int nbr = StringFunctions.ParseInt(PubFuncs.QGetNextNbr(SubjectID, cn), 1);
                // The highest TestOrderNo in the subject; new top-level questions continue after
                // it.
                int order = StringFunctions.ParseInt(DbConnect.Select("Select max(ifnull(TestOrderNo,0)) From Question Where SubjectID=@0", cn, SubjectID).Rows[0][0], 0);
                foreach (var d in docs)
                {
                    DataRow r = tb.NewRow();
                    foreach (DataColumn c in tb.Columns)
                        if (d.ContainsKey(c.ColumnName)) r[c] = d[c.ColumnName];
                    r["QuestionID"] = ids[(Guid)d["QuestionID"]];
                    r["SubjectID"] = SubjectID;
                    r["OSubjectID"] = IsSample ? Guid.Empty : SubjectID;
                    r["GroupNo"] = StringFunctions.ParseInt(SampleGroup, 0);
                    r["Used"] = 0;
                    if (ClassID != Guid.Empty) r["ClassID"] = ClassID;
                    // A ParentID that is not among the imported IDs turns the row into a top-level
                    // question.
                    DataRow p = !d.ContainsKey("ParentID") || !ids.ContainsKey((Guid)d["ParentID"]) ? null
                        : tb.AsEnumerable().First(x => x["QuestionID"].Equals(ids[(Guid)d["ParentID"]]));
                    if (p == null)
                    {
                        r["ParentID"] = DBNull.Value;
                        r["ChildYN"] = false;
                        // Example: nbr 42 gives "000042". With a maximum of 300, the next
                        // TestOrderNo values are 400 and 500, leaving a gap of 100 for children.
                        r["QuestionNbr"] = (nbr++).AsString().PadLeft(6, '0');
                        r["TestOrderNo"] = order += 100;
                    }
                    else
                    {
                        r["ParentID"] = p["QuestionID"];
                        // A child takes its parent's number plus "_" and ChildOrderNo, such as
                        // "000042_2", and orders at the parent's value plus ChildOrderNo, such as
                        // 402.
                        r["QuestionNbr"] = p["QuestionNbr"] + "_" + r["ChildOrderNo"];
                        r["TestOrderNo"] = StringFunctions.ParseInt(p["TestOrderNo"], 0) + StringFunctions.ParseInt(r["ChildOrderNo"], 0);
                    }
                    tb.Rows.Add(r);
                }
                var cols = tb.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                // Parameters @0..@n-1 follow the order of cols, and every Question column is
                // inserted.
                DbConnect.BatchSave(cn, "insert into question(" + string.Join(",", cols) + ") values(" + string.Join(",", Enumerable.Range(0, cols.Length).Select(i => "@" + i).ToArray()) + ")",
                    tb.AsEnumerable().ToArray(), cols);
                return tb.AsEnumerable().Count(x => x["ParentID"] == DBNull.Value);
            }
            finally
            {
                ie.CloseDB();
                File.Delete(db);
            }
        }
    }
}
