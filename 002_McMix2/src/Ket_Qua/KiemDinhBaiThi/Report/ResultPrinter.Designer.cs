namespace SelvaRa.Marker
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using SelvaRa.Common;
    using PerpetuumSoft.Reporting.Chart.Win;
    using PerpetuumSoft.Reporting.Components;
    using PerpetuumSoft.Reporting.DOM;
    using PerpetuumSoft.Reporting.Export.Excel;
    using PerpetuumSoft.Reporting.Export.Pdf;
    using PerpetuumSoft.Reporting.Export.Rtf;
    using ElteLor.Data;

    public class ResultPrinter : Component
    {
        private IContainer components = null;
        private FileReportSlot fileReportSlot1;
        private ReportManager reportManager1;
        private static PdfExportFilter pdfFilter = new PdfExportFilter();
        private static ExcelExportFilter xlsFilter = new ExcelExportFilter();
        private static RtfExportFilter rtfFilter = new RtfExportFilter();

        public ResultPrinter()
        {
            this.InitializeComponent();
        }

        public ResultPrinter(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        public static void GetTTThisinh(DataTable tb, string key= "sbd")
        {
            if (!tb.Columns.Contains("malop")) tb.Columns.Add("malop");
            if (!tb.Columns.Contains("hoten")) tb.Columns.Add("hoten");
            if (!tb.Columns.Contains("ngaysinh")) tb.Columns.Add("ngaysinh");
            if (!tb.Columns.Contains("sbdmap")) tb.Columns.Add("sbdmap");

            if (!tb.Columns.Contains(key)) return;
            DataTable tt = DbConnect.Select("select *,ifnull(text1,studentcode) as sbdmap from student", DbConnect.CnMain);
            if (tt.Rows.Count > 0)
            {
                var join1 = from s in tb.AsEnumerable()
                            join student in tt.AsEnumerable() on s[key].AsString() equals student["StudentCode"].AsString().Trim()
                            select (s["malop"] = student["ClassName"]);
                join1.ToList();

                var join2 = from s in tb.AsEnumerable()
                            join student in tt.AsEnumerable() on s[key].AsString() equals student["StudentCode"].AsString().Trim()
                            select (s["hoten"] = student["StudentName"]);
                join2.ToList();

                var join3 = from s in tb.AsEnumerable()
                            join student in tt.AsEnumerable() on s[key].AsString() equals student["StudentCode"].AsString().Trim()
                            select (s["ngaysinh"] = student["Birthday"]);
                join3.ToList();

                var join4 = from s in tb.AsEnumerable()
                            join student in tt.AsEnumerable() on s[key].AsString() equals student["StudentCode"].AsString().Trim()
                            select (s["sbdmap"] = student["sbdmap"]);
                join4.ToList();
            }
        }

        public static void PrintMergeResult(string mon)
        {
            List<SubSubject> listSub = PubFuncs.ChildListSubject();
            DataTable tb = DbConnect.Select("Select locham,mautin,mamon,descr||' ('||mamon||')' as monthi,sbd,made,traloi,diem,diemtotal,diem as d1,@1 as kythi,@2 as ngaythi From vBaithi a, Subject b Where a.mamon=b.SubjectNbr And mamon=@0 And ifnull(xoa,0) <> -1 Order By mautin" + (SelvaRa.Scanner.PubVars.IsValid || SelvaRa.Scanner.PubVars.UseSD ? "" : " limit 20 "), listSub[0].Nbr, PublicVars.CurExamDescr, PublicVars.NgayThi);
            
            int idx = 2;
            for (int i = 1; i < listSub.Count; i++)
            {
                tb.Columns.Add("d" + idx, typeof(System.Double));
                DataTable tb1 = DbConnect.Select("Select locham,mautin,mamon,descr||' ('||mamon||')' as monthi,sbd,made,traloi,diem,diemtotal,0.0 as d1,@1 as kythi,@2 as ngaythi From vBaithi a, Subject b Where a.mamon=b.SubjectNbr And mamon=@0 And ifnull(xoa,0) <> -1 Order By mautin" + (SelvaRa.Scanner.PubVars.IsValid || SelvaRa.Scanner.PubVars.UseSD ? "" : " limit 20 "), listSub[i].Nbr, PublicVars.CurExamDescr, PublicVars.NgayThi);
                if (tb1.Rows.Count > 0)
                {
                    var join1 = from d in tb1.AsEnumerable()
                                join s in tb.AsEnumerable() on d["sbd"] equals s["sbd"] into lj
                                from r in lj.DefaultIfEmpty()
                                where r == null
                                select d;
                    foreach (var r in join1)
                    {
                        tb.Rows.Add(r.ItemArray)["diem"] = 0.0;
                    }
                }

                var join0 = from s in tb.AsEnumerable()
                            join d in tb1.AsEnumerable() on s["sbd"] equals d["sbd"] into lj
                            from r in lj.DefaultIfEmpty()
                            where r != null
                            select (s["d" + idx] = r["diem"]);

                join0.ToList();

                join0 = from s in tb.AsEnumerable()
                                join d in tb1.AsEnumerable() on s["sbd"] equals d["sbd"] into lj
                                from r in lj.DefaultIfEmpty()
                                where r != null
                                select (s["diem"] = s.Field<double>("diem") + r.Field<double>("diem"));

                join0.ToList();

                idx++;
            }

            for (int i = idx; i <= 5; i++)
            {
                tb.Columns.Add("d" + i, typeof(System.Double));
            }

            ReportGenerator gen = new ReportGenerator();
            string path = Report.GetReportPath("Ketquathigop.rst");
            gen.LoadTemplate(path);

            GroupHeader gheader = (GroupHeader)((ReportPage)gen.Template.Pages[0]).ControlByName("groupHeader1");
            var cq1 = (TextBox)((GroupHeader)gheader).ControlByName("cq1");
            var cq2 = (TextBox)((GroupHeader)gheader).ControlByName("cq2");

            var monThi = (TextBox)((GroupHeader)gheader).ControlByName("txtMonthi");
            monThi.Text = PublicVars.CurPaperInfo.Descr + " (" + PublicVars.CurPaperInfo.Nbr + ")";

            try
            {
                cq1.Text = PublicVars.RegCoName1;
                cq2.Text = PublicVars.RegCoName2;
            }
            catch { }

            if (PublicVars.Kyten != "")
            {
                GroupFooter gFooter = (GroupFooter)((ReportPage)gen.Template.Pages[0]).ControlByName("groupFooter1");
                TextBox tbKyTen = (TextBox)((GroupFooter)gFooter).ControlByName("kyten");
                tbKyTen.Text = String.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            }

            GroupHeader gHeader = (GroupHeader)((ReportPage)gen.Template.Pages[0]).ControlByName("groupHeader2");

            var s1 = PubFuncs.ChildListSubject();
            for (int s = 1; s <= s1.Count; s++)
            {
                var tbx = (TextBox)((GroupHeader)gHeader).ControlByName("txtm" + s);
                tbx.Text = s1[s - 1].Nbr;
            }

            GetTTThisinh(tb);

            tb.TableName = "Table";
            gen.DataSources.Add(tb.TableName, tb);

            Report.ShowReport(gen, path);
        }

        public static void PrintResult(string mon)
        {
            DataTable tb = DbConnect.Select("Select locham, mautin, mamon, descr||' ('||mamon||')' as monthi, sbd, made, traloi, diem, diemtotal, ketqua, @1 as kythi, @2 as ngaythi From vBaithi a, Subject b Where a.mamon=b.SubjectNbr And (mamon=@0 or a.mamon in (select subjectnbr from subject where subjectgroupid in (select subjectid from subject where subjectnbr=@0))) And ifnull(xoa,0)>=0 Order By sbd, a.mamon, locham, mautin", mon, PublicVars.CurExamDescr, PublicVars.NgayThi);
            ReportGenerator gen = new ReportGenerator();
            string path = Report.GetReportPath("Ketquathi.rst");
            gen.LoadTemplate(path);

            GroupHeader gheader = (GroupHeader)((ReportPage)gen.Template.Pages[0]).ControlByName("groupHeader1");
            var cq1 = (TextBox)((GroupHeader)gheader).ControlByName("cq1");
            var cq2 = (TextBox)((GroupHeader)gheader).ControlByName("cq2");

            try
            {
                cq1.Text = PublicVars.RegCoName1;
                cq2.Text = PublicVars.RegCoName2;
            }
            catch { }

            if (PublicVars.Kyten != "")
            {
                GroupFooter gFooter = (GroupFooter)((ReportPage)gen.Template.Pages[0]).ControlByName("groupFooter1");
                TextBox tbKyTen = (TextBox)((GroupFooter)gFooter).ControlByName("kyten");
                tbKyTen.Text = String.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            }

            GetTTThisinh(tb);
            if(tb.Rows.Count > 0)
                tb = tb.AsEnumerable().OrderBy(r => r["mamon"]).ThenBy(r => r["locham"].AsString()).ThenBy(r => r["mautin"]).CopyToDataTable();

            tb.TableName = "Table";
            gen.DataSources.Add(tb.TableName, tb);
            Report.ShowReport(gen, path);
        }

        public static void PrintResultDetail(string mon)
        {
            DataTable tb = DbConnect.Select("Select mamon, descr||' ('||mamon||')' as monthi, sbd, made, traloi, diem, @1 as kythi, @2 as ngaythi From vBaithi a, Subject b Where a.mamon=b.SubjectNbr And (mamon=@0 or mamon in (select subjectnbr from subject where subjectgroupid in (select subjectid from subject where subjectnbr=@0))) And ifnull(xoa,0)>=0 Order By sbd, mautin", mon, PublicVars.CurExamDescr, PublicVars.NgayThi);
            ReportGenerator gen = new ReportGenerator();
            string path = Report.GetReportPath("baocaoKetqua.rst");
            gen.LoadTemplate(path);

            GroupHeader gheader = (GroupHeader)((ReportPage)gen.Template.Pages[0]).ControlByName("groupHeader1");
            var cq1 = (TextBox)((GroupHeader)gheader).ControlByName("cq1");
            var cq2 = (TextBox)((GroupHeader)gheader).ControlByName("cq2");

            try
            {
                cq1.Text = PublicVars.RegCoName1;
                cq2.Text = PublicVars.RegCoName2;
            }
            catch { }

            if (PublicVars.Kyten != "")
            {
                GroupFooter gFooter = (GroupFooter)((ReportPage)gen.Template.Pages[0]).ControlByName("groupFooter1");
                TextBox tbKyTen = (TextBox)((GroupFooter)gFooter).ControlByName("kyten");
                tbKyTen.Text = String.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            }

            GetTTThisinh(tb);

            tb.TableName = "Table";
            gen.DataSources.Add(tb.TableName, tb);

            Report.ShowReport(gen, path);
        }

        public static void PrintReport(string mon)
        {
            DataTable tb = DbConnect.Select("Select *,'' as tenfile, @1 as temmon, @2 as kythi, @3 as ngaythi From vBienban Where mamon=@0 or mamon in (select subjectnbr from subject where subjectgroupid in (select subjectid from subject where subjectnbr=@0)) Order By gid,mamon,mautin", mon, PublicVars.CurPaperInfo.Descr, PublicVars.CurExamDescr, PublicVars.NgayThi);
            DataTable bt = DbConnect.Select("select mautin, traloi0 as traloi, mamon, tenfile from vbaithi where mamon=@0 or mamon in (select subjectnbr from subject where subjectgroupid in (select subjectid from subject where subjectnbr=@0))", mon);

            tb.AsEnumerable().Select(r =>
            {
                var r1 = bt.AsEnumerable().FirstOrDefault(x => x["mamon"].ToString() == r["mamon"].ToString() && x["mautin"].ParseInt(0) == r["mautin"].ParseInt(0));
                if (r1 != null)
                {
                    var fn = r1["tenfile"].AsString();
                    r["tenfile"] = (fn.Length > 10 ? "..." : "");
                    fn = fn.PadLeft(10, ' ');
                    r["tenfile"] = r["tenfile"].ToString() + fn.Substring(fn.Length - 10);

                    if (r["gid"].ParseInt(0) == 1)
                    {
                        var l1 = from t in r1["traloi"].ToString().AsEnumerable().Select((t, ix) => new { ix = ix + 1, o = t.ToString(), n = r["traloi"].AsString()[ix].ToString() }) where t.o != t.n select t;
                        var l2 = from t1 in l1 select string.Format("{0}: {1}->{2}", t1.ix, t1.o, t1.n);
                        var q = l2.ToArray<string>();
                        r["traloi"] = string.Join(", ", q);
                    }
                }
                return true;
            }).ToList();

            if (tb.Rows.Count == 0)
            {
                tb.Rows.Add(tb.NewRow());
                tb.Rows[0]["descr"] = PublicVars.CurPaperInfo.Descr;
                tb.Rows[0]["mamon"] = PublicVars.CurPaperInfo.Nbr;
            }

            ReportGenerator gen = new ReportGenerator();
            string path = Report.GetReportPath("Bienban.rst");
            gen.LoadTemplate(path);

            GroupHeader gheader = (GroupHeader)((ReportPage)gen.Template.Pages[0]).ControlByName("groupHeader1");
            var cq1 = (TextBox)((GroupHeader)gheader).ControlByName("cq1");
            var cq2 = (TextBox)((GroupHeader)gheader).ControlByName("cq2");

            try
            {
                cq1.Text = PublicVars.RegCoName1;
                cq2.Text = PublicVars.RegCoName2;
            }
            catch { }

            if (PublicVars.Kyten != "")
            {
                GroupFooter gFooter = (GroupFooter)((ReportPage)gen.Template.Pages[0]).ControlByName("groupFooter1");
                TextBox tbKyTen = (TextBox)((GroupFooter)gFooter).ControlByName("kyten");
                tbKyTen.Text = String.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            }

            tb.TableName = "Table";
            gen.DataSources.Add(tb.TableName, tb);

            Report.ShowReport(gen, path);
        }

        public static void PrintOne(string mamon, string mautin)
        {
            DbTools.LoadOption("");
            DataTable tb = DbConnect.Select("Select '' as monthi,'' as kythi,sbd,made,traloi,locham,diemtotal,ketqua From vBaithi Where mamon=@0 And mautin=@1", mamon, mautin.ParseInt(0));
            if (tb.Rows.Count == 0) return;

            string dachon = tb.Rows[0]["traloi"].AsString();
            string maDe = tb.Rows[0]["made"].AsString();
            string sbd = tb.Rows[0]["sbd"].AsString();
            string locHam = tb.Rows[0]["locham"].AsString();
            string kq = tb.Rows[0]["ketqua"].ToString();

            tb.Rows.Clear();

            tb.Columns.Add("cauhoi", typeof(int));
            tb.Columns.Add("chon");
            tb.Columns.Add("op");
            tb.Columns.Add("dapan");
            tb.Columns.Add("diem");
            tb.Columns.Add("diemtru");
            tb.Columns.Add("op1", typeof(float));
            tb.Columns.Add("op2", typeof(float));
            tb.Columns.Add("sum", typeof(float));
            tb.Columns.Add("tru", typeof(float));

            Hashtable h = DbTools.LoadDapan(mamon, maDe);
            char[] dapan = (char[])h["dapan"];
            decimal[] diem = (decimal[])h["diem"];
            decimal[] diemtru = (decimal[])h["diemtru"];

            int op = DbTools.CheckOption(dachon);

            DataRow r;
            decimal sum = 0, op1 = 0, op2 = 0, tru = 0;

            for (int i = 0; i < Math.Min(dapan.Length, dachon.Length); i++)
            {
                r = tb.NewRow();
                r["cauhoi"] = i + 1;
                r["sbd"] = sbd;
                r["monthi"] = PublicVars.CurPaperInfo.Descr;
                r["kythi"] = PublicVars.CurExamDescr;
                r["locham"] = locHam;
                r["op"] = op;
                r["ketqua"] = kq;
                r["chon"] = dachon[i];
                r["dapan"] = dapan[i];
                if (dapan[i] == dachon[i] || diem[i] < 0)
                {
                    r["diem"] = diem[i];
                    decimal d = Math.Abs(diem[i]);
                    if (i >= DbTools.From1 - 1 && i < DbTools.From1 + DbTools.No1 - 1) op1 += d;
                    else if (i >= DbTools.From2 - 1 && i < DbTools.From2 + DbTools.No2 - 1) op2 += d;
                    else
                        sum += d;
                }
                else if (dachon[i] == '-')
                {
                }
                else
                {
                    if (diemtru[i] != 0)  
                    {
                        r["diemtru"] = diemtru[i];
                        if (i >= DbTools.From1 - 1 && i < DbTools.From1 + DbTools.No1 - 1) op1 -= diemtru[i];
                        else if (i >= DbTools.From2 - 1 && i < DbTools.From2 + DbTools.No2 - 1) op2 -= diemtru[i];
                        else
                            sum -= diemtru[i];
                    }
                }
                tb.Rows.Add(r);
            }
            tru = 0;

            if (op != 0)
            {
                switch (DbTools.MarkOpt)
                {
                    case 1: sum += op1 > op2 ? op1 : op2; break;
                    case 2: if (op != 3) sum += op1 > op2 ? op1 : op2; break;
                    case 3: if (op == 3) sum += op1; else sum += op1 > op2 ? op1 : op2; break;
                    case 4: if (op == 3) sum += op2; else sum += op1 > op2 ? op1 : op2; break;
                    default: if (op == 3) sum = 0; else sum += op1 > op2 ? op1 : op2; break;
                }

                tru = sum * DbTools.Minus / 100;
                sum -= sum * DbTools.Minus / 100;
            }

            sum = Math.Round(sum * DbTools.RoundMode, MidpointRounding.AwayFromZero) / DbTools.RoundMode;
            tru = Math.Round(tru * DbTools.RoundMode, MidpointRounding.AwayFromZero) / DbTools.RoundMode;

            if (sum < DbTools.MinPoint) sum = DbTools.MinPoint;
            if (sum > DbTools.MaxPoint) sum = DbTools.MaxPoint;

            foreach (var item in tb.Rows)
            {
                var row = item as DataRow;
                row["op1"] = op1;
                row["op2"] = op2;
                row["sum"] = sum;
                row["tru"] = tru;
            }

            ReportGenerator gen = new ReportGenerator();

            string path = Report.GetReportPath("ketquathi1bai.rst");
            gen.LoadTemplate(path);

            GroupHeader gheader = (GroupHeader)((ReportPage)gen.Template.Pages[0]).ControlByName("groupHeader1");
            var cq1 = (TextBox)((GroupHeader)gheader).ControlByName("cq1");
            var cq2 = (TextBox)((GroupHeader)gheader).ControlByName("cq2");

            try
            {
                cq1.Text = PublicVars.RegCoName1;
                cq2.Text = PublicVars.RegCoName2;
            }
            catch { }

            if (PublicVars.Kyten != "")
            {
                GroupFooter gFooter = (GroupFooter)((ReportPage)gen.Template.Pages[0]).ControlByName("groupFooter1");
                TextBox tbKyTen = (TextBox)((GroupFooter)gFooter).ControlByName("kyten");
                if(tbKyTen != null) tbKyTen.Text = String.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            }

            GetTTThisinh(tb);

            tb.TableName = "Table";
            tb.DefaultView.Sort = "cauhoi";
            gen.DataSources.Add(tb.TableName, tb.DefaultView);

            Report.ShowReport(gen, path);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportManager1 = new ReportManager(this.components);
            this.fileReportSlot1 = new FileReportSlot(this.components);
            this.reportManager1.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.Reports.AddRange(new ReportSlot[] { this.fileReportSlot1 });
            this.fileReportSlot1.FilePath = "E:\\work\\Ketquathi.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
        }
    }
}
