/*
 * Runs the main window. The left tree lists exams from the main database, and the right tree lists
 * the subjects/papers of the selected exam. Each selection writes shared state in PublicVars,
 * which the opened dialogs then read. Selecting an exam disposes and reopens the per-exam
 * DbConnect connection, rebuilds the subject tree and enables the exam and subject actions.
 * Selecting a subject enables actions by selection count and by group/merge flags. On load the
 * form sets the title, runs key checks that start background timers, and fills the exam list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.Exam;
using SelvaRa.TreeHelper;
using BELVIVEL.Common.Security;
using SelvaRa.Scanner;
using System.Reflection;
using System.Security.Principal;
using SelvaRa.Common;
using SelvaRa.Lists;
using SelvaRa.Question;
using System.Drawing.Imaging;
using System.Diagnostics;
using ElteLor.Windows.Forms;

namespace SelvaRa
{
	internal partial class MainFormMix : FormBase
	{
		/// <summary>
		/// Base address for the update check. BrowseServer appends a manifest name to it, and also
		/// a package name plus ".zip".
		/// </summary>
		internal const string ServerUrl = @"http://www.vendor.example/mctestlite";
		/// <summary>
		/// Re-evaluated on every read. It is true only when the lower-cased executable path ends
		/// with the given file name.
		/// </summary>
		internal static bool IsBankLite {get {return StringFunctions.LowerCase(Application.ExecutablePath).EndsWith("selvara2.exe");}}
		
		/// <summary>
		/// Path of a batch file that OnClosed runs through cmd.exe. An empty string means nothing
		/// is started.
		/// </summary>
		string updateBatch = "";
		private MirenoTree tvSubject;
		private ContextMenuStrip popupSubject;
		private ToolStripMenuItem mnuSubAdd;
		private ToolStripMenuItem mnuSubEdit;
		private ToolStripMenuItem mnuSubDelete;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem mnuSubPaper;
		private MirenoTree tvExam;
		private Label label1;
		private Label label2;
		private ContextMenuStrip popupExam;
		private ToolStripMenuItem mnuExamAdd;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem mnuExamDelete;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem mnuExamEdit;
		private ToolStripSeparator mnuExamRestoreSep;
		private ToolStripMenuItem mnuExamRestore;
		private ToolStripSeparator toolStripSeparator2;
		private Label lblExam;
		private Label lblSubject;
		private Label label3;
		private SplitContainer splitContainer1;
		private NodeTextBox slthuc;
		private MirenoMenuButton bnExamAdd;
		private MirenoMenuButton bnExamDelete;
		private MirenoMenuButton bnExamEdit;
		private MirenoMenuButton bnSubDelete;
		private MirenoMenuButton bnSubEdit;
		private MirenoMenuButton bnSubAdd;
		private MirenoMenuButton bnBank;
		private MirenoMenuButton bnQuit;
		private MirenoMenuButton bnSys;
		private ContextMenuStrip popupSys;
		private ToolStripMenuItem bnTemplate;
		private ToolStripMenuItem bnAbout;
		private ToolStripMenuItem bnRemote;
		private ToolStripMenuItem bnHelp;
		private ToolStripMenuItem bnRestore;
		private MirenoMenuButton bnScore;
		private MirenoMenuButton bnEditTask;
		private MirenoMenuButton bnScanner;
		private ToolStripSeparator mnuFull1;
		private ToolStripMenuItem mnuSubScanner;
		private ToolStripSeparator mnuFull2;
		private ToolStripMenuItem mnuSubTask;
		private ToolStripSeparator mnuFull3;
		private ToolStripMenuItem mnuSubMarker;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator mnuSepAfterScore;
		private ToolStripMenuItem mnuQSyn;
		private NodeTextBox tenmon;
		private MirenoMenuButton bnSubjectList;
		private NodeTextBox made;
		private ToolStripSeparator mnuSepOnline1;
		private ToolStripMenuItem mnuStudent;
		private ToolStripMenuItem mnuSetting;
		private ToolStripSeparator mnuSepOnline2;
		private NodeTextBox xlgop;
		private NodeTextBox caubd;
		private NodeCheckBox mongop;
		private ToolStripMenuItem bnReportDesign;
		private ToolStripSeparator mnuOnlineSep;
		private ToolStripMenuItem mnuOnlineSetting;
		private ToolStripMenuItem mnuSubScore1;
		private ToolStripMenuItem mnuSubScore2;
		private ToolStripMenuItem mnuSubScore3;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem mnuExportOnline;
		private LinkLabel lblUpdate;
		private ToolStripMenuItem mnuPrintInfo;

		/// <summary>
		/// The timer created here is never stopped or kept in a field. Every 100 ms for the life of
		/// the process, it removes all open forms from the finalizer queue.
		/// </summary>
		public MainFormMix()
		{
			InitializeComponent();
			// Mono: a dialog left to the finalizer (message boxes, file dialogs) resets its owner off the UI thread and ends the program
			new System.Windows.Forms.Timer { Interval = 100, Enabled = true }.Tick += (s, e) => { foreach (Form f in Application.OpenForms) GC.SuppressFinalize(f); };
		}

		// kiểm tra có phiên bản mới
		KeyValuePair<string, DateTime> BrowseServer()
		{
			// Returns (zip URL, release time) for the newest release the user agreed to install.
			// Declining, an empty server address or any exception yields an empty URL with the
			// current time.
			var serverUrl = ServerUrl;
			if (!String.IsNullOrEmpty(serverUrl))
			{
				try
				{
					string ver_no;
					// The manifest name depends on the running edition: one of two prefixes,
					// followed by "1.txt".
					if (FullFunction == AppVersion.McTestLite) ver_no = "mctest2";
					else ver_no = "mcmix2";

					var wc = new System.Net.WebClient();
					// Each line must hold a package name and a date separated by a tab. The text
					// is split on '\n' only, so a trailing '\r' stays on the date field, and Trim
					// removes it.
					var updateLines = wc.DownloadString(ServerUrl + "/" + ver_no + "1.txt").Split('\n');
					var app_fi = new FileInfo(Application.ExecutablePath);
					var config = Path.Combine(Application.StartupPath, "vcheck.cfg");
					string fmt = "yy-MM-dd HH:mm";
					// When either key check passed, releases dated after the key's expiry date are
					// not offered. Otherwise there is no upper limit.
					DateTime maxExpire = DateTime.MaxValue;
					if (Scanner.PubVars.IsValid || Scanner.PubVars.UseSD)
					{
						maxExpire = KeyManager.LSInfo.ExpireDate;
					}
					// The skip date is the text after '=' on the first line of vcheck.cfg. A
					// missing or unparsable file leaves it at MinValue, so no release is skipped.
					DateTime skipVer = DateTime.MinValue;
					if (File.Exists(config))
					{
						try
						{
							var lines = File.ReadAllLines(config).FirstOrDefault().Split('=');
							skipVer = DateTime.Parse(lines[1].Trim());
						}
						catch { }
					}
					var lst = new List<KeyValuePair<string, DateTime>>();
					foreach (var item in updateLines)
					{
						var p = item.Split(new string[]{"\t"}, StringSplitOptions.RemoveEmptyEntries);
						// A line without a tab or with a bad date throws here. The outer catch
						// then abandons the whole check and returns the empty result.
						var dt = DateTime.Parse(p[1].Trim());
						// A release is kept only if it is newer than the executable's last write
						// time, not later than maxExpire, and later than the skip date. For
						// example, with the executable written at time T and skip date S, a line
						// dated after both T and S is offered.
						if (!(app_fi.LastWriteTime >= dt || dt > maxExpire || dt <= skipVer)) lst.Add(new KeyValuePair<string, DateTime>(ServerUrl + "/" + p[0] + ".zip", dt));
					}
					if (lst.Count > 0)
					{
						// Newest first, so lst[0] is both the package returned on Yes and the date
						// stored as the skip marker.
						lst = lst.OrderByDescending(r => r.Value).ToList();
						var result = MsgBox.Show("Có phiên bản mới, tự động cập nhật?", MsgBoxButton.YesNo);
						if (result == DialogResult.Yes) return lst[0];
						else
						{
							result = MsgBox.Show("Không hỏi lại lần sau?", MsgBoxButton.YesNo);
							if (result == DialogResult.Yes)
							{
								// Storing the newest date suppresses that release and every older
								// one on later runs, because the filter drops dates at or below
								// it.
								File.WriteAllText(config, "[SkipUpdateVer]=" + lst[0].Value.ToString(fmt));
							}
						}
					}
				}
				catch
				{
				}
			}
			return new KeyValuePair<string, DateTime>("", DateTime.Now);
		}

		void bnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		void InitSubList()
		{
			// sub_dt comes from the current exam connection, ordered by StartGroup and then
			// SubjectNbr; this fixes the order of both levels of the tree. all_sub_dt comes from
			// the main connection and is used only to look up parent descriptions.
			var sub_dt = DbConnect.Select("Select * From Subject Order by StartGroup, SubjectNbr");
			var all_sub_dt = DbConnect.Select("Select * From Subject", DbConnect.CnMain);
			// The current paper ID is captured before the tree is cleared, so the same node can be
			// re-selected after the rebuild.
			var curr = PublicVars.CurPaperInfo.ID;
			this.tvSubject.SuspendLayout();
			this.tvSubject.DataNodes.Clear();
			// Rows with an empty SubjectGroupID become top-level nodes. Rows whose SubjectGroupID
			// equals a top-level SubjectID become its children, which gives at most two levels.
			var xx = from r in sub_dt.AsEnumerable() where String.IsNullOrEmpty(StringFunctions.AsString(r["SubjectGroupID"])) select r;
			// Tree lines stay hidden unless at least one child node is added below.
			tvSubject.ShowLines = false;
			foreach (var sr in xx)
			{
				SubjectNode node = new SubjectNode
				{
					Id = StringFunctions.AsString(sr["SubjectID"]),
					Nbr = StringFunctions.AsString(sr["SubjectNbr"]),
					Descr = StringFunctions.AsString(sr["Descr"]),
					NoOfQuestion = StringFunctions.AsString(sr["NoOfQuestions"]),
					IsMergedSubjects = sr.Field<bool?>("IsMerge") ?? false,
					IsProcessAll = sr.Field<bool?>("MergeView") ?? false
				};
				node.RealNumOfQuests = StringFunctions.AsString(PublicVars.CountQuestions(node.Guid));
				// A stored question count of "0" is replaced for display by the number of
				// questions actually counted.
				if (node.NoOfQuestion == "0") node.NoOfQuestion = node.RealNumOfQuests;
				// ParentID is read only when the column exists, so databases without it still
				// load. A ParentID with no match in the main table leaves ParentID and ParentDescr
				// unset.
				if (sub_dt.Columns.Contains("ParentID") && (sr.Field<Guid?>("ParentID") ?? Guid.Empty) != Guid.Empty)
				{
					var rr = (from r in all_sub_dt.AsEnumerable()
							  where r.Field<Guid?>("SubjectID") == sr.Field<Guid?>("ParentID")
							  select r).FirstOrDefault();
					if (rr != null)
					{
						node.ParentID = rr.Field<Guid?>("SubjectID") ?? Guid.Empty;
						node.ParentDescr = StringFunctions.AsString(rr["Descr"]);
					}
				}
				tvSubject.DataNodes.Add(node);
				var YY = from r in sub_dt.AsEnumerable()
						 where r.Field<Guid?>("SubjectGroupID") == sr.Field<Guid?>("SubjectID")
						 select r;

				foreach (var cr in YY)
				{
					// Child nodes get StartQuestionNo from StartGroup, or 0 when it is null;
					// CheckSubjectDefine later tests these numbers. Children are never marked as
					// merged.
					SubjectNode cnode = new SubjectNode
						   {
							   Id = StringFunctions.AsString(cr["SubjectID"]),
							   Nbr = StringFunctions.AsString(cr["SubjectNbr"]),
							   Descr = StringFunctions.AsString(cr["Descr"]),
							   NoOfQuestion = StringFunctions.AsString(cr["NoOfQuestions"]),
							   RealNumOfQuests = StringFunctions.AsString(PublicVars.CountQuestions(cr.Field<Guid?>("SubjectID") ?? Guid.Empty)),
							   StartQuestionNo = cr.Field<long?>("StartGroup") ?? 0
						   };
					if (cnode.NoOfQuestion == "0") cnode.NoOfQuestion = cnode.RealNumOfQuests;
					cnode.SubjectGroupID = cr.Field<Guid?>("SubjectGroupID") ?? Guid.Empty;
					cnode.IsMergedSubjects = false;
					if (sub_dt.Columns.Contains("ParentID") && (cr.Field<Guid?>("ParentID") ?? Guid.Empty) != Guid.Empty)
					{
						var rr = (from r in all_sub_dt.AsEnumerable()
								  where r.Field<Guid?>("SubjectID") == cr.Field<Guid?>("ParentID")
								  select r).FirstOrDefault();
						if (rr != null)
						{
							cnode.ParentID = rr.Field<Guid?>("SubjectID") ?? Guid.Empty;
							cnode.ParentDescr = StringFunctions.AsString(rr["Descr"]);
						}
					}
					node.Nodes.Add(cnode);
					tvSubject.ShowLines = true;
				}
			}
			// Re-selects the previous paper. If it is gone, the first root node is selected
			// instead; if the tree is empty, the index throws and the current paper number is
			// cleared.
			if (curr != Guid.Empty) SetCurrentNode(tvSubject, curr);
			if (tvSubject.SelectedNode == null)
			{
				try
				{
					tvSubject.Root.Nodes[0].IsSelected = true;
				}
				catch
				{
					PublicVars.CurPaperInfo.Nbr = "";
				}
			}
			this.tvSubject.ResumeLayout();
		}

		/// <summary>
		/// When curr is given it replaces the stored current exam as the node to select, so a
		/// freshly created exam ends up selected.
		/// </summary>
		void InitExamList(Guid? curr = null)
		{
			var dt = DbConnect.Select("Select * From Exam Order by ExamNbr", DbConnect.CnMain);
			var curr1 = PublicVars.CurExamID;
			this.tvExam.DataNodes.Clear();
			foreach (DataRow sr in dt.Rows)
			{
				ExamNode node = new ExamNode
				{
					Id = StringFunctions.AsString(sr["ExamID"]),
					Nbr = StringFunctions.AsString(sr["ExamNbr"]),
					Descr = StringFunctions.AsString(sr["Descr"])
				};
				this.tvExam.DataNodes.Add(node);
			}
			curr1 = curr ?? curr1;
			if (curr1 != Guid.Empty) SetCurrentNode(tvExam, curr1);
			// With no matching node the first exam is selected. If the list is empty, the index
			// throws and both the current exam and the paper number are cleared.
			if (tvExam.SelectedNode == null)
			{
				try
				{
					tvExam.Root.Nodes[0].IsSelected = true;
				}
				catch
				{
					PublicVars.CurExam = "";
					PublicVars.CurPaperInfo.Nbr = "";
				}
			}
		}
		/// <summary>
		/// Returns the bytes at the given URL, or null on any failure, so callers test for null
		/// rather than catching.
		/// </summary>
		internal static byte[] DownloadFile(string file)
		{
			try
			{
				System.Net.WebClient wc = new System.Net.WebClient();
				return wc.DownloadData(file);
			}
			catch (Exception)
			{
				return null;
			}
		}

		void CheckLS()
		{
			// A result counts as valid only when it is positive and key info is loaded and not
			// expired. Zero or a negative result is invalid whatever the key state.
			Func<int, bool> checkValid = new Func<int, bool>((test) => { return test > 0 && KeyManager.LSInfo != null && !KeyManager.LSInfo.IsExpire; });
			var lst = Properties.Resources.mctest;
			// The key list used below comes from the embedded mixpro.csv resource, read as UTF-8,
			// and replaces the value first taken from Properties.Resources.
			var service = Assembly.GetExecutingAssembly().GetManifestResourceStream("SelvaRa.Resources.mixpro.csv");
			using (StreamReader sr = new StreamReader(service, Encoding.UTF8))
			{
				lst = sr.ReadToEnd();
			}
			var val = KeyManager.ValidateK(lst, "MCMIXPRO");
			PubVars.IsValid = checkValid(val);
			// PSecure is tried as a second source only when the first validation returns exactly
			// 0. Its result decides PubVars.UseSD.
			if (val == 0)
			{
				val = PSecure.ValidateK("MCMIXPRO", lst);
				// For a non-negative second result, a timer repeats that check every 30 seconds.
				// When UseSD turns false, the title and product info are switched on the UI thread
				// through Invoke, because System.Timers.Timer raises Elapsed on a pool thread.
				if (val >= 0)
				{
					System.Timers.Timer loadTimer = new System.Timers.Timer() { Enabled = true, Interval = 30000 };
					loadTimer.Elapsed += (sender, args) =>
					{
						PubVars.UseSD = checkValid(PSecure.ValidateK("MCMIXPRO", lst));
						if (!PubVars.UseSD)
						{
							Invoke(new Action(() =>
							{
								Text = ProductInfo.Key + @"*****Bản Chạy Thử*****";
								if (FullFunction == AppVersion.McMixPro)
								{
									ProductInfo = PublicVars.ProductInfo(AppVersion.McMix);
									Text = ProductInfo.Key;
									MsgBox.csTitle = ProductInfo.Value;
								}
							}));
						}
					};
					loadTimer.Start();
				}
				PubVars.UseSD = checkValid(val);
			}
			// When neither check passes, the title gets the trial marker. A McMixPro build then
			// takes the McMix product info and title.
			if (!PubVars.IsValid && !PubVars.UseSD)
			{
				Text += @"*****Bản Chạy Thử*****";
				if (FullFunction == AppVersion.McMixPro)
				{
					ProductInfo = PublicVars.ProductInfo(AppVersion.McMix);
					Text = ProductInfo.Key;
					MsgBox.csTitle = ProductInfo.Value;
				}
			}
			// A second 30-second timer re-validates IsValid only while it is true and
			// KeyManager.PKey is null, and downgrades the title the same way on failure. Neither
			// timer is stopped by this form.
			var sdTimer = new System.Timers.Timer() { Enabled = true, Interval = 30000 };
			sdTimer.Elapsed += (sd, ar) =>
			{
				if (PubVars.IsValid && KeyManager.PKey == null)
				{
					PubVars.IsValid = checkValid(KeyManager.ValidateK(lst, "MCMIXPRO"));
					if (!PubVars.IsValid)
					{
						Invoke(new Action(() =>
						{
							Text = ProductInfo.Key + @"*****Bản Chạy Thử*****";
							if (FullFunction == AppVersion.McMixPro)
							{
								ProductInfo = PublicVars.ProductInfo(AppVersion.McMix);
								Text = ProductInfo.Key;
								MsgBox.csTitle = ProductInfo.Value;
							}
						}));
					}
				}
			};
			sdTimer.Start();
		}
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// The batch runs only after base close handling. It starts through cmd.exe with the
			// batch file's own folder as working directory, and the form does not wait for it.
			if (!String.IsNullOrEmpty(updateBatch))
			{
				Process app = new Process();
				app.StartInfo = new ProcessStartInfo("cmd.exe", "/c \"" + updateBatch + "\"");
				app.StartInfo.CreateNoWindow = false;
				app.StartInfo.UseShellExecute = true;
				app.StartInfo.WorkingDirectory = new FileInfo(updateBatch).Directory.FullName;
				app.Start();
			}
		}
		
		void MainFormMix_Load(object sender, EventArgs e)
		{
			// Product info and title are set before CheckLS, because the key checks may overwrite
			// both with the base edition.
			ProductInfo = PublicVars.ProductInfo(FullFunction);
			Text = ProductInfo.Key;
			MsgBox.csTitle = ProductInfo.Value;
			CheckLS();
			// The update link shows only when About.HasUpdate is exactly true; null or false keeps
			// it hidden.
			About.BrowseServer(null);
			lblUpdate.Visible = About.HasUpdate == true;
			if (!Directory.Exists(Path.Combine(PublicVars.CurDir, "Temp")))
			{
				Directory.CreateDirectory(Path.Combine(PublicVars.CurDir, "Temp"));
			}
			made.ToolTipProvider = new SelvaRa.TreeHelper.PaperToolTipProvider();
			// StartWait and StopWait bracket the list loading. An exception between them skips
			// StopWait.
			Program.StartWait(this);
			popupSys.Renderer = new MirenoMenuRenderer();
			var curr = PublicVars.CurExamID;
			var curr2 = PublicVars.CurPaperInfo.ID;
			// After the exam list is filled, tvSubject_SelectionChanged is called directly so the
			// subject label and buttons match the state even without a selection event.
			InitExamList();
			tvSubject_SelectionChanged(null, null);
			// Scanning, processing and scoring entries appear only in the McTestLite edition. The
			// separator after scoring is shown exactly when those entries are hidden.
			bnScore.Visible = bnEditTask.Visible = bnScanner.Visible = mnuSubMarker.Visible = mnuFull3.Visible = mnuSubTask.Visible = mnuFull2.Visible = mnuSubScanner.Visible = mnuFull1.Visible = FullFunction == AppVersion.McTestLite;
			mnuSepAfterScore.Visible = !bnScore.Visible;
			mnuSetting.Visible = false;
			mnuSepOnline1.Visible = mnuSepOnline2.Visible = bnReportDesign.Visible = mnuStudent.Visible = FullFunction == AppVersion.McTestLite;
			// Column 3, bound to ParentDescr, is set to zero width whatever the designer set.
			tvSubject.Columns[3].Width = 0;
			if (FullFunction == AppVersion.McTestLite) Scanner.Common.LoadCommonParams();
			Program.StopWait();
		}

		private bool CheckSubjDel()
		{
			return CheckDelete("SubjectID");
		}

		/// <summary>
		/// Returns false at the first selected subject whose Locked value reads "1". Rows that are
		/// not found are skipped, so an empty selection returns true. idName is pasted into the SQL
		/// text, so it must be a column name.
		/// </summary>
		private bool CheckDelete(String idName)
		{
			DataTable dt;
			foreach (var node in tvSubject.SelectedNodes)
			{
				dt = DbConnect.Select("Select Locked From Subject Where " + idName + "=@0", (node.Tag as BaseNode).Guid);
				if (dt.Rows.Count == 0) continue;
				if (StringFunctions.AsString(dt.Rows[0]["Locked"]) == "1") return false;
			}
			return true;
		}

		void bnQuit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		void bnAbout_Click(object sender, EventArgs e)
		{
			About pnl = new About();
			ShowForm(pnl);
		}
		
		void bnRemote_Click(object sender, EventArgs e)
		{
			PSecure.RemoteControl("mctest");
		}

		void bnHelp_Click(object sender, EventArgs e)
		{
			var runPath = Path.Combine(PublicVars.CurDir, "SumatraPDF.exe");
			var docPath = PublicVars.CurDir + Path.DirectorySeparatorChar;
			// The manual depends on the edition. Both the viewer executable and the PDF must exist
			// in the program directory; otherwise a message names the missing path.
			docPath += FullFunction == AppVersion.McTestLite ? @"huongdan_McTestLite.pdf" : @"HuongDan_mcMIX.pdf";
			if (!File.Exists(runPath))
			{
				MsgBox.Show("Không tìm thấy file: " + runPath);
			}
			else if (!File.Exists(docPath))
			{
				MsgBox.Show("Không tìm thấy file: " + docPath);
			}
			else
			{
				Process proc = new Process();
				proc.StartInfo.FileName = runPath;
				proc.StartInfo.Arguments = "\"" + docPath + "\"";
				proc.Start();
			}
		}

		/// <summary>
		/// Keeps the delete and edit actions for exams in step across the buttons and the context
		/// menu.
		/// </summary>
		void EnableExam(bool val)
		{
			this.bnExamDelete.Enabled = val;
			this.bnExamEdit.Enabled = val;
			this.mnuExamDelete.Enabled = val;
			this.mnuExamEdit.Enabled = val;
		}

		void tvExam_SelectionChanged(object sender, EventArgs e)
		{
			string data = "";
			if (tvExam.SelectedDataNode == null)
			{
				this.lblExam.Text = "(Chưa chọn)";
			}
			else
			{
				data = (tvExam.SelectedDataNode as ExamNode).Nbr;
				this.lblExam.Text = (tvExam.SelectedDataNode as ExamNode).Descr;
			}
			// The old exam connection is disposed and the subject tree cleared before CurExam
			// changes, so no subject node stays tied to the previous exam.
			if (DbConnect.Connection != null) DbConnect.Connection.Dispose();
			PublicVars.CurExam = data;
			tvSubject.DataNodes.Clear();
			if (data != "")
			{
				// The connection is reopened for the new CurExam and updateDB runs on it. A null
				// connection means the exam has no data, and the exam is then deleted without
				// asking.
				DbConnect.ResetConnecttion();
				DbConnect.updateDB(DbConnect.Connection);
				if (DbConnect.Connection == null)
				{
					MsgBox.Show("Kỳ thi không có dữ liệu.", FormBase.ProductInfo.Value);
					DeleteExam(false);
					return;
				}
				ToolTipProvider.conn = DbConnect.Connection;
				// Subjects load only when exactly one exam is selected. With several exams
				// selected, the subject tree stays empty.
				if (tvExam.SelectedNodes.Count == 1) this.InitSubList();
				else tvSubject.DataNodes.Clear();
				if (tvSubject.DataNodes.Count > 0 && tvSubject.SelectedDataNode == null)
				{
					tvSubject.Root.Nodes[0].IsSelected = true;
				}
				EnableExam(true);
			}
			else
			{
				EnableExam(false);
			}
			// Editing an exam and adding a subject need exactly one selected exam. This overrides
			// what EnableExam set.
			this.mnuExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
			this.bnExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
			this.bnSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
			this.mnuSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
		}

		void tvSubject_SelectionChanged(object sender, EventArgs e)
		{
			string data = "";
			if (tvSubject.SelectedDataNode == null)
			{
				this.lblSubject.Text = "(Chưa chọn)";
			}
			else
			{
				data = (tvSubject.SelectedDataNode as SubjectNode).Nbr;
				this.lblSubject.Text = StringFunctions.UpperCase((tvSubject.SelectedDataNode as SubjectNode).Descr);
			}
			PublicVars.CurPaper = data;
			try
			{
				// An empty number means no subject is selected. In that case the parent subject ID
				// and description are cleared instead of copied from the node.
				if (data != "")
				{
					PublicVars.SubParentID = (tvSubject.SelectedDataNode as SubjectNode).ParentID;
					PublicVars.CurPaperInfo.SubDescr = (tvSubject.SelectedDataNode as SubjectNode).ParentDescr;
				}
				else
				{
					PublicVars.CurPaperInfo.SubID = Guid.Empty;
					PublicVars.CurPaperInfo.SubDescr = "";
				}
				// Edit, paper, scan, task, score and sync need exactly one subject. Delete allows
				// one or more, and add depends on the exam selection.
				this.mnuSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
				mnuQSyn.Enabled = tvSubject.SelectedNodes.Count == 1;
				this.bnSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
				this.mnuSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
				this.bnSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
				this.bnSubDelete.Enabled = tvSubject.SelectedNodes.Count >= 1;
				this.mnuSubDelete.Enabled = tvSubject.SelectedNodes.Count >= 1;
				this.mnuSubPaper.Enabled = tvSubject.SelectedNodes.Count == 1;
				this.bnBank.Enabled = tvSubject.SelectedNodes.Count == 1;
				mnuSubScanner.Enabled = tvSubject.SelectedNodes.Count == 1;
				bnScanner.Enabled = tvSubject.SelectedNodes.Count == 1;
				mnuSubTask.Enabled = tvSubject.SelectedNodes.Count == 1;
				bnEditTask.Enabled = tvSubject.SelectedNodes.Count == 1;
				mnuSubMarker.Enabled = tvSubject.SelectedNodes.Count == 1;
				bnScore.Enabled = tvSubject.SelectedNodes.Count == 1;
			}
			catch (Exception erx)
			{
			}
			// Group rules then narrow these. Scanning is disabled for a group without merge, and
			// for a part subject whose parent node has IsProcessAll set. Question sync is disabled
			// for any group.
			if (tvSubject.SelectedDataNode != null)
			{
				if (PublicVars.CurPaperInfo.IsGroupWithoutMerge())
				{
					bnScanner.Enabled = false;
					mnuSubScanner.Enabled = false;
				}
				else if (PublicVars.CurPaperInfo.IsPartSub && tvSubject.SelectedDataNode.Parent is SubjectNode)
				{
					var node = tvSubject.SelectedDataNode.Parent as SubjectNode;
					if (node.IsProcessAll)
					{
						bnScanner.Enabled = false;
						mnuSubScanner.Enabled = false;
					}
				}
				if (PublicVars.CurPaperInfo.IsGroup)
				{
					mnuQSyn.Enabled = false;
				}
			}
		}

		/// <summary>
		/// An ID with no matching node leaves the current selection unchanged.
		/// </summary>
		void SetCurrentNode(MirenoTree tree, Guid id)
		{
			var node = (tree.FindNodeAdv(id));
			if (node != null) node.IsSelected = true;
		}

		private void bnExamAdd_Click(object sender, EventArgs e)
		{
			EExam ex = new EExam();
			DialogResult result = ShowForm(ex);
			// Only a Yes result reloads the list, selecting the exam the dialog created through
			// its ExamID.
			if (result == DialogResult.Yes)
			{
				InitExamList(ex.ExamID);
			}
		}

		private void bnExamEdit_Click(object sender, EventArgs e)
		{
			if (tvExam.SelectedDataNode == null) return;
			EExam ex = new EExam { ExamID = tvExam.SelectedDataNode.Guid };
			DialogResult result = ShowForm(ex);
			if (result == DialogResult.Yes)
			{
				InitExamList();
			}
		}

		private void DeleteExam(bool ask)
		{
			if (tvExam.SelectedDataNode == null) return;
			// In this form, false is passed only when the selected exam's connection could not be
			// opened, so such exams are removed without a prompt.
			if (ask)
			{
				if (MsgBox
					.Show("Xóa " + (tvExam.SelectedNodes.Count > 1 ? "các " : "") + "kỳ thi được chọn?", FormBase.ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes) return;
			}
			foreach (var node in tvExam.SelectedNodes)
			{
				DbConnect.ExecSql("Delete From Exam Where ExamID=@0", DbConnect.CnMain, (node.Tag as ExamNode).Guid);
			}
			// The current exam and paper are cleared before reloading, so InitExamList falls back
			// to the first remaining exam.
			PublicVars.CurExam = "";
			PublicVars.CurPaperInfo.Nbr = "";
			InitExamList();
		}
		private void bnExamDelete_Click(object sender, EventArgs e)
		{
			DeleteExam(true);
		}

		private void bnSubAdd_Click(object sender, EventArgs e)
		{
			StdPaper pnl = new StdPaper();
			DialogResult result = ShowForm(pnl);
			if (result == DialogResult.Yes)
			{
				InitSubList();
			}
		}

		private void bnSubEdit_Click(object sender, EventArgs e)
		{
			DialogResult result;
			Form pnl;
			// A SubjectNode opens the paper editor. Any other node opens the class editor, with
			// the parent node's ID as the subject.
			if (tvSubject.SelectedDataNode is SubjectNode)
			{
				pnl = new StdPaper() { SubjectID = tvSubject.SelectedDataNode.Guid };
			}
			else
			{
				pnl = new ClassEditor() { SubjID = tvSubject.SelectedDataNode.Parent.Guid, ClassID = tvSubject.SelectedDataNode.Guid };
			}
			result = ShowForm(pnl);
			if (result == DialogResult.Yes)
			{
				InitSubList();
			}
		}

		/// <summary>
		/// Works on the subject plus its direct child nodes. For each one, rows keyed by its ID are
		/// removed from Subject, SwapPaperQuestion, Question and SamplePaperGroup, and rows keyed
		/// by its number from dethi and hoanvi.
		/// </summary>
		private void DeleteSubject(SubjectNode sn)
		{
			var lBackNode = new List<SubjectNode>() { sn };
			foreach (var bnode in sn.Nodes)
				lBackNode.Add(bnode as SubjectNode);
			foreach (SubjectNode node in lBackNode)
			{
				DbConnect.ExecSql("Delete From Subject Where SubjectID=@0", node.Guid);
				// SwapPaperQuestion rows go before Question rows, because the subquery finds them
				// through Question.SubjectID.
				DbConnect.ExecSql("Delete From SwapPaperQuestion Where QuestionID in (Select QuestionID From Question Where SubjectID=@0)", node.Guid);
				DbConnect.ExecSql("Delete From Question Where SubjectID=@0", node.Guid);
				DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=@0", node.Guid);
				DbConnect.ExecSql("Delete From dethi Where mamon=@0", node.Nbr);
				DbConnect.ExecSql("Delete From hoanvi Where mamon=@0", node.Nbr);
				string path = PublicVars.ExamDir;
				// Files in the exam folder named "<exam>_<number>_*" are deleted one by one. For
				// example, exam K01 and number M1 match K01_M1_a.dat. A file that cannot be
				// deleted is skipped silently.
				var s = PublicVars.CurExam + "_" + node.Nbr + "_*.*";
				var bkf = Directory.GetFiles(path, s);
				foreach (string f in bkf)
				{
					try
					{
						File.Delete(f);
					}
					catch
					{
					}
				}
			}
		}

		private void bnSubDelete_Click(object sender, EventArgs e)
		{
			if (tvSubject.SelectedDataNode == null) return;
			String mulString;
			// A single locked subject in the selection blocks the whole delete, before the
			// confirmation prompt.
			if (!CheckSubjDel())
			{
				MsgBox.Show("Môn/Đề thi đã bị khóa, cần mở khóa trước khi xóa!", FormBase.ProductInfo.Value);
				return;
			}
			mulString = tvSubject.SelectedNodes.Count > 1 ? "các " : "";
			if (MsgBox.Show("Xóa " + mulString + "môn/đề thi đã chọn?", FormBase.ProductInfo.Value, MsgBoxButton.YesNo) != DialogResult.Yes) return;
			foreach (var node in tvSubject.SelectedNodes)
			{
				DeleteSubject(node.Tag as SubjectNode);
			}
			PublicVars.CurPaperInfo.Nbr = "";
			InitSubList();
		}

		bool CheckSubjectDefine()
		{
			var sub = tvSubject.SelectedDataNode as SubjectNode;
			// A selected child is swapped for its parent, so the check always runs on the
			// top-level subject.
			if (sub.Parent != null && sub.Parent is SubjectNode) sub = sub.Parent as SubjectNode;
			// Only merged subjects are checked. They need at least two parts, part start numbers
			// must run on from 1 without gaps or overlaps, and the part counts must add up to the
			// merged subject's question count.
			if (sub.IsMergedSubjects)
			{
				if (sub.Nodes.Count < 2)
				{
					ElteLor.Windows.Forms.MsgBox.Show("Môn/đề thi gộp phải có từ 2 môn/đề thi thành phần trở lên");
					return false;
				}
				var lstPart = (from r in (sub.Nodes.AsEnumerable().Cast<SubjectNode>())
							   select new SubjectPart<long, int, string>(r.StartQuestionNo, StringFunctions.ParseInt(r.NoOfQuestion), r.Descr))
								.OrderBy(r => r.start).ToList();
				int q = 0, stt = 1;
				foreach (var part in lstPart)
				{
					// For example, parts starting at 1 with 20 questions and at 21 with 30 pass:
					// stt goes 1, 21, 51 and q ends at 50. A second part starting at 22 fails at
					// that part.
					if (stt != part.start)
					{
						MsgBox.Show(String.Format("Môn/đề thi '{0}' có giá trị câu bắt đầu '{1}' không hợp lệ!", part.desc, part.start));
						return false;
					}
					stt += part.count;
					q += part.count;
				}
				// The total is compared as text with NoOfQuestion, so it must match the stored
				// string exactly, e.g. "50".
				if (StringFunctions.AsString(q) != sub.NoOfQuestion)
				{
					MsgBox.Show(String.Format("Tổng số câu trong môn/đề thi thành phần '{0}' chưa đúng với '{1}' định nghĩa!", q, sub.NoOfQuestion));
					return false;
				}
			}
			return true;
		}

		private void bnBank_Click(object sender, EventArgs e)
		{
			if (!CheckSubjectDefine()) return;
			// The selected subject becomes the current paper before SBank opens. Afterwards the
			// displayed real count takes CurQuestCount, and any failure in that update is ignored.
			PublicVars.CurPaper = (tvSubject.SelectedDataNode as SubjectNode).Nbr;
			SBank pnl = new SBank();
			ShowForm(pnl);
			try
			{
				(tvSubject.SelectedDataNode as SubjectNode).RealNumOfQuests = StringFunctions.AsString(PublicVars.CurPaperInfo.CurQuestCount);
			}
			catch
			{
			}
		}

		private void popupExam_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (tvExam.SelectedNode != null)
			{
				mnuExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
			}
		}

		private void popupSubject_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mnuSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
			mnuOnlineSep.Visible = tvSubject.SelectedNodes.Count == 1;
			// The online submenu appears only for a single selection whose declared question count
			// equals the current count. Question sync appears only when the current paper has a
			// SubID.
			mnuOnlineSetting.Visible = tvSubject.SelectedNodes.Count == 1 && PublicVars.CurPaperInfo.QuestCount == PublicVars.CurPaperInfo.CurQuestCount;
			mnuQSyn.Visible = PublicVars.CurPaperInfo.SubID != Guid.Empty;
		}

		private void RestoreSampleExam(bool ask)
		{
			// Opens the exam dialog in sample mode. On Yes, the list reloads with the created exam
			// selected.
			EExam ex = new EExam { IsSample = true };
			DialogResult result = ShowForm(ex);
			if (result == DialogResult.Yes)
			{
				InitExamList(ex.ExamID);
			}
		}

		private void mnuExamRestore_Click(object sender, EventArgs e)
		{
			RestoreSampleExam(true);
			// The selection handler is re-run by hand so the connection and subject list follow
			// the restored exam. The system menu's restore entry uses this same handler.
			if (tvExam.SelectedNodes.Count == 1)
			{
				tvExam_SelectionChanged(null, null);
			}
		}

		private void bnTemplate_Click(object sender, EventArgs e)
		{
			THFFMain pnl = new THFFMain();
			ShowForm(pnl);
		}

		private void tvExam_DeleteKeyDown(object sender, EventArgs e)
		{
			// Shared by both trees. The sender decides whether exams or subjects are deleted, and
			// both paths ask for confirmation.
			if (sender.Equals(tvExam)) bnExamDelete_Click(null, null);
			else bnSubDelete_Click(null, null);
		}

		private void tvExam_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
		{
			bnExamEdit_Click(null, null);
		}

		private void tvSubject_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
		{
			// A node without children opens the editor. A node with children toggles its expansion
			// instead.
			if (tvSubject.SelectedNode.Nodes.Count == 0) bnSubEdit_Click(null, null);
			else tvSubject.SetIsExpanded((tvSubject.SelectedNode), !tvSubject.SelectedNode.IsExpanded);
		}

		private void bnSys_Click(object sender, EventArgs e)
		{
			// The form's Left/Top are added to turn the button position into screen coordinates.
			// The menu opens two and a half button heights above the button; with a height of 26,
			// that is 65 pixels up.
			popupSys.Show(Left + bnSys.Left, Top + bnSys.Top - bnSys.Height - bnSys.Height - bnSys.Height / 2);
		}

		void bnScanner_Click(object sender, EventArgs e)
		{
			// The scanning, task and score windows open only after CheckSubjectDefine accepts the
			// selected subject's merge setup.
			if (!CheckSubjectDefine()) return;
			MainForm scanner = new MainForm();
			scanner.ShowDialog(this);
		}

		void bnEditTask_Click(object sender, EventArgs e)
		{
			if (!CheckSubjectDefine()) return;
			var frm = new SelvaRa.Marker.TaskList();
			frm.ShowDialog(this);
		}

		void bnScore_Click(object sender, EventArgs e)
		{
			if (!CheckSubjectDefine()) return;
			var frm = new SelvaRa.Marker.MakeScore();
			ShowForm(frm);
		}

		void mnuQBank_Click(object sender, EventArgs e)
		{
			SelvaRa.QBank.QSyn pnl = new SelvaRa.QBank.QSyn();
			ShowForm(pnl);
		}

		private void bnSubjectList_Click(object sender, EventArgs e)
		{
			Lists.SubjectList pnl = new Lists.SubjectList();
			ShowForm(pnl);
		}

		void mnuStudent_Click(object sender, EventArgs e)
		{
			Online.Students pnl = new SelvaRa.Online.Students();
			ShowForm(pnl);
		}

		void mnuSetting_Click(object sender, EventArgs e)
		{
			Online.Settings pnl = new SelvaRa.Online.Settings();
			ShowForm(pnl);
		}

		void bnReportDesign_Click(object sender, EventArgs e)
		{
			// The designer starts only when its executable is in the program directory; otherwise
			// the click does nothing.
			if (File.Exists(Path.Combine(PublicVars.CurDir, "ReportDesigner.exe")))
			{
				Process.Start(Path.Combine(PublicVars.CurDir, "ReportDesigner.exe"));
			}
		}

		private void mnuSubScore1_Click(object sender, EventArgs e)
		{
			var frm = new SelvaRa.Marker.ExamSubOptions();
			// After a Yes result, options are reloaded through DbTools.LoadOption with an empty
			// string.
			if (ShowForm(frm) == DialogResult.Yes)
			{
				SelvaRa.Marker.DbTools.LoadOption("");
			}
		}

		private void mnuSubScore2_Click(object sender, EventArgs e)
		{
			var frm = new SelvaRa.Marker.ScoreSubOption();
			if (ShowForm(frm) == DialogResult.Yes)
			{
				SelvaRa.Marker.DbTools.LoadOption("");
			}
		}

		private void mnuSubScore3_Click(object sender, EventArgs e)
		{
			var frm = new SelvaRa.Marker.DAnswers();
			ShowForm(frm);
		}

		private void mnuExportOnline_Click(object sender, EventArgs e)
		{
			// Whatever text ExportWeb returns is shown as-is in a message box.
			MsgBox.Show(Print.AsposePrinter.ExportWeb());
		}

		private void lblUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			About.GotoUpdate();
		}

		private void mnuPrintInfo_Click(object sender, EventArgs e)
		{
			var frm = new RegEdit();
			frm.ShowDialog(this);
		}
	}
}
