/*
 * Generates the number of shuffled exam papers chosen in nCount for the subject that was current
 * when the form was built. The question tree is loaded once, and the same tree variable is passed
 * to ESwapEditor.RandomSwap before each paper, so it carries over between iterations. For each
 * paper, a SwapPaper row is inserted, every question node is written to SwapPaperQuestion inside
 * one transaction, and the subject's header, footer and template IDs are copied onto the paper
 * row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using SelvaRa.TreeHelper;
using ElteLor.Data;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using System.Data.SQLite;
using SelvaRa.Sample;
using System.Collections.ObjectModel;

namespace SelvaRa.Exam {
  public partial class GenSwap : FormBase {

    /// <summary>
    /// Read once from PublicVars.CurPaperInfo.ID as a field initializer, so a subject change after
    /// the form is constructed does not reach this form.
    /// </summary>
    private Guid subid = PublicVars.CurPaperInfo.ID;
    /// <summary>
    /// Holds the ID of the first paper generated, for the caller; it stays Guid.Empty if the run
    /// returns before generating anything.
    /// </summary>
    public Guid FirstPaper = Guid.Empty;

    public GenSwap() {
      InitializeComponent();
      this.MaximizeBox = false;
      this.MinimizeBox = false;
    }

    private void bnExit_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void GenSwap_Load(object sender, EventArgs e) {
    }
    protected override void RunCmdDefault() {
      // Above 10 papers the user must confirm, and any answer other than Yes returns before any
      // database work.
      if(nCount.Value > 10) {
        if(MsgBox.Show("Có chắn chắn cần trộn " + nCount.Value.ToString() + " đề?",
          ProductInfo.Value,
          MsgBoxButton.OKCancel, MsgBoxIcon.Question)
          != DialogResult.Yes)
          return;
      }
      Program.StartWait(this);
      int count = (int)nCount.Value;
      int CountOfCombo = 0;
      MirenoTree tree = new MirenoTree();
      // Loaded once with Guid.Empty; CountOfCombo is filled through ref and passed to every
      // RandomSwap call.
      ESwapEditor.LoadSwapPaper(tree, Guid.Empty, ref CountOfCombo);
      for(int i = 1; i <= count; i++) {
        Guid id = Guid.NewGuid();
        // The paper number is the text of RandCode.getmade(), left-padded with zeros to at least 3
        // characters; for example "7" becomes "007".
        string paper = StringFunctions.AsString(RandCode.getmade()).PadLeft(3, '0');
        if(i == 1) FirstPaper = id;
        // Parameters bind by argument position, so @0 is subid, @1 is the new paper id and @2 is
        // the paper number.
        DbConnect.ExecSql("Insert Into SwapPaper(PaperID,SubjectID,PaperNbr)" +
          "Values(@1,@0,@2)", subid, id, paper);

        ESwapEditor.RandomSwap(ref tree, CountOfCombo);

        SQLiteConnection conn = DbConnect.Connection;
        if(conn.State != ConnectionState.Open)
          conn.Open();
        // One transaction per paper wraps all the question inserts made through the shared cmd, so
        // they are committed together.
        using(SQLiteTransaction tran = conn.BeginTransaction()) {
          using(SQLiteCommand cmd = conn.CreateCommand()) {
            SaveQuestion(tree.DataNodes, id, cmd);
          }
          tran.Commit();
        }
        // Joins the new paper back to its subject; when no row matches, the header, footer and
        // template IDs are left unset.
        DataTable tb = DbConnect.Select("select s.headerid,s.footerid,s.templateid from subject s, swappaper p where s.subjectid=p.subjectid and paperid=@0", id);
        if(tb.Rows.Count > 0) {
          DataRow r = tb.Rows[0];
          DbConnect.ExecSql("Update SwapPaper Set HeaderID=@1,FooterID=@2,TemplateID=@3 Where SwapPaper.PaperID=@0",
            id, r[0], r[1], r[2]);
        }
      }
      Program.StopWait();
      this.DialogResult = DialogResult.Yes;
      this.Close();
    }
    /// <summary>
    /// Walks the node tree depth-first and writes one row for each QuestionNode. Children are
    /// visited whether or not their parent is a question node.
    /// </summary>
    private void SaveQuestion(Collection<Node> nodes, Guid PaperID, SQLiteCommand cmd) {
      foreach(Node node in nodes) {
        if(node is QuestionNode) {
          QuestionNode qn = node as QuestionNode;
          int[] Answers = new int[5];
          if(qn.QuestionType != QuestionType.qtCombo) {
            // Each answer's first character is turned into a 1-based position by subtracting 64,
            // so 'A' (65) gives 1 and 'C' gives 3. All five answer strings must be non-empty.
            Answers = new int[] { qn.A1[0] - 64, qn.A2[0] - 64, qn.A3[0] - 64, qn.A4[0] - 64, qn.A5[0] - 64 };
          } else
            Answers = new int[] { 1, 2, 3, 4, 5 };

          DbConnect.BatchSave(cmd, "INSERT INTO SwapPaperQuestion(PaperID,QuestionID,OrderNo,Answer1,Answer2,Answer3,Answer4,Answer5) " +
            "VALUES(@0,@1,@2,@3,@4,@5,@6,@7)", PaperID
                          , qn.Guid
                          , qn.IntOrder
                          , Answers[0]
                          , Answers[1]
                          , Answers[2]
                          , Answers[3]
                          , Answers[4]
                          );
        }
        if(node.Nodes.Count > 0) SaveQuestion(node.Nodes, PaperID, cmd);
      }
    }

    private void bnOK_Click(object sender, EventArgs e) {
      this.RunCmdDefault();
    }
  }
}
