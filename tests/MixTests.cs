/*
 * Builds one exam with an eight-question subject and checks how questions and options are
 * shuffled. Shuffled papers are generated through GenSwap, edited and saved in SwapList, renamed
 * in ESwapPaper and reordered in SwapAnswers. NewPaper replaces the data folder, the current exam
 * and paper, and the static Sub id that the checks query by. Gen and Call drive the forms'
 * handlers, and Rows reads results from the current exam's database. Every test except the last
 * starts with NewPaper, since each needs the same fresh rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Exam;
using SelvaRa.Sample;
using SelvaRa.TreeHelper;
using Xunit;
using static Dialogs;

public class MixTests
{
    /// <summary>
    /// Id of the subject made by the latest NewPaper call; generated SwapPaper rows are filtered by
    /// it.
    /// </summary>
    static Guid Sub;

    // exam KT1, subject TOAN in two groups: 000001, 000002 and the combo 000003 (children 000003_1, 000003_2) in
    // group 1, 000004..000007 in group 2; four options each, some locked (SwapYN false), rows as QEditor saves them
    static void NewPaper()
    {
        // A fresh folder per call keeps papers generated by one test out of the next.
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-mix-" + Guid.NewGuid().ToString("N"));
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
        PublicVars.CurExam = "KT1";
        // The connection is reset after CurExam is set to KT1, before any row is written to the
        // exam database.
        DbConnect.ResetConnecttion();
        Config.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "McMix.exe.xml");
        Sub = Guid.NewGuid();
        // Eight planned questions with four options each, matching the eight keyed rows below. The
        // default header and template ids are set, and the first test expects generated papers to
        // carry that header.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,NoOfAnswers,HeaderID,TemplateID) Values(@0,'TOAN','Toán',8,4,@1,@2)", Sub, PublicVars.DefaultHeader, PublicVars.DefaultTemplate);
        // Creates the two groups, 1 and 2, that the question rows refer to.
        DbConnect.ExecSql("Insert Into SamplePaperGroup(PaperID,GroupNo) Values(@0,1),(@0,2)", Sub);
        Guid combo = Guid.NewGuid();
        // nbr, key, difficulty, locked options, group
        string[] q = { "000001|2|3|4|1", "000002|1|2||1", "000003|0|2||1", "000003_1|3||2|1", "000003_2|4|||1",
                       "000004|4|1|4|2", "000005|3|5||2", "000006|1|3||2", "000007|2|2||2" };
        // Each entry is split on '|'. For example, 000001|2|3|4|1 means key 2, difficulty 3,
        // option 4 locked and group 1. In 000003|0|2||1, key 0 marks the combo parent.
        foreach (string[] a in q.Select(s => s.Split('|')))
        {
            bool child = a[0].Contains("_");
            // All four options share the question's RTF text. An option's SwapYN is false when its
            // digit appears in the locked field, and key 0 gives NoOfAnswers 0 and GroupYN true.
            // ChildOrderNo is the digit after the underscore. TestOrderNo is the two digits at
            // index 4 times 100 plus that digit, so 000003_2 gets 302 and 000004 gets 400. A blank
            // difficulty is stored as null.
            DbConnect.ExecSql(@"Insert Into Question(QuestionID,QuestionNbr,SubjectID,ParentID,Answer1,Answer2,Answer3,Answer4,NoOfAnswers,TheAnswer,
Answer1SwapYN,Answer2SwapYN,Answer3SwapYN,Answer4SwapYN,GroupYN,ChildYN,ChildSwapYN,ChildOrderNo,GroupNo,TestOrderNo,DiffID)
Values(@0,@1,@2,@3,@4,@4,@4,@4,@5,@6,@7,@8,@9,@10,@11,@12,1,@13,@14,@15,@16)",
                a[0] == "000003" ? combo : Guid.NewGuid(), a[0], Sub, child ? (object)combo : null, Encoding.UTF8.GetBytes("{\\rtf1 " + a[0] + "}"),
                a[1] == "0" ? 0 : 4, int.Parse(a[1]), !a[3].Contains("1"), !a[3].Contains("2"), !a[3].Contains("3"), !a[3].Contains("4"),
                a[1] == "0", child, child ? (object)int.Parse(a[0].Substring(7)) : null, int.Parse(a[4]),
                int.Parse(a[0].Substring(4, 2)) * 100 + (child ? int.Parse(a[0].Substring(7)) : 0), a[2] == "" ? null : (object)int.Parse(a[2]));
        }
        // CurPaper is set last, once the subject and all its questions exist.
        PublicVars.CurPaper = "TOAN";
    }

    static object Call(object o, string name, params object[] args)
    {
        // Unlike the main-window helper, this also finds public methods and returns the invoked
        // method's result.
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
    }


    /// <summary>
    /// Sets the paper count on a new GenSwap form, runs its default command with the given answer
    /// for any prompt, and returns the messages Msgs collects.
    /// </summary>
    static List<string> Gen(int count, DialogResult answer = DialogResult.OK)
    {
        var f = new GenSwap();
        Get<NumericUpDown>(f, "nCount").Value = count;
        return Msgs(() => Call(f, "RunCmdDefault"), answer);
    }

    static DataRow[] Rows(string sql, params object[] args) => DbConnect.Select(sql, args).Rows.Cast<DataRow>().ToArray();

    [Fact]
    public void GenSwapPapersKeepTheRules()
    {
        NewPaper();
        // Six papers must be made without any message.
        Assert.Empty(Gen(6));
        DataRow[] papers = Rows("Select * From SwapPaper Where SubjectID=@0", Sub);
        // Each of the six papers must have its own three-character code.
        Assert.Equal(6, papers.Select(p => p["PaperNbr"].ToString()).Where(n => n.Length == 3).Distinct().Count());
        Assert.All(papers, p => Assert.Equal(PublicVars.DefaultHeader, p["HeaderID"]));
        // The standard question list, which is the set every paper must contain.
        DataRow[] std = Rows("Select * From Question Order By TestOrderNo");
        foreach (DataRow p in papers)
        {
            DataRow[] rows = Rows("Select a.*, QuestionNbr, TheAnswer, GroupNo, DiffID, Answer1SwapYN s1, Answer2SwapYN s2, Answer3SwapYN s3, Answer4SwapYN s4 " +
                "From SwapPaperQuestion a Join Question q Using(QuestionID) Where PaperID=@0 Order By OrderNo", p["PaperID"]);
            // every question exactly once, the groups in their order, a combo's children right after it in their order
            Assert.Equal(std.Select(r => r["QuestionNbr"]).OrderBy(n => n), rows.Select(r => r["QuestionNbr"]).OrderBy(n => n));
            // Group numbers must not decrease along the paper order, so all of group 1 comes
            // before group 2.
            Assert.Equal(rows.Select(r => (int)r["GroupNo"]).OrderBy(g => g), rows.Select(r => (int)r["GroupNo"]));
            int c = Array.FindIndex(rows, r => r["QuestionNbr"].ToString() == "000003");
            // The combo 000003 must be followed directly by its two children, in child order.
            Assert.Equal("000003_1 000003_2", rows[c + 1]["QuestionNbr"] + " " + rows[c + 2]["QuestionNbr"]);
            // easy to hard inside each group
            foreach (var g in rows.Where(r => !r["QuestionNbr"].ToString().Contains("_")).GroupBy(r => r["GroupNo"]))
                Assert.Equal(g.Select(r => (int)r["DiffID"]).OrderBy(d => d), g.Select(r => (int)r["DiffID"]));
            var keys = new List<int>();
            // Only rows with a key above zero are checked. The combo parent has key 0, which
            // leaves the eight keyed questions.
            foreach (DataRow r in rows.Where(r => (long)r["TheAnswer"] > 0))
            {
                // Answer k of a paper row holds the standard option shown at position k. The four
                // values must be a permutation of 1 to 4, and any option whose SwapYN is false
                // must keep its own position. For a = {3,1,2,4} with key 1, the key sits at index
                // 1, which is letter B.
                int[] a = Enumerable.Range(1, 4).Select(k => Convert.ToInt32(r["Answer" + k])).ToArray();
                Assert.Equal(new[] { 1, 2, 3, 4 }, a.OrderBy(x => x));
                Assert.All(Enumerable.Range(1, 4).Where(k => !(bool)r["s" + k]), k => Assert.Equal(k, a[k - 1]));
                // the key goes with its option: the one place that holds the standard key
                keys.Add(Array.IndexOf(a, (int)(long)r["TheAnswer"]));
            }
            // keys balanced: 8 questions, 4 options, each letter twice
            Assert.Equal(new[] { 2, 2, 2, 2 }, Enumerable.Range(0, 4).Select(k => keys.Count(x => x == k)));
        }
    }

    [Fact]
    public void AFiveOptionQuestionKeyedEIsMixedInAFourOptionPaper()
    {
        NewPaper();
        // Question 000001 now has five options, all locked, with the fifth as key, in a subject
        // planned for four options. One paper must still be generated without a message.
        DbConnect.ExecSql("Update Question Set NoOfAnswers=5, TheAnswer=5, Answer5=Answer1, Answer1SwapYN=0, Answer2SwapYN=0, Answer3SwapYN=0, Answer4SwapYN=0, Answer5SwapYN=0 Where QuestionNbr='000001'");
        Assert.Empty(Gen(1));
        Assert.Single(Rows("Select * From SwapPaper"));
    }

    [Fact]
    public void GenSwapOverTenPapersAsksFirstAndCancelMakesNone()
    {
        NewPaper();
        // Twelve papers raise a confirmation first; answering Cancel leaves SwapPaper empty.
        Assert.Equal(new[] { "Có chắn chắn cần trộn 12 đề?" }, Gen(12, DialogResult.Cancel));
        Assert.Empty(Rows("Select * From SwapPaper"));
    }

    [Fact]
    public void MixingIsRefusedWhileThePlannedCountDiffersFromTheEnteredOne()
    {
        NewPaper();
        // NoOfQuestions moves away from the original eight, so the planned count no longer matches
        // the questions entered. The mix must then be refused before SwapList opens.
        DbConnect.ExecSql("Update Subject Set NoOfQuestions=9");
        PublicVars.CurPaper = "TOAN";
        var sb = new SelvaRa.Question.SBank();
        sb.Show();
        Assert.StartsWith("Số câu hỏi dự kiến chưa bằng số câu nhập", Msgs(() => Call(sb, "bnSwap_Click", null, null)).Single());
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is SwapList);
        sb.Close();
    }

    [Fact]
    public void KeepingTheOptionsInPlaceMixesOnlyTheQuestions()
    {
        NewPaper();
        var f = new SwapList();
        f.Show();
        // Setting Checked from code does not raise Click, so the handler is called directly to
        // apply the choice.
        Get<CheckBox>(f, "chkLock").Checked = true;
        Call(f, "chkLock_Click", null, null);
        f.Close();
        PublicVars.CurPaper = "TOAN";
        Gen(3);
        // With options kept in place, every paper row has Answer1 to Answer5 as 1, 2, 3, 4, 5, so
        // the concatenation has a single distinct value.
        Assert.Equal(new[] { "12345" }, Rows("Select Distinct Answer1||Answer2||Answer3||Answer4||Answer5 From SwapPaperQuestion").Select(r => r[0]));
        // Three papers times nine question rows (the eight keyed questions plus the combo parent)
        // gives 27 rows.
        Assert.Equal(27, Rows("Select * From SwapPaperQuestion").Length);
    }

    [Fact]
    public void SwapListSavesTheEditedPaperBeforeAnotherIsShownThenExportsLocksAndDeletes()
    {
        NewPaper();
        Gen(2);
        var f = new SwapList();
        f.Show();
        MirenoTree list = Get<MirenoTree>(f, "tvList"), swap = Get<MirenoTree>(f, "tvSwap");
        // The paper selected when the form opens; its saved order is compared before and after the
        // edit.
        Guid first = list.SelectedDataNode.Guid;
        // Reads the saved paper as question number, a colon and the four option positions, in
        // paper order.
        Func<string> order = () => string.Join(" ", Rows("Select QuestionNbr||':'||a.Answer1||a.Answer2||a.Answer3||a.Answer4 From SwapPaperQuestion a Join Question Using(QuestionID) Where PaperID=@0 Order By OrderNo", first).Select(r => r[0]));
        string before = order();
        // Reshuffles the paper on screen; the test then shows that this result differs from what
        // is saved.
        Call(f, "bnAutoSwap_Click", null, null);
        // Builds the same kind of string from the tree: groups, their questions, and each combo's
        // children. Option letters become positions by subtracting 64, so C gives 3. A combo is
        // written as 1234, matching how its saved row reads.
        string shown = string.Join(" ", swap.DataNodes.SelectMany(g => g.Nodes).SelectMany(n => new[] { n }.Concat(n.Nodes)).Cast<QuestionNode>()
            .Select(n => n.Descr.Split(' ')[0] + ":" + (n.QuestionType == QuestionType.qtCombo ? "1234" : string.Concat(new[] { n.A1, n.A2, n.A3, n.A4 }.Select(a => a[0] - 64)))));
        Assert.NotEqual(before, shown);
        // Selecting another paper while the edit is unsaved asks first. Yes saves the edit, and a
        // second message confirms the save.
        List<string> asked = Msgs(() => list.SelectedNode = list.Root.Nodes[1], DialogResult.Yes);
        // Only the eight characters starting at "chưa" are compared in the first message.
        Assert.Equal(new[] { "chưa lưu", "Đã lưu xong đề thi!" }, new[] { asked[0].Substring(asked[0].IndexOf("chưa"), 8), asked[1] });
        Assert.Equal(shown, order());
        string made = Rows("Select PaperNbr From SwapPaper Where PaperID=@0", first)[0][0].ToString();
        // Saving also writes eight hoanvi rows, as many as the keyed questions, and one dethi row
        // for the paper code.
        Assert.Equal(8, Rows("Select * From hoanvi Where mamon='TOAN' And made=@0", made).Length);
        Assert.Single(Rows("Select * From dethi Where mamon='TOAN' And made=@0", made));

        Msgs(() => Call(f, "bnExport_Click", null, null));
        // The exported workbook is read from its data sheet; two papers of eight keyed questions
        // give 16 rows.
        DataTable keys = DraraRio.Data.ExternalData.ReadData(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_dapancacmade.xls"), "data", "YES"); // the sheet DbTools.DoImport reads
        Assert.Equal(16, keys.Rows.Count);
        // Each paper's keys in the file must follow _SwapInfo's dapanhv in cautron order.
        Assert.Equal(Rows("Select dapanhv From _SwapInfo Where SWPaperNbr=@0 Order By cautron", made).Select(r => r[0]),
            keys.Rows.Cast<DataRow>().Where(r => r["made"].ToString() == made).Select(r => r["dapan"]));

        // Locking sets Subject.Locked and disables adding, deleting and auto-shuffling; unlocking
        // enables deleting again.
        Call(f, "bnLock_Click", null, null);
        Assert.Equal(1, Rows("Select Locked From Subject")[0][0]);
        Assert.False(Get<Control>(f, "bnSwapAdd").Enabled || Get<Control>(f, "bnSwapDelete").Enabled || Get<Control>(f, "bnAutoSwap").Enabled);
        Call(f, "bnUnLock_Click", null, null);
        Assert.True(Get<Control>(f, "bnSwapDelete").Enabled);
        // The list selection moved to the second paper above, so deleting with Yes removes that
        // paper, and only the first is left in both tables.
        Msgs(() => Call(f, "bnSwapDelete_Click", null, null), DialogResult.Yes);
        Assert.Equal(new object[] { first, first }, new[] { Rows("Select PaperID From SwapPaper").Single()[0], Rows("Select Distinct PaperID From SwapPaperQuestion").Single()[0] });
        f.Close();
    }

    [Fact]
    public void SwapListAsksToSaveTheEditedPaperWhenSeveralOrNoneAreSelected()
    {
        NewPaper();
        Gen(2);
        var f = new SwapList();
        f.Show();
        MirenoTree list = Get<MirenoTree>(f, "tvList");
        Call(f, "bnAutoSwap_Click", null, null);
        // Setting IsSelected adds the second paper to the selection. With an unsaved edit, both
        // this and clearing the selection ask to save, and No is answered each time.
        Assert.Contains(Msgs(() => list.Root.Nodes[1].IsSelected = true, DialogResult.No), a => a.Contains("chưa lưu"));
        // The paper is reshuffled again so that the second case also starts from a fresh edit.
        Call(f, "bnAutoSwap_Click", null, null);
        Assert.Contains(Msgs(() => list.ClearSelection(), DialogResult.No), a => a.Contains("chưa lưu"));
        f.Close();
    }

    [Fact]
    public void ESwapPaperRefusesAnEmptyOrTakenCodeAndRenamesTheMarkingRows()
    {
        NewPaper();
        Gen(2);
        DataRow[] p = Rows("Select PaperID, PaperNbr From SwapPaper Order By PaperNbr");
        string old = p[0][1].ToString();
        // Marking rows and a .doc file under the old code let the test check what renaming does to
        // them.
        DbConnect.ExecSql("Insert Into dethi Values('TOAN',@0)", old);
        DbConnect.ExecSql("Insert Into hoanvi(mamon,made,cauhoi) Values('TOAN',@0,1)", old);
        string doc = Path.Combine(PublicVars.ExamDir, "KT1_TOAN_" + old + ".doc");
        File.WriteAllText(doc, "");
        var f = new ESwapPaper { PaperID = (Guid)p[0][0] };
        f.Show();
        var nbr = Get<TextBox>(f, "txtNbr");
        // A code made only of a space counts as empty.
        nbr.Text = " ";
        Assert.Equal(new[] { "Chưa nhập mã đề thi!" }, Msgs(() => Call(f, "RunCmdDefault")));
        // The second paper's code is already taken.
        nbr.Text = p[1][1].ToString();
        Assert.Equal(new[] { "Mã đề thi có rồi!" }, Msgs(() => Call(f, "RunCmdDefault")));
        nbr.Text = "000";
        // WriteValue pushes the new code to the bound data before the command runs.
        nbr.DataBindings[0].WriteValue();
        Assert.Contains("file đề thi cũ đã xóa", Msgs(() => Call(f, "RunCmdDefault")).Single());
        Assert.False(File.Exists(doc));
        Assert.Equal("000", Rows("Select PaperNbr From SwapPaper Where PaperID=@0", p[0][0])[0][0]);
        Assert.Equal("000 000", Rows("Select made From dethi")[0][0] + " " + Rows("Select made From hoanvi")[0][0]);
    }

    [Fact]
    public void SwapAnswersMarksTheKeyOptionAndSavesTheNewOrder()
    {
        // Options C, A, B, D, E with key A; only the first three are marked as movable.
        var q = new QuestionNode("") { A1 = "C", A2 = "A", A3 = "B", A4 = "D", A5 = "E", TheAnswer = "A", A1Swap = true, A2Swap = true, A3Swap = true };
        var f = new SwapAnswers { quest = q, NoOfAnswers = 4 };
        f.Show();
        var nodes = Get<MirenoTree>(f, "tvMain").DataNodes;
        // The node whose Descr is X stands for the key option, and its Nbr must be A.
        Assert.Equal("A", nodes.Cast<QuestionNode>().Single(n => n.Descr == "X").Nbr);
        // Moving the node at index 1 to the front turns C, A, B, D, E into A, C, B, D, E. OK
        // writes that order back to the node, and SwapAnswer becomes A.
        Node key = nodes[1];
        nodes.Remove(key);
        nodes.Insert(0, key);
        Call(f, "bnOK_Click", null, null);
        Assert.Equal("ACBDE", q.A1 + q.A2 + q.A3 + q.A4 + q.A5);
        Assert.Equal("A", q.SwapAnswer);
    }
}
