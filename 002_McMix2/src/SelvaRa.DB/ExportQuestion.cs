/*
 * A dialog that collects question IDs from the tree nodes in Nodes and writes those questions,
 * with their child rows, to a file through ImExData. On Load the tree is walked once to fill ids,
 * which is then de-duplicated and counted. The export button queries the matching rows and hands
 * them to ImExData along with the source database's file name and the program version. Connection
 * can be set by the caller before showing; otherwise the main database is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.TreeHelper;

namespace SelvaRa.DB
{
    /// <summary>Xuất các câu hỏi đang chọn (câu, nhóm, môn, đơn vị kiến thức) ra file để nhập vào đề/ngân hàng khác</summary>
    public class ExportQuestion : FormBase
    {
        public SQLiteConnection Connection;
        public List<TreeNodeAdv> Nodes;
        private MirenoTextBox txtFile;
        private MirenoLabel lblCount;
        private List<Guid> ids = new List<Guid>();

        public ExportQuestion()
        {
            txtFile = new MirenoTextBox { Name = "txtFile", Font = new Font("Tahoma", 9F), ForeColor = Color.Navy, Location = new Point(90, 80), Size = new Size(330, 22) };
            lblCount = new MirenoLabel { AutoSize = true, ForeColor = Color.Navy, Location = new Point(20, 45) };
            var bnBrowse = new Button { Text = "...", Location = new Point(425, 79), Size = new Size(30, 24) };
            bnBrowse.Click += (s, e) =>
            {
                var f = new SaveFileDialog { Title = "Lưu file câu hỏi", Filter = "File câu hỏi (*.mcq)|*.mcq", FileName = txtFile.Text };
                if (f.ShowDialog(this) == DialogResult.OK) txtFile.Text = f.FileName;
            };
            Controls.AddRange(new Control[] { txtFile, lblCount, bnBrowse, new MirenoLabel { Text = "File xuất", AutoSize = true, ForeColor = Color.Navy, Location = new Point(20, 84) } });
            ClientSize = new Size(470, 170);
            SetTitle("Export Câu Hỏi");
            LineLabel.Location = new Point(-1, 120);
            bnOK1.Text = "Xuất";
            bnOK1.Location = new Point(300, 130);
            bnExit1.Location = new Point(380, 130);
            bnOK1.Click += bnOK_Click;
            bnExit1.Click += bnExitClick;
            Load += ExportQuestion_Load;
        }

        private void ExportQuestion_Load(object sender, EventArgs e)
        {
            // This must run before AddIds, which queries Connection.
            Connection = Connection ?? DbConnect.CnMain;
            foreach (var n in Nodes) AddIds(n.Tag as Node);
            // Distinct removes a question reached both through its own node and through a subject
            // or class node above it.
            ids = ids.Distinct().ToList();
            lblCount.Text = "Số câu hỏi được chọn: " + ids.Count;
        }

        private void AddIds(Node n)
        {
            // A question node adds its own Guid. A subject or class node adds all its questions
            // with ChildYN 0 or NULL from the database, without descending into its tree children.
            // Any other node recurses into its children, and a null Tag is ignored.
            if (n is QuestionNode) ids.Add(n.Guid);
            else if (n is SubjectNode || n is ClassNode)
                ids.AddRange(DbConnect.Select("Select QuestionID From Question Where ifnull(ChildYN,0)=0 And " + (n is ClassNode ? "ClassID" : "SubjectID") + "=@0",
                    Connection, n.Guid).AsEnumerable().Select(r => r.Field<Guid>(0)));
            else if (n != null) foreach (var c in n.Nodes) AddIds(c);
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            if (ids.Count == 0 || txtFile.Text.Trim() == "")
            {
                MsgBox.Show(ids.Count == 0 ? "Chưa chọn câu hỏi!" : "Chưa chọn file xuất!");
                return;
            }
            // For 3 ids, cond is "@0,@1,@2". It is used twice in the query, so rows whose parentid
            // is a selected question are exported too, all bound from the same parameters.
            string cond = string.Join(",", Enumerable.Range(0, ids.Count).Select(r => "@" + r).ToArray());
            var tb = DbConnect.Select("select * from question where questionid in(" + cond + ") or parentid in(" + cond + ")", Connection, ids.Cast<object>().ToArray());
            // Each row becomes a dictionary of only its non-NULL columns.
            var docs = tb.AsEnumerable().Select(r => new QuestionData
            {
                Columns = tb.Columns.Cast<DataColumn>().Where(c => r[c] != DBNull.Value).ToDictionary(c => c.ColumnName, c => r[c])
            }).ToList();
            using (var ie = new ImExData())
            {
                ie.WriteEntity(docs);
                ie.SaveExport(Path.GetFileName(Connection.FileName), PublicVars.ProductVersion, txtFile.Text);
            }
            // The count shown is ids.Count, which does not include the child rows also written.
            MsgBox.Show("Đã xuất " + ids.Count + " câu hỏi ra file " + txtFile.Text);
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}
