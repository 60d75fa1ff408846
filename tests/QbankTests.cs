using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.QBank;
using Xunit;

public class QbankTests
{
    static Guid Sub = Guid.NewGuid();
    static Guid[] Cls;

    // a fresh data folder: exam KT1, bank subject TOAN with knowledge units 00, 01, 02 chosen in the catalogue
    static void NewBank()
    {
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-qbank-" + Guid.NewGuid().ToString("N"));
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
        PublicVars.CurExam = "KT1";
        DbConnect.ResetConnecttion();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'TOAN','Toán')", DbConnect.CnMain, Sub);
        Cls = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
        for (int i = 0; i < 3; i++)
            DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,@2,@3)", DbConnect.CnMain, Sub, Cls[i], "0" + i, "ĐV " + i);
        PublicVars.CurPaperInfo = new SelvaRa.SubPaper { Nbr = "", SubID = Sub, SubDescr = "Toán" };
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == name
            && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select((a, i) => a?.GetType() ?? m.GetParameters()[i].ParameterType))).Invoke(o, args);
    }

    static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    // runs act, answering each message box with `answer`; gives the texts shown
    static List<string> Msgs(Action act, DialogResult answer = DialogResult.OK)
    {
        var seen = new List<string>();
        var t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                seen.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) as string);
                f.DialogResult = answer;
            }
        };
        t.Start();
        try { act(); } finally { t.Stop(); }
        return seen;
    }

    [Fact]
    public void MatrixAddRefusesDuplicateCodeCapsTheSizeInTrialAndSavesCountsPerUnit()
    {
        NewBank();
        var ed = new MatrixEditor();
        ed.Show();
        Get<TextBox>(ed, "txtNbr").Text = "MT1";
        Get<TextBox>(ed, "txtDescr").Text = "Kiểm tra";
        Assert.Equal(PublicVars.MaxDemoQuestion, Get<NumericUpDown>(ed, "nNoOfQuestions").Maximum);
        Get<NumericUpDown>(ed, "nNoOfQuestions").Value = 20;
        Assert.Empty(Msgs(() => Call(ed, "RunCmdDefault")));
        var dup = new MatrixEditor();
        dup.Show();
        Get<TextBox>(dup, "txtNbr").Text = "MT1";
        Assert.Equal(new[] { "Mã ma trận đã có rồi!" }, Msgs(() => Call(dup, "RunCmdDefault")));
        dup.Close();
        DataRow m = DbConnect.Select("Select * From Matrix", DbConnect.CnMain).Rows.Cast<DataRow>().Single();
        Assert.Equal("MT1|20", m["MatrixNbr"] + "|" + m["NoOfQuestions"]);

        var det = new MatrixDetail { MatrixID = (Guid)m["MatrixID"] };
        var grd = Get<DataGridView>(det, "grdMain");
        det.Show();
        DataTable grid = (DataTable)grd.DataSource;
        Assert.Equal(new[] { 7, 7, 6 }, grid.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["c"])));
        grid.Rows[0]["c"] = 2; grid.Rows[1]["c"] = 10; grid.Rows[2]["c"] = 8;
        grd.Rows[1].Cells[3].Tag = true;
        Call(det, "RunCmdDefault");
        det.Close();
        Assert.Equal("00:2:0 01:10:1 02:8:0", string.Join(" ", DbConnect.Select("Select ClassNbr||':'||Num||':'||GroupYN From MatrixDetail d Join QClass c On c.ClassID=d.ClassID Order By ClassNbr",
            DbConnect.CnMain).Rows.Cast<DataRow>().Select(r => r[0])));
    }

    // bank questions of unit c, difficulty d (QVersion 20240101); numbers continue the bank's
    static void Seed(int c, int d, int n)
    {
        for (int i = 0; i < n; i++)
            DbConnect.ExecSql("Insert Into Question(QuestionID,QuestionNbr,SubjectID,OSubjectID,ClassID,DiffID,NoOfAnswers,TheAnswer,Used,QVersion,Content) Values(@0,@1,@2,@2,@3,@4,4,1,0,'20240101',@5)",
                DbConnect.CnMain, Guid.NewGuid(), PubFuncs.QGetNextNbr(Sub, DbConnect.CnMain), Sub, Cls[c], d, new byte[] { 1 });
    }

    static string Rows(string sql, System.Data.SQLite.SQLiteConnection cn, params object[] args)
    {
        return string.Join(" ", DbConnect.Select(sql, cn, args).Rows.Cast<DataRow>().Select(r => r[0]));
    }

    static void Pick(Aga.Controls.Tree.MirenoTree tree, int n)
    {
        tree.ClearSelection();
        foreach (var t in tree.Root.Nodes.Take(n)) t.IsSelected = true;
    }

    [Fact]
    public void BankListsTheChosenUnitsQuestionsAndDeletesOne()
    {
        NewBank();
        Seed(1, 3, 2);
        Seed(2, 3, 1);
        var qb = new SelvaRa.QBank.QBank { currClassID = Cls[1] };   // "Ngân hàng câu hỏi" on knowledge unit 01
        qb.Show();
        Assert.Equal("000001 000002", string.Join(" ", qb.tvMain.DataNodes.Select(n => ((SelvaRa.TreeHelper.BaseNode)n).Nbr)));
        Assert.Equal(3, SelvaRa.QBank.QBank.QuestionCount);
        Pick(qb.tvMain, 1);
        Assert.Equal(new[] { "Xóa các câu hỏi đang chọn khỏi ngân hàng?" }, Msgs(() => Call(qb, "bnDelete_Click", null, EventArgs.Empty), DialogResult.Yes));
        Assert.Equal("000002", string.Join(" ", qb.tvMain.DataNodes.Select(n => ((SelvaRa.TreeHelper.BaseNode)n).Nbr)));
        Assert.Equal("000002 000003", Rows("Select group_concat(QuestionNbr,' ') From Question", DbConnect.CnMain));
    }
}
