/*
 * Exercises the paper editor: importing questions from Word text, SBank's tree operations, sync,
 * export and import. NewPaper gives each test a fresh exam KT1 with bank subject TOAN and its
 * paper TOAN101, and resets the static SBank.GroupCount and ToolTipProvider.conn. RtfFile writes
 * an RTF file, QEditor opens it in its Word document and bnSave_Click parses it into Question
 * rows; Paper does that for a file and then opens SBank on the result. Handlers are invoked by
 * reflection through Call, and Rows lists the paper's questions in paper order.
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
using SelvaRa.DB;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;
using Xunit;
using static Dialogs;

public class SbankTests
{
    /// <summary>
    /// Bank subject id, created once per run and inserted into every fresh bank.
    /// </summary>
    static readonly Guid Bank = Guid.NewGuid();

    // exam KT1 with paper TOAN101 (6 questions planned) of bank subject TOAN, opened as MainFormMix.bnBank_Click does
    static void NewPaper()
    {
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-sbank-" + Guid.NewGuid().ToString("N"));
        // Sample exam database copied into a folder unique to this call.
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'TOAN','Toán')", DbConnect.CnMain, Bank);
        DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,'DS','Đại số')", DbConnect.CnMain, Bank, Guid.NewGuid());
        PublicVars.CurExam = "KT1";
        DbConnect.ResetConnecttion();
        // Paper rows use the default connection; ParentID makes TOAN101 a paper of the bank
        // subject, with 6 questions planned.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,ParentID) Values(@0,'TOAN101','Toán 10',6,@1)", Guid.NewGuid(), Bank);
        // The tooltip provider's static connection is pointed at this test's paper.
        ToolTipProvider.conn = DbConnect.Connection;
        PublicVars.CurPaper = "TOAN101";
        // The static group count is reset so groups from an earlier test don't carry over.
        SBank.GroupCount = 0;
    }

    /// <summary>
    /// Matches by name and argument count only, static methods included, and takes the first match;
    /// nulls therefore fit any parameter, unlike the exact type match in QbankTests.
    /// </summary>
    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
    }


    // an RTF question file: paragraphs with \ul (key) and \i (not shuffled) groups, Vietnamese as \uN?
    static string RtfFile(params string[] paras)
    {
        string file = Path.Combine(PublicVars.DataDir, Guid.NewGuid().ToString("N") + ".doc");
        File.WriteAllText(file, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 " + string.Concat(paras.Select(p =>
            string.Concat(p.Select(c => c > 127 ? "\\u" + (int)c + "?" : c.ToString())) + "\\par\n")) + "}");
        return file;
    }

    /// <summary>
    /// Three questions separated by "[&lt;br&gt;]": question 1 with key C underlined and option D
    /// in italics, question 2 with key B and an "[&lt;a&gt;]" essay answer, and question 3, a
    /// passage with two sub-questions "(&lt;1&gt;)" and "(&lt;2&gt;)". They save as five rows.
    /// </summary>
    static readonly string[] Questions = {
        "Câu 1: Thủ đô của Việt Nam là?", "A. Huế", "B. Đà Nẵng", @"{\ul C.} Hà Nội", @"{\i D.} Cả ba đều sai", "[<br>]",
        "Câu 2: 2 + 3 bằng", "A. 4", @"{\ul B.} 5", "C. 6", "D. 7", "[<a>] Vì 2 + 3 = 5.", "[<br>]",
        "Câu 3: Đọc đoạn văn: Hà Nội ở miền Bắc.", "(<1>) Hà Nội là gì?", @"{\ul A.} Thủ đô", "B. Tỉnh", "C. Huyện", "D. Xã",
        "(<2>) Hà Nội ở miền nào?", "A. Nam", @"{\ul B.} Bắc", "C. Trung", "D. Tây" };

    static QEditor Editor(QuestionNode node = null)
    {
        // An existing node is edited under its own id; otherwise a new id is used.
        var qe = new QEditor { QuestionID = node == null ? Guid.NewGuid() : node.Guid, IsEdited = node != null, CurrentQuestion = node };
        // The number shown is the paper's next free number.
        qe.dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.ID, null);
        qe.Show();
        // Processes pending window messages before the Word document is used.
        Application.DoEvents();
        return qe;
    }

    static Microsoft.Office.Interop.Word.Document Doc(QEditor qe) => Get<WordControl>(qe, "oWeb").oWordDoc;

    static SBank Paper(string file = null)
    {
        var qe = Editor();
        QEditor.OpenWord(Doc(qe), file ?? RtfFile(Questions));
        // The import must show no message.
        Assert.Empty(Msgs(() => Call(qe, "bnSave_Click", null, null)));
        qe.Close();
        var sb = new SBank();
        sb.Show();
        Application.DoEvents();
        return sb;
    }

    /// <summary>
    /// Paper order: rows without TestOrderNo first, then by order number and question number.
    /// </summary>
    static DataTable Rows() => DbConnect.Select("Select * From Question Order By ifnull(TestOrderNo,0), QuestionNbr");

    [Fact]
    public void ImportFromWordSavesQuestionsKeysOptionsGroupAndEssayAnswer()
    {
        NewPaper();
        var qe = Editor();
        QEditor.OpenWord(Doc(qe), RtfFile(Questions));
        Assert.Empty(Msgs(() => Call(qe, "bnSave_Click", null, null)));
        // Five inputs: questions 1 and 2, group 3 and its two children.
        Assert.Equal(5, qe.InputCount);
        var r = Rows().Rows.Cast<DataRow>().ToDictionary(x => x["QuestionNbr"].ToString());
        Assert.Equal(new[] { "000001", "000002", "000003", "000003_1", "000003_2" }, r.Keys.OrderBy(k => k));
        // Key C is 3 (A = 1); the italic D is not shuffled, so Answer4SwapYN is false while
        // Answer3SwapYN is true.
        Assert.Equal(3L, r["000001"]["TheAnswer"]);
        Assert.Equal(false, r["000001"]["Answer4SwapYN"]);
        Assert.Equal(true, r["000001"]["Answer3SwapYN"]);
        // ToRtf("txt") turns stored content into plain text bytes.
        Assert.Contains("Hà Nội", Encoding.UTF8.GetString(((byte[])r["000001"]["Answer3"]).ToRtf("txt")));
        // The "[<a>]" line becomes CustomAnswer without its tag.
        Assert.Equal("Vì 2 + 3 = 5.", Encoding.UTF8.GetString(((byte[])r["000002"]["CustomAnswer"]).ToRtf("txt")));
        Assert.Equal(2L, r["000002"]["TheAnswer"]);
        Assert.Equal(true, r["000003"]["GroupYN"]);
        // Children point at the group row through ParentID and have keys A = 1 and B = 2.
        Assert.Equal(r["000003"]["QuestionID"], r["000003_2"]["ParentID"]);
        Assert.Equal(new object[] { 1L, 2L }, new[] { r["000003_1"]["TheAnswer"], r["000003_2"]["TheAnswer"] });
        // A successful save clears the Word document.
        Assert.Equal("", Doc(qe).Content.Text.Trim());
    }

    [Fact]
    public void ABoldOptionIsTheKeyWhenNoneIsUnderlined()
    {
        NewPaper();
        var qe = Editor();
        // No option is underlined, so the bold B is the key, 2.
        QEditor.OpenWord(Doc(qe), RtfFile("Câu 1: 1 + 1 bằng", "A. 1", @"{\b B.} 2", "C. 3", "D. 4"));
        Assert.Empty(Msgs(() => Call(qe, "bnSave_Click", null, null)));
        Assert.Equal(2L, Rows().Rows[0]["TheAnswer"]);
    }

    [Fact]
    public void GroupHeadersBecomeThePaperGroupsAndTheQuestionNumberIsStripped()
    {
        NewPaper();
        // Take(12) keeps questions 1 and 2 up to the "[<a>]" line and Skip(13) starts at question
        // 3, so each group header stands where a "[<br>]" separator was.
        var sb = Paper(RtfFile(new[] { "[<g>]Phần I[</g>]" }.Concat(Questions.Take(12)).Concat(new[] { "[<g>]Phần II[</g>]" }).Concat(Questions.Skip(13)).ToArray()));
        var g = DbConnect.Select("Select GroupNo, Content From SamplePaperGroup Order By GroupNo").Rows.Cast<DataRow>();
        // Groups are numbered 1 and 2 and keep the header text between the tags.
        Assert.Equal(new[] { "1:Phần I", "2:Phần II" }, g.Select(r => r[0] + ":" + Encoding.UTF8.GetString(((byte[])r[1]).ToRtf("txt"))));
        Assert.Equal(2, Convert.ToInt32(DbConnect.Select("Select GroupCount From Subject").Rows[0][0]));
        // Top-level questions carry their group number, 1, 1, 2; child rows are left out.
        Assert.Equal(new[] { "000001:1", "000002:1", "000003:2" }, Rows().Rows.Cast<DataRow>().Where(r => !(r["ChildYN"] is bool c && c)).Select(r => r["QuestionNbr"] + ":" + r["GroupNo"]));
        // The "Câu 3:" prefix is removed from the saved content.
        Assert.StartsWith("Đọc đoạn văn", Encoding.UTF8.GetString(((byte[])Rows().Rows[2]["Content"]).ToRtf("txt")));
        Assert.Equal(new[] { "1", "2" }, Get<MirenoTree>(sb, "tvMain").DataNodes.OfType<GroupNode>().Select(n => n.Id));
    }

    [Fact]
    public void MalformedFileIsRefusedAndNothingSaved()
    {
        NewPaper();
        var qe = Editor();
        // A question comes before the first group header.
        QEditor.OpenWord(Doc(qe), RtfFile(new[] { "Câu 1: Câu hỏi trước nhóm", "A. 1", "B. 2", "[<g>]Phần I[</g>]" }.Concat(Questions).ToArray()));
        Assert.Equal(new[] { "Phải có ký hiệu nhóm ở đầu nội dung" }, Msgs(() => Call(qe, "bnSave_Click", null, null)));
        Assert.Equal(0, Rows().Rows.Count);
        // Nothing reaches the questions or the groups.
        Assert.Equal(0, DbConnect.Select("Select * From SamplePaperGroup").Rows.Count);
        // a save refused on exit keeps the editor open with the text
        Assert.Equal(new[] { "Chưa lưu câu hỏi, có lưu lại không?", "Phải có ký hiệu nhóm ở đầu nội dung" }, Msgs(() => Call(qe, "bnExit_Click", null, null), DialogResult.Yes));
        Assert.True(qe.Visible);
        qe.Close();
    }

    [Fact]
    public void EditAsksToSaveOnExitAndUpdatesTheQuestion()
    {
        NewPaper();
        var sb = Paper();
        DbConnect.ExecSql("Update Question Set Answer5SwapYN=NULL"); // a row that never stored the flag of a fifth option
        var qe = Editor((QuestionNode)Get<MirenoTree>(sb, "tvMain").DataNodes[0]);
        Assert.Contains("Thủ đô", Doc(qe).Content.Text);
        // Changing the text is what makes exit ask to save.
        Doc(qe).Content.InsertBefore("Sửa: ");
        Assert.Equal(new[] { "Chưa lưu câu hỏi, có lưu lại không?" }, Msgs(() => Call(qe, "bnExit_Click", null, null), DialogResult.Yes));
        // Saving on exit sets DialogResult Yes.
        Assert.Equal(DialogResult.Yes, qe.DialogResult);
        var row = Rows().Rows[0];
        Assert.StartsWith("Sửa: Thủ đô", Encoding.UTF8.GetString(((byte[])row["Content"]).ToRtf("txt")));
        Assert.Equal(3L, row["TheAnswer"]);
        // The edit updates the row in place with its key unchanged, despite the NULL flag; there
        // are still five rows.
        Assert.Equal(5, Rows().Rows.Count);
    }

    [Fact]
    public void QuestionsSavedAfterTheBankWasOpenGoToThePaper()
    {
        NewPaper();
        new SelvaRa.QBank.QBank().Show();   // "Ngân hàng câu hỏi" points the editor at the bank
        new SBank().Show();
        var qe = Editor();
        QEditor.OpenWord(Doc(qe), RtfFile(Questions));
        Assert.Empty(Msgs(() => Call(qe, "bnSave_Click", null, null)));
        // With SBank opened after QBank, all five are saved to the paper and none to the bank.
        Assert.Equal(5, qe.InputCount);
        Assert.Equal(5, Rows().Rows.Count);
        Assert.Equal(0, DbConnect.Select("Select * From Question", DbConnect.CnMain).Rows.Count);
    }

    // the bank holds the paper's questions as taken from it earlier; an edit through QEditor is carried by "Đồng bộ nội dung mới nhất"
    [Fact]
    public void AnEditedQuestionIsSyncedIntoTheBankAndAnEditedBankQuestionIntoThePaper()
    {
        NewPaper();
        var nodes = Get<MirenoTree>(Paper(), "tvMain").DataNodes;
        // Gives every paper row the old version 20240101 before the copy.
        DbConnect.ExecSql("Update Question Set QVersion='20240101'");
        DbConnect.ExecSql("Attach Database @0 As p", DbConnect.CnMain, Path.Combine(PublicVars.DataDir, "KT1", DbConnect.ExamFile));
        // Copies every paper row into the bank by attaching the exam file to CnMain, so both sides
        // start identical.
        DbConnect.ExecSql("Insert Into Question Select * From p.Question", DbConnect.CnMain);
        // Both statements run in one call; the copies get the bank subject as OSubjectID.
        DbConnect.ExecSql("Detach Database p; Update Question Set OSubjectID=@0", DbConnect.CnMain, Bank);
        Func<System.Data.SQLite.SQLiteConnection, string, string> text = (cn, nbr) => Encoding.UTF8.GetString(((byte[])DbConnect.Select("Select Content From Question Where QuestionNbr=@0", cn, nbr).Rows[0][0]).ToRtf("txt"));
        // Prefixes a question's text, saves it, then syncs with the newest-content option.
        Action<QuestionNode> edit = n =>
        {
            var qe = Editor(n);
            Doc(qe).Content.InsertBefore("Sửa: ");
            Msgs(() => Call(qe, "bnSave_Click", null, null));
            var f = new SelvaRa.QBank.QSyn();
            f.Show();
            f.radSynOption1.Checked = true;
            Call(f, "RunCmdDefault");
            f.Close();
        };
        edit((QuestionNode)nodes[0]);
        // The paper edit reached the bank.
        Assert.StartsWith("Sửa: Thủ đô", text(DbConnect.CnMain, "000001"));
        // With QBank opened last, the next edit is saved to the bank, so the check reads the paper
        // to see the sync carry it back.
        new SelvaRa.QBank.QBank().Show();
        edit((QuestionNode)nodes[1]);
        Assert.StartsWith("Sửa: 2 + 3", text(DbConnect.Connection, "000002"));
    }

    [Fact]
    public void DeleteRemovesTheSelectedQuestionsWithTheirChildrenAndRenumbersInPaperOrder()
    {
        NewPaper();
        // A fourth question, 000004, makes four top-level nodes.
        var sb = Paper(RtfFile(Questions.Concat(new[] { "[<br>]", "Câu 4: 1 + 1 bằng", "A. 1", @"{\ul B.} 2", "C. 3", "D. 4" }).ToArray()));
        var tv = Get<MirenoTree>(sb, "tvMain");
        var drag = new DataObject(new[] { tv.Root.Nodes[3] });
        Call(sb, "MoveToMain", tv.Root.Nodes[0], new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        // MoveToMain moves 000004 to the front and the drop marks the order changed.
        Call(sb, "tvMain_DragDrop", tv, new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.None));
        tv.SelectedNode = tv.Root.Nodes[1];
        tv.Root.Nodes[3].IsSelected = true; // 000001 and the group question 000003
        // The changed order is offered for saving first, then the delete is confirmed.
        Assert.Equal(new[] { "Câu hỏi đã được hoán vị, lưu lại?", "Xóa các câu hỏi đang chọn?" },
            Msgs(() => Call(sb, "mnuQuestDelete_Click", null, null), DialogResult.Yes));
        // 000001 and group 000003 with its children are gone; the remaining two get order numbers
        // 100 and 200 in their new paper order and keep their question numbers.
        Assert.Equal(new[] { "000004|100", "000002|200" }, Rows().Rows.Cast<DataRow>().Select(x => x["QuestionNbr"] + "|" + x["TestOrderNo"]));
        Assert.Equal(2, tv.DataNodes.Count);
    }

    [Fact]
    public void AnswersEditedInTheTreeAreSavedAndCtrlShiftCClearsTheShuffleFlags()
    {
        NewPaper();
        var sb = Paper();
        var tv = Get<MirenoTree>(sb, "tvMain");
        // Switches the tree to answer editing.
        Call(sb, "bnInputAnswers_Click", null, null);
        // The second node is question 000002.
        var q = (QuestionNode)tv.DataNodes[1];
        q.TheAnswer = "D";
        q.A1Swap = false;
        Call(sb, "bnSaveAnswer_Click", null, null);
        Assert.True(Get<Control>(sb, "bnFormatTemplate").Visible); // hidden in answer mode, back after saving
        var r = Rows().Rows[1];
        // Key D is saved as 4; the unchanged option 2 keeps its flag.
        Assert.Equal(4L, r["TheAnswer"]);
        Assert.Equal(false, r["Answer1SwapYN"]);
        Assert.Equal(true, r["Answer2SwapYN"]);
        // Ctrl+Shift+C, confirmed with Yes, leaves no row with any of the first three flags set.
        Msgs(() => Call(sb, "tvMain_KeyDown", tv, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.C)), DialogResult.Yes);
        Assert.Equal(0, DbConnect.Select("Select * From Question Where Answer1SwapYN Or Answer2SwapYN Or Answer3SwapYN").Rows.Count);
    }

    [Fact]
    public void DraggedQuestionOrderIsSavedOnClose()
    {
        NewPaper();
        var sb = Paper();
        var tv = Get<MirenoTree>(sb, "tvMain");
        var drag = new DataObject(new[] { tv.Root.Nodes[2] });
        Call(sb, "MoveToMain", tv.Root.Nodes[0], new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        Call(sb, "tvMain_DragDrop", tv, new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.None)); // marks the order changed
        Assert.Equal(new[] { "Câu hỏi đã được hoán vị, lưu lại?" }, Msgs(() => sb.Close(), DialogResult.Yes));
        // The group question moved to the front keeps its children right after it.
        Assert.Equal(new[] { "000003", "000003_1", "000003_2", "000001", "000002" }, Rows().Rows.Cast<DataRow>().Select(x => x["QuestionNbr"].ToString()));
    }

    [Fact]
    public void AParentDroppedOnItsChildStaysAndADeclinedOrderIsReloaded()
    {
        NewPaper();
        var sb = Paper();
        var tv = Get<MirenoTree>(sb, "tvMain");
        var drag = new DataObject(new[] { tv.Root.Nodes[2] });
        // Dropping the group question on its own child leaves the tree as it was.
        Call(sb, "MoveToMain", tv.Root.Nodes[2].Nodes[0], new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        Assert.Equal(3, tv.DataNodes.Count);
        Call(sb, "MoveToMain", tv.Root.Nodes[0], new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        Call(sb, "tvMain_DragDrop", tv, new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.None));
        bool kept = true;
        // Declining the save makes AskToSaveStd return false.
        Assert.Equal(new[] { "Câu hỏi đã được hoán vị, lưu lại?" }, Msgs(() => kept = (bool)Call(sb, "AskToSaveStd"), DialogResult.No));
        Assert.False(kept); // so printing and mixing reload the stored order
    }

    [Fact]
    public void PreviewIsHtmlOfTheQuestionAndTheToolTipItsText()
    {
        NewPaper();
        var sb = Paper();
        var tv = Get<MirenoTree>(sb, "tvMain");
        Call(sb, "QuickView", tv.DataNodes[0]); // Mono's WebBrowser has no engine to show (nor give back) the page
        // Stored content converts to HTML, with the question text ending before a closing tag.
        Assert.Contains("Thủ đô của Việt Nam là?</", Encoding.UTF8.GetString(((byte[])Rows().Rows[0]["Content"]).ToRtf("htm")));
        Assert.StartsWith("Thủ đô của Việt Nam là?", new ToolTipProvider().GetToolTip(tv.Root.Nodes[0]));
    }

    [Fact]
    public void ExportedQuestionsImportIntoAGroupWithNewNumbersMediaAndEssayAnswer()
    {
        NewPaper();
        var sb = Paper();
        var tv = Get<MirenoTree>(sb, "tvMain");
        // Media on 000002 shows that export and import carry it.
        DbConnect.ExecSql("Update Question Set MediaContent=@0, MediaName='a.mp3' Where QuestionNbr='000002'", new byte[] { 1, 2 });
        string file = Path.Combine(PublicVars.DataDir, "de.mcq");
        // Exports 000002 and group 000003; the count in the message is of top-level questions, 2.
        var ex = new ExportQuestion { Connection = DbConnect.Connection, Nodes = new List<TreeNodeAdv> { tv.Root.Nodes[1], tv.Root.Nodes[2] } };
        ex.Show();
        Get<TextBox>(ex, "txtFile").Text = file;
        Assert.Equal(new[] { "Đã xuất 2 câu hỏi ra file " + file }, Msgs(() => Call(ex, "bnOK_Click", null, null)));
        // Imports into the current paper, into group 2.
        var im = new ImportQuestion { IsSample = true, SubjectID = PublicVars.CurPaperInfo.ID, SampleGroup = "2" };
        im.Show();
        Get<TextBox>(im, "txtFile").Text = file;
        Assert.Equal(new[] { "Đã nhập 2 câu hỏi" }, Msgs(() => Call(im, "bnOK_Click", null, null)));
        Assert.Equal(2, im.ImportCount);
        var r = Rows().Rows.Cast<DataRow>().ToDictionary(x => x["QuestionNbr"].ToString());
        // The 5 rows plus 000004 and group 000005 with its two children make 9.
        Assert.Equal(9, r.Count);
        Assert.Equal("a.mp3", r["000004"]["MediaName"]);
        // Imported rows get the paper's next numbers, and children point at the new parent row.
        Assert.Equal(r["000005"]["QuestionID"], r["000005_2"]["ParentID"]);
        Assert.Equal(2, Convert.ToInt32(r["000005_1"]["GroupNo"]));
        Assert.NotNull(r["000004"]["CustomAnswer"] as byte[]);
        Get<TextBox>(im, "txtFile").Text = RtfFile("không phải file export");
        // A file that is not an export is refused with the format message.
        Assert.StartsWith("File câu hỏi không đúng định dạng!", Msgs(() => Call(im, "bnOK_Click", null, null)).Single());

        // a child exported without its parent comes in as a question of its own
        ex = new ExportQuestion { Connection = DbConnect.Connection, Nodes = new List<TreeNodeAdv> { tv.Root.Nodes[2].Nodes[0] } };
        ex.Show();
        Get<TextBox>(ex, "txtFile").Text = file = Path.Combine(PublicVars.DataDir, "con.mcq");
        Msgs(() => Call(ex, "bnOK_Click", null, null));
        // No group this time.
        im.SampleGroup = "";
        Get<TextBox>(im, "txtFile").Text = file;
        Assert.Equal(new[] { "Đã nhập 1 câu hỏi" }, Msgs(() => Call(im, "bnOK_Click", null, null)));
        var tree = new MirenoTree();
        SelvaRa.Sample.SampleCommon.LoadSamplePaper(tree, PublicVars.CurPaperInfo.ID);
        // Reloaded from the database, 000006 is listed as a question node.
        Assert.Contains(tree.DataNodes.Cast<QuestionNode>(), n => n.Nbr == "000006");
    }

    [Fact]
    public void TheSavedOriginalPaperOpensInTheWordView()
    {
        NewPaper();
        var sb = Paper();
        var org = Get<ToolStripMenuItem>(sb, "mnuOpenFileOrg");
        // Before the original paper file exists, opening it only shows a message.
        Assert.Equal(new[] { "Chưa in đề thi gốc." }, Msgs(() => Call(sb, "mnuOpenFileOrg_Click", org, null)));
        // The file name is exam, paper and DEGOC, in the exam folder; its content is RTF.
        File.WriteAllText(Path.Combine(PublicVars.ExamDir, "KT1_TOAN101_DEGOC.doc"), @"{\rtf1 De goc TOAN101\par}");
        Call(sb, "mnuOpenFileOrg_Click", org, null);
        // The second click opens a form titled with the file name and " - Word", whose first
        // control shows the file's text.
        var word = Application.OpenForms.Cast<Form>().Single(f => f.Text == "KT1_TOAN101_DEGOC.doc - Word");
        Assert.StartsWith("De goc TOAN101", word.Controls[0].Text);
        word.Close();
    }
}
