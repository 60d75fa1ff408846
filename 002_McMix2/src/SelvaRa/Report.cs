/*
 * Builds SQLite-backed reports with the PerpetuumSoft engine and shows them in a preview window.
 * Each public Show method first calls LoadReport, which picks a .rst template, loads it into the
 * shared ReportGenerator and fills the header and signature boxes. It then queries data through
 * ThongKe or SqlExec, registers the result as a data source and calls ShowTemplate, which either
 * opens the designer or prepares and previews the report. The generator, the last template name
 * and the connection string are instance state shared by all these calls, so a template must be
 * loaded before its controls are edited or data is added.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using SelvaRa.Common;
using ElteLor.Windows.Forms;
using PerpetuumSoft.Reporting.Export.Rtf;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Framework.Drawing;
using TextBox = PerpetuumSoft.Reporting.DOM.TextBox;


namespace SelvaRa
{
    public class Report
    {
        /// <summary>
        /// Set once a ReportGenerator exists, by InitReportEngine or LoadReport; both check it so
        /// the generator is created only once per instance.
        /// </summary>
        private bool bIsInit;
        /// <summary>
        /// Shared generator whose Template is replaced on every LoadReport call, so only one report
        /// is being built at a time.
        /// </summary>
        private ReportGenerator rpt;
        private PdfExportFilter pdfFilter;
        private ExcelExportFilter xlsFilter;
        private RtfExportFilter rtfFilter;
        /// <summary>
        /// Taken from DbConnect when the instance is created; StrConnect can replace it, and every
        /// query opens a new SQLiteConnection from whatever value it holds then.
        /// </summary>
        private string cnn = DbConnect.Connection.ConnectionString;
        private bool isDesignView = false;
        /// <summary>
        /// Name of the last template passed to LoadReport; ShowTemplate hands it to the designer.
        /// </summary>
        private string file = "";
        public Report()
        {
            bIsInit = false;
            pdfFilter = new PdfExportFilter();
            pdfFilter.EmbedFonts = true;
            pdfFilter.ImageQuality = 75;
            pdfFilter.ImageResolution = 96;
            pdfFilter.KeepOriginalImageResolutionAndQuality = true;
            xlsFilter = new ExcelExportFilter();
            xlsFilter.Accuracy = 10f;
            xlsFilter.ExportMode = ExportMode.Cells;
            rtfFilter = new RtfExportFilter();
            rtfFilter.Accuracy = 10f;
        }

        public String StrConnect
        {
            get { return cnn; }
            set { cnn = value; }
        }

        public bool IsDesignView
        {
            get { return isDesignView; }
            set { isDesignView = value; }
        }

        public void Report1(String d1, String d2)
        {
            ShowReport("1", d1, d2, "");
        }

        public void Report2(String d1, String d2, String lstSub)
        {
            ShowReport("2", d1, d2, lstSub);
        }

        /// <summary>
        /// Any type other than "1" is treated as "2", which picks template TkNnganhang1.rst or
        /// TkNnganhang2.rst and the matching ThongKe query. Only type 2 writes the date range into
        /// the "ngay" box; for example, with only d2 given, just " Đến d/m/y" is appended to the
        /// box's template text.
        /// </summary>
        public void ShowReport(String type, String d1, String d2, String lstSub)
        {

            if (type != "1") type = "2";
            // An unfilled masked date "  /  /  " becomes "", which ThongKe then sends as NULL,
            // meaning no bound.
            d1 = d1.Replace("  /  /  ", "").Trim();
            d2 = d2.Replace("  /  /  ", "").Trim();
            LoadReport("TkNnganhang" + type + ".rst");
            // The template must have groupHeader1 with a "ngay" text box even for type 1, since
            // both are looked up before branching.
            GroupHeader groupHeader = (GroupHeader)rpt.Template.Pages[0].ControlByName("groupHeader1");
            TextBox ngay = (TextBox)groupHeader.ControlByName("ngay");
            DataTable dt;
            if (type == "1")
            {
                dt = ThongKe1(d1, d2, cnn);
            }
            else
            {
                dt = ThongKe2(d1, d2, lstSub, cnn);
                dt.DefaultView.Sort = "subid,grpid";
                // The box is hidden when lstSub is null or when both dates are empty; otherwise
                // the Từ and Đến parts are appended only for the dates that are present.
                if (lstSub != null)
                {
                    if (d1 != "" || d2 != "")
                    {
                        if (d1 != "")
                        {
                            // DateTime.Parse reads the string with the current culture's date
                            // format.
                            DateTime tmd1 = DateTime.Parse(d1);
                            ngay.Text += " Từ " + tmd1.Day.AsString() + "/" + tmd1.Month.AsString() + "/" + tmd1.Year.AsString();
                        }
                        if (d2 != "")
                        {
                            DateTime tmd2 = DateTime.Parse(d2);
                            ngay.Text += " Đến " + tmd2.Day.AsString() + "/" + tmd2.Month.AsString() + "/" + tmd2.Year.AsString();
                        }
                    }
                    else ngay.Visible = false;
                }
                else ngay.Visible = false;
            }
            // ThongKe names its table "Table", so this is the data source name the template binds
            // to.
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        /// <summary>
        /// Calls the stored procedure Proc_TKNganHang with named parameters type, from, to and sub.
        /// Null or empty text becomes DBNull so the procedure receives NULL. The adapter's Fill
        /// opens and closes the connection itself.
        /// </summary>
        private DataTable ThongKe(String type, String from, String to, String sublist, String conn)
        {
            SQLiteConnection cnn = new SQLiteConnection(conn);
            SQLiteCommand cmd = new SQLiteCommand("Proc_TKNganHang", cnn) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.AddWithValue("type", type);
            if (from != null && from != "") cmd.Parameters.AddWithValue("from", from);
            else cmd.Parameters.AddWithValue("from", DBNull.Value);
            if (to != null && to != "") cmd.Parameters.AddWithValue("to", to);
            else cmd.Parameters.AddWithValue("to", DBNull.Value);
            if (sublist == null || sublist.Length == 0) cmd.Parameters.AddWithValue("sub", DBNull.Value);
            else cmd.Parameters.AddWithValue("sub", sublist);
            SQLiteDataAdapter ada = new SQLiteDataAdapter(cmd);
            DataTable dt = new DataTable("Table");
            ada.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Passes "" for the subject list, which ThongKe turns into NULL.
        /// </summary>
        public DataTable ThongKe1(String from, String to, String conn)
        {
            return ThongKe("1", from, to, "", conn);
        }

        public DataTable ThongKe2(String from, String to, String sublist, String conn)
        {
            return ThongKe("2", from, to, sublist, conn);
        }


        //---------2. Thong tin De mau-------------
        public DataTable SampleReport(String sqlFunc, String filter)
        {
            return SqlExec(sqlFunc, filter);
        }

        public void ShowTTDeMau(String filter)
        {
            LoadReport("TTDeMau.rst");
            DataSet ds = TTDeMau(filter);
            rpt.DataSources.Add(ds.DataSetName, ds);
            ShowTemplate();
        }

        /// <summary>
        /// Builds a dataset named "ds" with a child table from func_TTDeMau and a parent table from
        /// SamplePaper, both filtered by the same text. The relation links PaperID to papid with
        /// default constraints, so PaperID must be unique and each papid must match a parent row,
        /// or Add throws.
        /// </summary>
        public DataSet TTDeMau(String filter)
        {
            DataSet ds = new DataSet("ds");
            ds.Tables.Add(SampleReport("dbo.func_TTDeMau()", filter));

            SQLiteConnection cnn = new SQLiteConnection(this.cnn);
            // The filter is appended verbatim, so it must be empty or start with a space and a
            // Where clause.
            SQLiteDataAdapter ada = new SQLiteDataAdapter("Select * From SamplePaper" + filter, cnn);
            DataTable dt = new DataTable("parent");
            ada.Fill(dt);
            ds.Tables.Add(dt);
            ds.Relations.Add(dt.Columns["PaperID"], ds.Tables[0].Columns["papid"]);
            return ds;
        }
        //-------3. Danh sach De mau-----------
        public void ShowDSDeMau(String filter)
        {
            LoadReport("DSDeMau.rst");
            DataTable dt = DSDeMau(filter);
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public DataTable DSDeMau(String filter)
        {
            return SqlExec("dbo.func_DSDeMau()", filter);
        }

        //--------4. Thong ke ma tran de mau-------------
        private void RemoveText(PerpetuumSoft.Reporting.DOM.Page p, int to)
        {
            int from;
            bool show;
            int remove;
            if (to > 5)
            {
                from = 7;
                show = true;
                remove = 9 - to;
            }
            else
            {
                remove = 5 - to;
                from = to + 1;
                to = 5;
                show = false;
            }
            // A Vector is used only to convert a centimetre length to the engine's internal unit;
            // the X component is the width to remove.
            float width = (float)new Vector(remove * 2.0063, 0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit).X;
            TextBox c;
            c = (TextBox)p.ControlByName("c");
            c.Size = new Vector(c.Size.X - width, c.Size.Y);
            c = (TextBox)p.ControlByName("c01");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("c02");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("c0");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("h01");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("h02");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("f01");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("f02");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("d01");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            c = (TextBox)p.ControlByName("d02");
            c.Location = new Vector(c.Location.X - width, c.Location.Y);
            // Each column index i owns nine boxes (c, h, f and d rows with suffixes 1 and 2, plus
            // c{i}), and all of them get the same visibility.
            for (int i = from; i <= to; i++)
            {
                c = (TextBox)p.ControlByName("c" + i.AsString() + "1");
                c.Visible = show;
                c = (TextBox)p.ControlByName("c" + i.AsString() + "2");
                c.Visible = show;
                c = (TextBox)p.ControlByName("c" + i.AsString());
                c.Visible = show;
                c = (TextBox)p.ControlByName("h" + i.AsString() + "1");
                c.Visible = show;
                c = (TextBox)p.ControlByName("h" + i.AsString() + "2");
                c.Visible = show;
                c = (TextBox)p.ControlByName("f" + i.AsString() + "1");
                c.Visible = show;
                c = (TextBox)p.ControlByName("f" + i.AsString() + "2");
                c.Visible = show;
                c = (TextBox)p.ControlByName("d" + i.AsString() + "1");
                c.Visible = show;
                c = (TextBox)p.ControlByName("d" + i.AsString() + "2");
                c.Visible = show;
            }
        }

        /// <summary>
        /// Returns without showing anything when paper is empty or has no row in
        /// SamplePaperMatrix0. NumberOfRange chooses the wide template above 5, and RemoveText must
        /// run before the headers c1..cN are filled from RangeName1..N.
        /// </summary>
        public void ShowTKMTDeMau(String paper)
        {
            if (paper == null || paper == "") return;
            SQLiteConnection cnn = new SQLiteConnection(this.cnn);
            // PaperID is cast to text and compared with the quoted value, so the match depends on
            // the text form stored for it.
            SQLiteDataAdapter ada = new SQLiteDataAdapter("Select * From SamplePaperMatrix0 Where cast(PaperID as nvarchar(100))='" + SqlQuote(paper) + "'", cnn);
            DataTable dt = new DataTable();
            ada.Fill(dt);
            if (dt.Rows.Count == 0) return;
            int num = dt.Rows[0]["NumberOfRange"].ParseInt();
            if (num > 5)
                LoadReport("MTrDeMau2.rst");
            else
                LoadReport("MTrDeMau1.rst");
            RemoveText(rpt.Template.Pages[0], num);
            Page cont = rpt.Template.Pages[0];
            for (int i = 1; i <= num; i++)
            {
                TextBox tb = (TextBox)cont.ControlByName("c" + i.AsString());
                tb.Text = dt.Rows[0]["RangeName" + i.AsString()].AsString();
            }
            // Table data comes from func_TKMTDeMau filtered on papid with the same quoted paper
            // value.
            dt = TKMTDeMau("Where cast(papid as nvarchar(100))='" + SqlQuote(paper) + "'");
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public DataTable TKMTDeMau(String filter)
        {
            return SqlExec("dbo.func_TKMTDeMau()", filter);
        }

        public DataTable TKSLDeMau(String filter)
        {
            return SqlExec("dbo.func_TKSLDeMau()", filter);
        }

        public void ShowTKSLDeMau(String filter)
        {
            LoadReport("TKSLDeMau.rst");
            DataTable dt = TKSLDeMau(filter);
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public void ShowTTDeHoanvi(Guid pid)
        {
            LoadReport("TTDeHoanvi.rst");
            DataTable dt = TTDeHoanvi(" Where PaperID=@0 And SubjectID=@1", pid, PublicVars.CurPaperInfo.ID);
            dt.DefaultView.Sort = "cautron";
            rpt.DataSources.Add(dt.TableName, dt.DefaultView);
            ShowTemplate();
        }

        /// <summary>
        /// Reads _SwapInfo for the current subject and adds text columns for the swap string, the
        /// exam description and the exam date. It then fills stHoanvi in each row and shifts the
        /// question numbers before previewing.
        /// </summary>
        public void ShowTTDeHoanvi()
        {
            LoadReport("TTDeHoanvi.rst");
            // ExamDescr is escaped inline with the same quote doubling that SqlQuote performs.
            DataTable dt = DbConnect.Select("Select *,' ' as stHoanvi,'" + PublicVars.CurExamDescr.Replace("'", "''") + "' as ExamDescr ,'" + SqlQuote(PublicVars.NgayThi) + "' as ngaythi, '" + SqlQuote(PublicVars.CurExamDescr) + "' as kythi From _SwapInfo Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
            dt.TableName = "Table";
            string hvstr = "";
            foreach (DataRow r in dt.Rows)
            {
                hvstr = "";
                // Joins Troncl1..TronclN with dashes; for example, N = 3 with values 2, 1, 3 gives
                // "-2-1-3", which becomes "2-1-3". With N = 0 the string stays "" and is not
                // trimmed.
                for (int i = 1; i <= PublicVars.CurPaperInfo.NoOfAnswers; i++)
                {
                    hvstr += "-" + r["Troncl" + i.AsString()].AsString();
                }
                if (hvstr != "") hvstr = hvstr.Substring(1);
                r["stHoanvi"] = hvstr;
                // Renumbers from the paper's start question; for example, Start 11 turns cauhoi 1
                // into 11. The casts expect the values as long, SQLite's integer type.
                if (PublicVars.CurPaperInfo.Start > 1)
                {
                    r["cauhoi"] = ((long)r["cauhoi"]) + PublicVars.CurPaperInfo.Start - 1;
                    r["cautron"] = ((long)r["cautron"]) + PublicVars.CurPaperInfo.Start - 1;
                }
            }
            GroupHeader gh = (GroupHeader)rpt.Template.Pages[0].ControlByName("groupHeader1");
            TextBox cq1 = (TextBox)gh.ControlByName("cq1");
            TextBox cq2 = (TextBox)gh.ControlByName("cq2");
            // LoadReport has already filled these boxes; any failure here is ignored.
            try
            {
                cq1.Text = PublicVars.RegCoName1;
                cq2.Text = PublicVars.RegCoName2;
            }
            catch { }
            dt.DefaultView.Sort = "SwPaperNbr,cautron";
            rpt.DataSources.Add(dt.TableName, dt.DefaultView);
            ShowTemplate();
        }

        public DataTable TTDeHoanvi(String filter, params object[] prams)
        {
            return SqlExec("_SwapInfo", filter, prams);
        }

        public void ShowTTDeChuan(String pid)
        {
            LoadReport("TTDeChuan.rst");
            // new Guid throws FormatException when pid is not a valid GUID string.
            DataTable dt = SqlExec("_StdAnswer", " Where PaperID=@0", new Guid(pid));
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public DataTable TTDeChuan(String filter)
        {
            return SqlExec("_StdAnswer", filter);
        }

        /// <summary>
        /// parameters needs at least 19 entries. Entries 0..17 fill boxes p1..p18, and entry 18
        /// equal to "1" picks the before-adjustment label for p19; any other value picks the
        /// after-adjustment label.
        /// </summary>
        public void ShowPTDulieuCham(String sql, String[] parameters)
        {
            LoadReport("PTDulieuCham.rst");
            DataTable dt = SqlExec(sql);
            rpt.DataSources.Add(dt.TableName, dt);
            for (int i = 0; i < 18; i++)
            {
                TextBox tb = (TextBox)rpt.Template.Pages[0].ControlByName("p" + (i + 1).AsString());
                tb.Text = parameters[i];
            }
            TextBox tb2 = (TextBox)rpt.Template.Pages[0].ControlByName("p19");
            if (parameters[18] == "1") tb2.Text = "(Trước Hiệu Chỉnh)";
            else tb2.Text = "(Sau Hiệu Chỉnh)";
            ShowTemplate();
        }

        /// <summary>
        /// Packs the twenty strings in order, so p19 lands at index 18 and chooses the label.
        /// </summary>
        public void ShowPtDlCham(String sql, String p1, String p2, String p3, String p4, String p5, String p6, String p7, String p8, String p9, String p10, String p11, String p12, String p13, String p14, String p15, String p16, String p17, String p18, String p19, String p20)
        {
            String[] ps = new string[20] { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20 };
            ShowPTDulieuCham(sql, ps);
        }

        public void ShowKDXacSuat(String exam, String unilist, String sub, float p)
        {
            LoadReport("Inxacsuat.rst");
            // String arguments go through SqlQuote into quoted literals; p is written as a bare
            // numeric literal with AsString.
            DataTable dt = SqlExec("dbo.f_kdxacsuat('" + SqlQuote(exam) + "','" + SqlQuote(unilist) + "','" + SqlQuote(sub) + "'," + p.AsString() + ")", "");
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public void ShowInDokho(String sub)
        {
            LoadReport("Indokho.rst");
            DataTable dt = SqlExec("dbo.f_indokho('" + SqlQuote(sub) + "')", "");
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        /// <summary>
        /// Both templates use the same f_intktl data; th only chooses which layout is loaded.
        /// </summary>
        private void InTraloi(String sub, bool th)
        {
            String RptFile;
            if (th) RptFile = "InTonghop.rst";
            else RptFile = "Intraloi.rst";
            LoadReport(RptFile);
            DataTable dt = SqlExec("dbo.f_intktl('" + SqlQuote(sub) + "')", "");
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public void ShowInTonghop(String sub)
        {
            InTraloi(sub, true);
        }

        public void ShowInTraloi(String sub)
        {
            InTraloi(sub, false);
        }

        /// <summary>
        /// sobo picks the template and passes 1 or 0 as the function's second argument.
        /// </summary>
        private void InThongKeDiem(String sub, bool sobo)
        {
            String RptFile;
            if (sobo) RptFile = "InThongke.rst";
            else RptFile = "InThongke2.rst";
            LoadReport(RptFile);
            DataTable dt = SqlExec("dbo.f_tkdiemts('" + SqlQuote(sub) + "'," + (sobo ? "1)" : "0)"), "");
            rpt.DataSources.Add(dt.TableName, dt);
            ShowTemplate();
        }

        public void ShowInTKSobo(String sub)
        {
            InThongKeDiem(sub, true);
        }

        public void ShowInTKTbinh(String sub)
        {
            InThongKeDiem(sub, false);
        }

        /// <summary>
        /// Turns null into "" and doubles single quotes so the value can sit inside a '...'
        /// literal; for example, a'b becomes a''b.
        /// </summary>
        private static string SqlQuote(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Concatenates the source and the filter directly; for example, "dbo.func_DSDeMau()" + "
        /// Where x=1" yields "Select * From dbo.func_DSDeMau() Where x=1".
        /// </summary>
        private DataTable SqlExec(String func, String filter, params object[] prams)
        {
            return SqlExec("Select * From " + func + filter, prams);
        }

        private DataTable SqlExec(String sql, params object[] prams)
        {
            SQLiteConnection cnn = new SQLiteConnection(this.cnn);
            SQLiteDataAdapter ada = new SQLiteDataAdapter(sql, cnn);
            for (int i = 0; i < prams.Length; i++)
            {
                SQLiteParameter p = new SQLiteParameter("@" + i.ToString()) { Value = prams[i] };
                ada.SelectCommand.Parameters.Add(p);
            }
            DataTable dt = new DataTable("Table");
            ada.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Creates the generator only once. Loading an empty template and opening the designer may
        /// throw, and any exception is swallowed, so the flag is set even when that step fails.
        /// </summary>
        public void InitReportEngine()
        {
            if (bIsInit) return;
            rpt = new ReportGenerator();
            try
            {
                rpt.LoadTemplate("");
                rpt.DesignTemplate();
            }
            catch
            {
            }
            bIsInit = true;
        }

        /// <summary>
        /// Prefers the Reports folder beside the executable when the file exists there. Otherwise
        /// it returns the RptSource path without checking that the file exists, so a missing file
        /// surfaces in LoadTemplate.
        /// </summary>
        public static string GetReportPath(String name)
        {
            String mypath = Path.Combine(Program.ExeDir, "Reports");

            if (File.Exists(Path.Combine(mypath, name))) return Path.Combine(mypath, name);
            else
            {
                String rptpath = Path.Combine(Program.ExeDir, "RptSource");
                return Path.Combine(rptpath, name);
            }
        }

        /// <summary>
        /// Creates the generator if needed, clears the current template and loads the named file.
        /// On a load error it shows the message and returns with Template still null, which
        /// ShowReport checks for.
        /// </summary>
        public void LoadReport(String template)
        {
            if (!bIsInit)
            {
                rpt = new ReportGenerator();
                bIsInit = true;
            }
            try
            {
                file = template;
                rpt.Template = null;
                rpt.LoadTemplate(GetReportPath(template));
            }
            catch (Exception x)
            {
                MsgBox.Show(x.Message, "FROM DLL");
                return;
            }
            // Every template must contain groupHeader1 with cq1 and cq2. groupFooter1 is needed
            // only when Kyten is non-empty, and its kyten box is optional.
            GroupHeader gh = (GroupHeader)rpt.Template.Pages[0].ControlByName("groupHeader1");
            TextBox cq1 = (TextBox)gh.ControlByName("cq1");
            TextBox cq2 = (TextBox)gh.ControlByName("cq2");
            cq1.Text = PublicVars.RegCoName1;
            cq2.Text = PublicVars.RegCoName2;
            if (PublicVars.Kyten != "")
            {
                GroupFooter gf = (GroupFooter)rpt.Template.Pages[0].ControlByName("groupFooter1");
                if (gf.ControlByName("kyten") != null)
                {
                    TextBox kyten = (TextBox)gf.ControlByName("kyten");
                    // Kyten is used as a format string, with {0} as the day, {1} as the month and
                    // {2} as the year of the current date.
                    kyten.Text = String.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
                }
            }
        }

        private void ShowTemplate()
        {
            Report.ShowReport(rpt, file);
        }

        /// <summary>
        /// Does nothing when no template is loaded. For customers with the Edit flag, Yes opens the
        /// designer on the given file and skips the preview, while No or Cancel continue to the
        /// preview. Prepare runs twice with exceptions ignored, and then a maximized modal preview
        /// shows the result.
        /// </summary>
        public static void ShowReport(ReportGenerator rpt, String file = "")
        {
            if (rpt.Template == null) return;
            if (PublicVars.CustomerInfo != null && PublicVars.CustomerInfo.Edit)
            {
                if (MsgBox.Show("Mở chức năng chỉnh sửa báo biểu trước?", MsgBoxButton.YesNoCancel) == DialogResult.Yes)
                {
                    rpt.DesignTemplate(file);
                    return;
                }
            }
            try
            {
                rpt.Prepare();
                rpt.Prepare();
            }
            catch
            {
            }
            PerpetuumSoft.Reporting.View.PreviewForm frm = new PerpetuumSoft.Reporting.View.PreviewForm(rpt);
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowDialog();
        }
    }
}
