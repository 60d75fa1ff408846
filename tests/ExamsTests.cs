using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Exam;
using SelvaRa.Lists;
using SelvaRa.Sample;
using Xunit;
using static Dialogs;

public class ExamsTests : IDisposable
{
    // closes the screens a test opened
    public void Dispose()
    {
        // ToArray copies the list first, because disposing a form removes it from OpenForms during
        // the loop.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
    }

    static void Call(object o, string method, params object[] args)
    {
        // Handlers are private. Only the form's own type is searched, since private members of
        // base types are not returned.
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
    }

    static T Open<T>(T f) where T : Form
    {
        f.Show();
        return f;
    }

    // the user types into a field and leaves it (its bindings take the text)
    static void Set(Form f, string field, string text)
    {
        Control c = Get<Control>(f, field);
        c.Text = text;
        // Bindings write on validation, which needs focus to leave; WriteValue pushes the text
        // now.
        foreach (Binding b in c.DataBindings) b.WriteValue();
    }

    // "Lưu"
    static void Ok(Form f)
    {
        Call(f, "RunCmdDefault");
    }

    // runs code that opens modal windows: message boxes are answered with their first button (OK/Yes) and their
    // texts returned; any other modal form is handed to onForm
    static List<string> Run(Action code, Action<Form> onForm = null)
    {
        var said = new List<string>();
        var t = new Timer { Interval = 30 };
        // A modal form stays open across ticks; the set hands each one to onForm once.
        var seen = new HashSet<Form>();
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.GetType().Name == "MessageBoxForm")
                {
                    said.Add(Get<string>(f, "msgbox_text"));
                    // The first button is OK or Yes, so every question box is answered yes.
                    Get<Button[]>(f, "buttons")[0].PerformClick();
                }
                else if (f.Modal && onForm != null && f.Visible && seen.Add(f))
                    f.BeginInvoke(onForm, f); // not inside the tick: the timer must go on for the message boxes it raises
        };
        t.Start();
        try { code(); } finally { t.Dispose(); }
        return said;
    }

    // a fresh data folder whose sample exam holds one subject
    static void Fresh()
    {
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-exams-" + Guid.NewGuid().ToString("N"));
        // Subjects go into the database at the data folder's root. An exam made with IsSample
        // copies it, while a plain exam starts with no subject.
        DbConnect.CopySampleData(Path.GetTempFileName());
        using (var cn = DbConnect.GetConnection(Path.Combine(PublicVars.DataDir, DbConnect.ExamFile)))
            DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'MAU','Môn mẫu')", cn, Guid.NewGuid());
        // No exam is open at the start.
        PublicVars.CurExam = "";
        FormBase.ProductInfo = PublicVars.ProductInfo(AppVersion.McMixPro);
    }

    static EExam Exam(string code, string name, bool sample = false)
    {
        EExam f = Open(new EExam { IsSample = sample });
        Set(f, "dbeExamNbr", code);
        Set(f, "dbeDescr", name);
        Set(f, "dbmmoNotes", "Ghi chú");
        return f;
    }

    static int Count(string sql, System.Data.SQLite.SQLiteConnection cn, params object[] args)
    {
        return DbConnect.Select(sql, cn, args).Rows.Count;
    }

    [Fact]
    public void AddExamMakesItsFolderAndDatabaseThenEditRenamesIt()
    {
        Fresh();
        EExam f = Exam("HK1", "Học kỳ I");
        Assert.Empty(Run(() => Ok(f)));
        // Yes, not OK, marks a saved form.
        Assert.Equal(DialogResult.Yes, f.DialogResult);
        DataRow r = DbConnect.Select("Select * From Exam", DbConnect.CnMain).Rows[0];
        Assert.Equal(new object[] { f.ExamID, "HK1", "Học kỳ I", "Ghi chú", PublicVars.ProductVersion }, new[] { r["ExamID"], r["ExamNbr"], r["Descr"], r["Notes"], r["Version"] });
        string db = Path.Combine(PublicVars.DataDir, "HK1", "mcpart.dll");
        Assert.True(File.Exists(db));
        using (var cn = DbConnect.GetConnection(db))
        {
            Assert.Equal(1, Count("Select * From Exam Where ExamID=@0 And ExamNbr='HK1' And Descr='Học kỳ I'", cn, f.ExamID));
            Assert.Equal(1, Count("Select * From ExamInfo Where ExamID=@0 And Notes='Ghi chú'", cn, f.ExamID));
            Assert.Equal(0, Count("Select * From Subject", cn));
        }
        // A new exam becomes the current one.
        Assert.Equal("HK1", PublicVars.CurExam);

        EExam e = Open(new EExam { ExamID = f.ExamID });
        // The code names the exam's folder, so it cannot be changed once made.
        Assert.False(Get<Control>(e, "dbeExamNbr").Enabled);
        Set(e, "dbeDescr", "Học kỳ II");
        Run(() => Ok(e));
        Assert.Equal(1, Count("Select * From Exam Where ExamNbr='HK1' And Descr='Học kỳ II' And Notes='Ghi chú'", DbConnect.CnMain));
    }

    [Fact]
    public void ExamFromTheSampleKeepsItsData()
    {
        Fresh();
        Run(() => Ok(Exam("MAU", "Kỳ thi mẫu", true)));
        using (var cn = DbConnect.GetConnection(Path.Combine(PublicVars.DataDir, "MAU", "mcpart.dll")))
            Assert.Equal(1, Count("Select * From Subject Where SubjectNbr='MAU'", cn));
    }

    [Fact]
    public void RefusedExamWritesNothing()
    {
        Fresh();
        Run(() => Ok(Exam("HK1", "Học kỳ I")));
        Assert.Equal(new[] { "Mã kỳ thi đã có!" }, Run(() => Ok(Exam("HK1", "Trùng mã"))));
        Assert.Equal(new[] { "Tên kỳ thi không được để trống!" }, Run(() => Ok(Exam("HK2", " "))));
        Assert.Equal(new[] { "Mã kỳ thi chỉ được nhập chữ và số!" }, Run(() => Ok(Exam("HK/3", "Sai mã"))));
        // Refused attempts leave no row and, on the next line, no folder.
        Assert.Equal(new[] { "HK1" }, DbConnect.Select("Select ExamNbr From Exam", DbConnect.CnMain).Rows.Cast<DataRow>().Select(r => r[0]));
        Assert.Equal(new[] { "HK1" }, Directory.GetDirectories(PublicVars.DataDir).Select(Path.GetFileName));
    }

    [Fact]
    public void PaperFormatSavesDateTimeTemplateHeaderAndNotes()
    {
        Fresh();
        Run(() => Ok(Exam("HK1", "Học kỳ I")));
        Guid header = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into HFFT(HFFTID,Descr,headerYN) Values(@0,'Đầu trang 2',1)", DbConnect.CnMain, header);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,ExecutingTimeAmt) Values(@0,'TOAN','Toán',45)", Guid.NewGuid());
        PublicVars.CurPaper = "TOAN";
        TemplateEdit f = Open(new TemplateEdit());
        Assert.Equal(45m, Get<NumericUpDown>(f, "dbeExecTimeAmt").Value);
        Assert.Equal(PublicVars.DefaultFooter, Get<ComboBox>(f, "cboFooter").SelectedValue);
        Get<DateTimePicker>(f, "dbeExecDate").Value = new DateTime(2026, 12, 22);
        Get<NumericUpDown>(f, "execH").Value = 7;
        Get<NumericUpDown>(f, "execM").Value = 30;
        Get<NumericUpDown>(f, "dbeExecTimeAmt").Value = 60;
        Get<ComboBox>(f, "cboHeader").SelectedValue = header;
        Set(f, "txt1", "Không dùng tài liệu");
        Ok(f);
        DataRow r = DbConnect.Select("Select * From Subject Where SubjectNbr='TOAN'").Rows[0];
        // The start time is stored as a DateTime built from the two spinners and compared as
        // HH:mm. Template and footer were not touched and keep the defaults.
        Assert.Equal(new object[] { new DateTime(2026, 12, 22), "07:30", 60, header, PublicVars.DefaultTemplate, PublicVars.DefaultFooter, "Không dùng tài liệu" },
            new[] { r["ExecuteDate"], ((DateTime)r["ExecuteTime"]).ToString("HH:mm"), r["ExecutingTimeAmt"], r["HeaderID"], r["TemplateID"], r["FooterID"], r["Text1"] });
        Assert.Equal("07:30", PublicVars.CurPaperInfo.StartTime);
    }

    [Fact]
    public void PageFormatsAddTemplateFromWordFileAndHeaderRefuseDefaults()
    {
        Fresh();
        string doc = Path.Combine(PublicVars.DataDir, "mau.doc"), txt = Path.ChangeExtension(doc, ".txt");
        File.WriteAllText(doc, @"{\rtf1\ansi {\b TR\u431?\u7900?NG ABC} \{MADE\}\par}");
        File.WriteAllText(txt, "mau");
        THFFMain f = Open(new THFFMain());
        // The edit form stays open after the .txt is refused, so the same form then takes the
        // .doc.
        var said = Run(() => Call(f, "bnAdd_Click", null, null), e =>
        {
            Set(e, "txtDescr", "Mẫu trường");
            Set(e, "txtFile", txt);
            Ok(e);
            Set(e, "txtFile", doc);
            Ok(e);
        });
        Assert.Equal(new[] { "File template phải là file word!" }, said);
        // The template is stored as the file's bytes, unchanged.
        Assert.Equal(File.ReadAllBytes(doc), DbConnect.Select("Select Content From PrintTemplate Where Descr='Mẫu trường'", DbConnect.CnMain).Rows[0][0]);

        Call(f, "bnSelectHeader_Click", null, null);
        Run(() => Call(f, "bnAdd_Click", null, null), e =>
        {
            Set(e, "txtDescr", "Đầu trang trường");
            Get<SelvaRa.WordApp.WordControl>(e, "wcContent").oWordDoc.Content.Text = "Mã đề {MADE}";
            Ok(e);
        });
        var content = (byte[])DbConnect.Select("Select Content From HFFT Where Descr='Đầu trang trường' And headerYN=1", DbConnect.CnMain).Rows[0][0];
        Assert.Equal("Mã đề {MADE}", Encoding.UTF8.GetString(SelvaRa.WordApp.WordExtensions.ToRtf(content, "txt")));

        Get<Aga.Controls.Tree.MirenoTree>(f, "tvMain").FindNodeAdv(PublicVars.DefaultHeader).IsSelected = true;
        Assert.Equal(new[] { "Không thể xóa Header mặc định của hệ thống!" }, Run(() => Call(f, "bnDelete_Click", null, null)));
        Assert.Equal(3, Count("Select * From HFFT", DbConnect.CnMain));
    }

    [Fact]
    public void BankSubjectAndKnowledgeUnitsRefuseDuplicatesAndEmptyNames()
    {
        Fresh();
        SubEditor s = Open(new SubEditor());
        Set(s, "txtNbr", "TOAN");
        Set(s, "txtDescr", "Toán học");
        Run(() => Ok(s));
        // A new bank subject gets unit 00 by itself, which is why unit("00") is refused below.
        Assert.Equal("00 Chưa phân loại", DbConnect.Select("Select c.ClassNbr||' '||c.Descr From QClass c Join Subject s On s.SubjectID=c.SubjectID Where s.SubjectNbr='TOAN'", DbConnect.CnMain).Rows[0][0]);
        SubEditor again = Open(new SubEditor());
        Set(again, "txtNbr", "TOAN");
        Set(again, "txtDescr", "Trùng");
        Assert.Equal(new[] { "Mã đề thi đã có rồi!" }, Run(() => Ok(again)));
        Assert.Equal(1, Count("Select * From Subject", DbConnect.CnMain));

        Func<string, string, List<string>> unit = (code, name) =>
        {
            ClassEditor c = Open(new ClassEditor { SubjID = s.SubjectID });
            Set(c, "txtNbr", code);
            Set(c, "txtDescr", name);
            return Run(() => Ok(c));
        };
        Assert.Equal(new[] { "Mã đơn vị kiến thức đã có rồi!" }, unit("00", "Trùng mã"));
        Assert.Equal(new[] { "Tên đơn vị kiến thức không được để trống!" }, unit("C1", ""));
        Assert.Empty(unit("C1", "Hàm số"));
        Assert.Equal(new[] { "00", "C1" }, DbConnect.Select("Select ClassNbr From QClass Where SubjectID=@0 Order By ClassNbr", DbConnect.CnMain, s.SubjectID).Rows.Cast<DataRow>().Select(r => r[0]));
    }

    // an exam HK1 whose subject LY draws on the bank subject TOAN (units 00 and C1)
    static Guid ExamWithBankSubject()
    {
        Fresh();
        Run(() => Ok(Exam("HK1", "Học kỳ I")));
        Guid bank = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'TOAN','Toán');Insert Into QClass(ClassID,ClassNbr,Descr,SubjectID) Values(@1,'00','Chưa phân loại',@0),(@2,'C1','Hàm số',@0)",
            DbConnect.CnMain, bank, Guid.NewGuid(), Guid.NewGuid());
        return bank;
    }

    static StdPaper Paper(string code, string name, int count, Guid bank)
    {
        StdPaper f = Open(new StdPaper());
        Set(f, "txtNbr", code);
        Set(f, "txtDescr", name);
        Get<NumericUpDown>(f, "nNoOfQuestions").Value = count;
        Get<NumericUpDown>(f, "nTime").Value = 45;
        Get<ComboBox>(f, "cboParentSubj").SelectedValue = bank;
        return f;
    }

    [Fact]
    public void StandardPaperAddRefuseAndEdit()
    {
        Guid bank = ExamWithBankSubject();
        StdPaper f = Paper("LY", "Vật lý", 40, bank);
        Assert.Empty(Run(() => Ok(f)));
        DataRow r = DbConnect.Select("Select * From Subject").Rows[0];
        Assert.Equal(new object[] { f.SubjectID, "LY", "Vật lý", 40, 45, bank, PublicVars.DefaultTemplate, PublicVars.DefaultHeader, PublicVars.DefaultFooter },
            new[] { r["SubjectID"], r["SubjectNbr"], r["Descr"], r["NoOfQuestions"], r["ExecutingTimeAmt"], r["ParentID"], r["TemplateID"], r["HeaderID"], r["FooterID"] });
        // The standard paper copies the units of its bank subject.
        Assert.Equal(new[] { "00", "C1" }, DbConnect.Select("Select ClassNbr From QClass Where SubjectID=@0 Order By ClassNbr", f.SubjectID).Rows.Cast<DataRow>().Select(c => c[0]));
        Assert.Equal(new[] { "Mã môn/đề thi chuẩn đã có rồi!" }, Run(() => Ok(Paper("LY", "Trùng", 40, bank))));
        Assert.Equal(new[] { "Tên môn/đề thi chuẩn không được để trống!" }, Run(() => Ok(Paper("HOA", "", 40, bank))));
        Assert.Equal(new[] { "Vui lòng nhập số câu hỏi của đề thi!" }, Run(() => Ok(Paper("HOA", "Hóa", 0, bank))));
        // Only LY was written; none of the refused papers left a row.
        Assert.Equal(1, Count("Select * From Subject", DbConnect.Connection));

        StdPaper e = Open(new StdPaper { SubjectID = f.SubjectID });
        Assert.Equal(40m, Get<NumericUpDown>(e, "nNoOfQuestions").Value);
        Set(e, "txtDescr", "Vật lý 12");
        Get<NumericUpDown>(e, "nNoOfQuestions").Value = 30;
        Assert.Empty(Run(() => Ok(e)));
        Assert.Equal(1, Count("Select * From Subject Where Descr='Vật lý 12' And NoOfQuestions=30 And ParentID=@0", DbConnect.Connection, bank));
    }

    [Fact]
    public void GroupCountOfTheStandardPaper()
    {
        Guid bank = ExamWithBankSubject();
        Run(() => Ok(Paper("LY", "Vật lý", 3, bank)));
        for (int i = 1; i <= 3; i++)
            DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,QuestionNbr) Select @0,SubjectID,@1 From Subject", Guid.NewGuid(), "00000" + i);
        PublicVars.CurPaper = "LY";
        EStdPaper f = Open(new EStdPaper());
        f.dbeGroupCount.Value = 2;
        Run(() => Ok(f));
        Assert.Equal(DialogResult.Yes, f.DialogResult);
        Assert.Equal(2, DbConnect.Select("Select GroupCount From Subject").Rows[0][0]);
        Assert.Equal(new object[] { 1, 2 }, DbConnect.Select("Select GroupNo From SamplePaperGroup Order By GroupNo").Rows.Cast<DataRow>().Select(g => g[0]));
        // Raising the count to 2 fills group 2 with all 3 questions.
        Assert.Equal(3, Count("Select * From Question Where GroupNo=2", DbConnect.Connection));
    }

    [Fact]
    public void CatalogueImportsExcelAndRefusesToDeleteWhatExamsUse()
    {
        Guid bank = ExamWithBankSubject();
        Run(() => Ok(Paper("LY", "Vật lý", 40, bank)));
        DataTable t = new DataTable("data");
        foreach (string c in new[] { "mamon", "tenmon", "madv", "tendv" }) t.Columns.Add(c);
        t.Rows.Add("hoa", "Hóa học", "H1", "Nguyên tử");
        t.Rows.Add("hoa", "Hóa học", "H2", "Phản ứng");
        t.Rows.Add("toan", "Toán", "T1", "Đạo hàm");
        // Unit 00 already exists under TOAN and this row has no name, so it is not imported.
        t.Rows.Add("toan", "", "00", "Trùng mã");
        string xlsx = Path.Combine(PublicVars.DataDir, "monhoc.xlsx");
        DraraRio.Data.ExternalData.Export(t, xlsx);
        var f = Open(new SelvaRa.Lists.SubjectList());
        Func<List<string>> import = () => Run(() => Call(f, "bnSubAdd_Click", null, null), d =>
        {
            Get<ComboBox>(Get<OpenFileDialog>(d, "owner"), "fileNameComboBox").Text = xlsx;
            d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        });
        var said = import();
        // TOAN already exists, so only HOA is new. Its units H1, H2 and T1 make 3; HOA's 00 is
        // made by itself and not counted.
        Assert.Equal("Đã nhập 1 môn học và 3 đơn vị kiến thức", said.Last());
        Assert.Equal(new[] { "HOA 00", "HOA H1", "HOA H2", "TOAN 00", "TOAN C1", "TOAN T1" }, DbConnect.Select("Select s.SubjectNbr||' '||c.ClassNbr From Subject s Join QClass c On c.SubjectID=s.SubjectID Order By 1", DbConnect.CnMain).Rows.Cast<DataRow>().Select(r => r[0]));

        f.tvMain.ClearSelection();
        f.tvMain.FindNodeAdv(bank).IsSelected = true;
        // The confirmation comes first, then the refusal, because paper LY draws on TOAN.
        Assert.Equal(new[] { "Xóa các mục đã chọn?", "Môn học đã được ra đề thi, phải xóa ở các kỳ thi trước!" }, Run(() => Call(f, "mnuitDelete_Click", null, null)));
        // Units 00, C1 and T1 are all still there.
        Assert.Equal(3, Count("Select * From QClass Where SubjectID=@0", DbConnect.CnMain, bank));

        // one code under two names makes one subject
        t.Rows.Clear();
        t.Rows.Add("ly", "Vật lý", "L1", "Cơ");
        t.Rows.Add("ly", "Vật lí", "L2", "Nhiệt");
        DraraRio.Data.ExternalData.Export(t, xlsx);
        // Names are not compared: "ly" under two names makes one subject with two units.
        Assert.Equal("Đã nhập 1 môn học và 2 đơn vị kiến thức", import().Last());
        Assert.Equal(new[] { "LY 00", "LY L1", "LY L2" }, DbConnect.Select("Select s.SubjectNbr||' '||c.ClassNbr From Subject s Join QClass c On c.SubjectID=s.SubjectID Where s.SubjectNbr='LY' Order By 1", DbConnect.CnMain).Rows.Cast<DataRow>().Select(r => r[0]));
    }
}
