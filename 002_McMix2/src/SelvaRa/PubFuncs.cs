/*
 * Static helpers for an exam-paper desktop tool: they convert dates with a fixed culture, load
 * settings into the shared PublicVars, bind SQL results to list and combo controls, renumber
 * questions in a tree, and update or delete paper records. Most methods read or write PublicVars
 * and send SQL through DbConnect. FormatText, BindList and DeleteSwap depend on values that
 * LoadPubVars or other code stores in PublicVars. Paper actions pair a dialog or confirmation box
 * with SQL keyed by PaperID, then refresh the tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.TreeHelper;
using System.Runtime.InteropServices;
using ElteLor.Utilities.FontConvert;
using System.Globalization;
using System.Data.SQLite;
using System.Data;
using System.Linq;

namespace SelvaRa
{
	class PubFuncs
	{
		/// <summary>
		/// Shared culture for DateFromString and DateToString, so both sides use the same custom
		/// short-date pattern. The static constructor sets it once.
		/// </summary>
		static CultureInfo ifo;
		static PubFuncs()
		{
			ifo = new CultureInfo("en-US");
			ifo.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy HH:mm";
		}
		public static DateTime DateFromString(string date)
		{
			// Only the first 16 characters are parsed, which is the length of "dd/MM/yyyy HH:mm".
			// Input shaped like "dd/MM/yyyy HH:mm:ss" therefore loses its seconds and anything
			// after them.
			if (date.Length > 16)
				return Convert.ToDateTime(date.Substring(0, 16), ifo);
			else
				return Convert.ToDateTime(date, ifo);
		}

		public static string DateToString(DateTime date)
		{
			return Convert.ToString(date, ifo);
		}

		//Get List Id source
		public static Hashtable GetIdList(DataTable tb, string field)
		{
			// The key is the field value and the stored 0 is only a placeholder. Hashtable.Add
			// throws if two rows share the same value.
			Hashtable lIDs = new Hashtable();
			foreach (DataRow dr in tb.Rows)
				lIDs.Add(dr[field], 0);
			return lIDs;
		}

		public static void LoadPubVars()
		{
			// The settings file sits beside the executable with ".xml" appended. ExitApp only
			// calls Application.Exit, which returns, so the reads below still run in this call.
			if (!File.Exists(Application.ExecutablePath.Trim() + ".xml"))
			{
				MsgBox.Show("Lỗi hệ thống, không thấy file: " + Application.ExecutablePath.Trim() + ".xml");
				ExitApp(false);
			}

			PublicVars.Reg = Config.ReadStrSetting("Code");
			// With no CustomerInfo loaded, the two display names fall back to fixed defaults and
			// the signature text is empty.
			PublicVars.RegCoName1 = PublicVars.CustomerInfo == null ? "Bo Giao duc va Dao tao" : PublicVars.CustomerInfo.DV1;
			PublicVars.RegCoName2 = PublicVars.CustomerInfo == null ? "Truong ABC" : PublicVars.CustomerInfo.DV2;
			PublicVars.Kyten = PublicVars.CustomerInfo != null ? PublicVars.CustomerInfo.KT : "";
			PublicVars.RegInfoLine1 = Config.ReadStrSetting("RegInfoLine1");
			PublicVars.RegInfoLine2 = Config.ReadStrSetting("RegInfoLine2");

			PublicVars.CurDir = Application.StartupPath;

			// DataDir falls back to a "Data" folder under the startup path when the setting is
			// empty or reading it throws.
			try
			{
				PublicVars.DataDir = Config.ReadStrSetting("DataDir");
				if (string.IsNullOrEmpty(PublicVars.DataDir))
					PublicVars.DataDir = Path.Combine(PublicVars.CurDir, "Data");
			}
			catch
			{
				PublicVars.DataDir = Path.Combine(PublicVars.CurDir, "Data");
			}

			PublicVars.CodeTable = Config.ReadStrSetting("CodeTable");
			try
			{
				// This and the next optional reads are each wrapped separately. A failing read
				// leaves that PublicVars value unchanged and does not stop the later settings.
				PublicVars.StringFile = Config.ReadStrSetting("StringFile");
			}
			catch { }
			try
			{
				PublicVars.QuestNoColor = Config.ReadStrSetting("QuestNoColor").Trim();
				PublicVars.QuestABColor = Config.ReadStrSetting("QuestABColor").Trim();
			}
			catch { }
			try
			{
				PublicVars.NextIDType = Config.ReadStrSetting("NextIDType");
			}
			catch { }

			PublicVars.CurExam = Config.ReadStrSetting("CurExam");
			PublicVars.CurPaperInfo.Nbr = Config.ReadStrSetting("CurSubject");

			// Cho het tien to 'Câu '
			try
			{
				// An empty setting falls back to the default prefix. The trailing space matters
				// because the value is used as a prefix before the question number.
				string colonWord = Config.ReadStrSetting("QuestNoText");
				if (string.IsNullOrEmpty(colonWord))
					colonWord = "Câu ";
				PublicVars.QuestNoTextSetting = colonWord;
			}
			catch { }
		}

		/// <summary>
		/// Maps addRowAll onto rowAllText. True becomes "", which BindSource replaces with its
		/// default label. False becomes null, which adds no extra row.
		/// </summary>
		private static void BindList(ref ListControl lst, string sql, string valField, string disField,
			bool addRowAll)
		{
			BindList(ref lst, sql, valField, disField, addRowAll, addRowAll ? "" : null);
		}

		public static void BindSource(ListControl lst, DataTable tb, string val, string disp,
			string rowAllText = null)
		{
			if (rowAllText != null)
			{
				// The inserted row goes at index 0 with a DBNull value, so an "all" choice shows
				// first and carries no key. The caller's table is modified in place.
				if (rowAllText == "") rowAllText = "Tất cả";
				DataRow dr = tb.NewRow();
				dr[val] = DBNull.Value;
				dr[disp] = rowAllText;
				tb.Rows.InsertAt(dr, 0);
			}
			// DataSource is assigned before ValueMember and DisplayMember, so the member names are
			// resolved against this table.
			lst.DataSource = tb;
			lst.ValueMember = val;
			lst.DisplayMember = disp;
		}

		private static void BindList(ref ListControl lst, string sql, string valField, string disField,
			bool addRowAll, string rowAllText)
		{
			// The case-insensitive check treats text without "select " as a table name. For
			// example, "Subject" with fields "SubjectID" and "Descr" becomes "Select SubjectID,
			// Descr From Subject". The current paper ID is always passed as parameter @0.
			if (StringFunctions.LowerCase(sql).IndexOf("select ") < 0)
			{
				sql = "Select " + valField + ", " + disField + " From " + sql;
			}
			DataTable tb = DbConnect.Select(sql, PublicVars.CurPaperInfo.ID);
			BindSource(lst, tb, valField, disField, rowAllText);
		}

		public static void BindListbox(ref MirenoListBox lst, string sql, string valField, string disField, bool addRowAll)
		{
			ListControl lstC = lst as ListControl;
			BindList(ref lstC, sql, valField, disField, addRowAll);
		}

		/// <summary>
		/// Short overload that always adds the "all" row with the default label.
		/// </summary>
		public static void BindListbox(ref MirenoListBox lst, string sql, string valField, string disField)
		{
			BindListbox(ref lst, sql, valField, disField, true);
		}

		public static void BindCombo(ref MirenoComboBox cbo, string sql, string valField, string disField,
			bool addRowAll, string rowAllText)
		{
			ListControl cboC = cbo as ListControl;
			BindList(ref cboC, sql, valField, disField, addRowAll, rowAllText);
		}

		public static void BindCombo(ref MirenoComboBox cbo, string sql, string valField, string disField,
			bool addRowAll)
		{
			ListControl cboC = cbo as ListControl;
			BindList(ref cboC, sql, valField, disField, addRowAll);
		}

		public static void BindCombo(ref MirenoComboBox cbo, string sql, string valField, string disField)
		{
			// Short overload that always adds the "all" row with the default label.
			BindCombo(ref cbo, sql, valField, disField, true);
		}

		public static string GetSubjDescr(Guid subjectID)
		{
			DataTable tb = DbConnect.Select("Select Descr From Subject Where SubjectID=@0", subjectID);
			// Returns "" when the subject has no row.
			if (tb.Rows.Count == 0) return "";
			return StringFunctions.AsString(tb.Rows[0]["Descr"]);
		}

		public static string ToGuid(string id)
		{
			// Builds a quoted, braced literal for splicing into SQL text, so "abc" becomes
			// "'{abc}'". Null, empty input and text that already starts with "{" are returned
			// unchanged.
			if (id == null || id == "" || id.IndexOf("{") == 0)
				return id;
			return "'{" + id + "}'";
		}

		public static string ToGuid(object id)
		{
			return ToGuid(StringFunctions.AsString(id));
		}

		public static bool CheckNbrExist(string nbr, string tbName, string fldName)
		{
			return CheckNbrExist(nbr, tbName, fldName, DbConnect.Connection);
		}

		public static bool CheckNbrExist(string nbr, string tbName, string fldName, SQLiteConnection conn)
		{
			// The table and field names are concatenated into the SQL. Only nbr is bound, as @0.
			// Any matching row counts as existing.
			DataTable tb = DbConnect.Select("Select 1 From " + tbName + " Where " + fldName + "=@0",
				conn, nbr);
			return tb.Rows.Count > 0;
		}

		public static string QGetNextNbr(Guid sub, SQLiteConnection cn = null)
		{
			// With no connection given, the tree helper's connection is used. On the main
			// connection the subject column is OSubjectID instead of SubjectID.
			cn = cn ?? TreeHelper.ToolTipProvider.conn;
			string subjField = cn == DbConnect.CnMain ? "OSubjectID" : "SubjectID";
			DataTable tb = DbConnect.Select("SELECT Max(QuestionNbr) FROM Question WHERE " + subjField + "=@0 AND ifnull(ChildYN,0) <> 1 ", cn,
				sub);
			string s = "";
			if (tb.Rows.Count > 0)
				s = StringFunctions.AsString(tb.Rows[0][0]);
			int nbr = 0;
			// An empty table or a null Max gives 0. The next number is then padded to six digits,
			// so a maximum of "000041" yields "000042".
			if (s != "") nbr = StringFunctions.ParseInt(s, 0);
			return (nbr + 1).ToString().PadLeft(6, '0');
		}

		/// <summary>
		/// Depth-first walk that shares one counter. Top-level question types get IntOrder = number
		/// × 100, but only single questions keep the number and get an OrderNo. Other types hand
		/// the number back with order--. A child takes the next number and sits just after its
		/// parent. Example: a group reached at order 3 gets IntOrder 300. Its first child gets 300
		/// + (3 − 3) + 1 = 301 with OrderNo "3", and its second child gets 302 with OrderNo "4".
		/// </summary>
		private static void ReOrderNode(BaseNode node, ref int order)
		{
			if (node is QuestionNode)
			{
				QuestionNode qn = (QuestionNode)node;
				int curOrder = order++;
				if (qn.QuestionType != QuestionType.qtChild)
				{
					qn.IntOrder = curOrder * 100;
					if (qn.QuestionType == QuestionType.qtSingle)
						qn.OrderNo = curOrder.ToString();
					else
						order--;
				}
				else
				{
					int baseOrder = (qn.Parent as QuestionNode).IntOrder;
					qn.IntOrder = baseOrder + (curOrder - baseOrder / 100) + 1;
					qn.OrderNo = curOrder.ToString();
				}
			}
			// Nodes that are not questions are still descended into, so questions nested under
			// other node types get numbered too.
			foreach (BaseNode child in node.Nodes)
			{
				ReOrderNode(child, ref order);
			}
		}

		public static int ReOrderQuest(Aga.Controls.Tree.MirenoTree tree)
		{
			int order = 1;
			foreach (Aga.Controls.Tree.Node node in tree.Model.Nodes)
			{
				ReOrderNode(node as BaseNode, ref order);
			}
			// The counter always sits one past the last number given out, so this is the count of
			// numbered questions.
			return order - 1;
		}

		public static Aga.Controls.Tree.TreeNodeAdv FindNodeFromNbr(Aga.Controls.Tree.TreeNodeAdv root, string nbr)
		{
			// Compares the Nbr of the node's Tag, which must be a BaseNode, case-insensitively.
			// The search is pre-order, so the first match in depth-first order wins and null means
			// no match.
			if (StringFunctions.LowerCase((root.Tag as BaseNode).Nbr).Equals(StringFunctions.LowerCase(nbr)))
				return root;
			Aga.Controls.Tree.TreeNodeAdv res = null;
			foreach (Aga.Controls.Tree.TreeNodeAdv node in root.Nodes)
			{
				res = FindNodeFromNbr(node, nbr);
				if (res != null) return res;
			}
			return res;
		}

		public static Aga.Controls.Tree.TreeNodeAdv FindNodeFromNbr(Aga.Controls.Tree.MirenoTree tree, string nbr)
		{
			// Starts from the children of the invisible root, so the root itself is never
			// compared.
			Aga.Controls.Tree.TreeNodeAdv res = null;
			foreach (Aga.Controls.Tree.TreeNodeAdv node in tree.Root.Nodes)
			{
				res = FindNodeFromNbr(node, nbr);
				if (res != null) return res;
			}
			return res;
		}

		public static string DateToStr(object date)
		{
			DateTime d;
			try
			{
				// Only a boxed DateTime unboxes here. Any other type, or null, throws and the
				// method returns "".
				d = (DateTime)date;
			}
			catch
			{
				return "";
			}
			return DateToStr(d);
		}

		public static string DateToStr(DateTime date)
		{
			// Prefixing "0" and keeping the last two characters pads to two digits, so day 7 gives
			// "07" and day 12 gives "012", which becomes "12". The year is not padded.
			string str = "0" + StringFunctions.AsString(date.Day);
			str = str.Substring(str.Length - 2, 2);
			string sMonth = "0" + StringFunctions.AsString(date.Month);
			sMonth = sMonth.Substring(sMonth.Length - 2, 2);
			string sYear = StringFunctions.AsString(date.Year);
			return str + "/" + sMonth + "/" + sYear;
		}

		public static string FormatText(string text)
		{
			try
			{
				// Text is converted only when the code table setting equals "abc", ignoring case.
				// If the conversion throws, the original text is returned.
				if (StringFunctions.LowerCase(PublicVars.CodeTable) == "abc")
				{
					return FontConvert.UniToAbc(text);
				}
				else
					return text;
			}
			catch
			{
				return text;
			}
		}

		public static void ExitApp(bool asked)
		{
			Application.Exit();
		}

		public static void SelectHF(int isHeader, string table, Guid PaperID)
		{
			// In the HF helpers, isHeader 1 targets HeaderID, 0 targets FooterID and 2 targets
			// TemplateID.
			SelectHFFT(isHeader, true, table, PaperID);
		}

		public static void SelectHF(int isHeader, string table, EPaperNode node)
		{
			string Descr = SelectHFFT(isHeader, true, table, node.Guid);
			// Null means the selection dialog was not confirmed, so the node is left unchanged.
			if (Descr == null)
				return;
			if (isHeader == 1)
				node.HeaderDescr = Descr;
			else if (isHeader == 0)
				node.FooterDescr = Descr;
			else
				node.TemplateDescr = Descr;
		}


		public static void SelectHF(int isHeader, Aga.Controls.Tree.MirenoTree tree)
		{
			if (tree.SelectedNode == null) return;
			string table = "StdPaper";
			// The first selected node decides the table for the whole selection: SwapPaper when it
			// is a SwapPaperNode, otherwise StdPaper.
			if (tree.SelectedNodes[0].Tag is SwapPaperNode)
				table = "SwapPaper";
			SelectHFFT(isHeader, true, table, tree);
		}


		public static void DeSelectHF(int isHeader, string table, Guid PaperID)
		{
			SelectHFFT(isHeader, false, table, PaperID);
		}

		public static void DeSelectHF(int isHeader, string table, EPaperNode node)
		{
			// Sets the column to null in the database and blanks the cached description on the
			// node.
			SelectHFFT(isHeader, false, table, node.Guid);
			if (isHeader == 1)
				node.HeaderDescr = "";
			else if (isHeader == 0)
				node.FooterDescr = "";
			else
				node.TemplateDescr = "";
		}

		public static void DeSelectHF(int isHeader, Aga.Controls.Tree.MirenoTree tree)
		{
			if (tree.SelectedNode == null) return;
			string table = "StdPaper";
			if (tree.SelectedNodes[0].Tag is SwapPaperNode)
				table = "SwapPaper";
			SelectHFFT(isHeader, false, table, tree);
		}

		private static string SelectHFFT(int isHeader, bool isSelect, string table, Guid PaperID)
		{
			// Any isHeader value other than 0 or 2 falls through to HeaderID.
			string fieldName = "HeaderID";
			if (isHeader == 0)
				fieldName = "FooterID";
			else if (isHeader == 2)
				fieldName = "TemplateID";
			string Descr = "";
			Guid HFFTID = Guid.Empty;
			if (isSelect)
			{
				HFFTSelect fr = new HFFTSelect();
				fr.IsHeader = isHeader;
				if (fr.ShowDialog() != DialogResult.Yes)
					return null;
				fieldName += "=@1";
				HFFTID = fr.HFFTID;
				Descr = fr.Descr;
			}
			else
			{
				// When clearing, HFFTID stays Guid.Empty and is still passed as @1, but the SQL
				// does not reference it.
				fieldName += "=null";
			}
			DbConnect.ExecSql("Update " + table + " Set " + fieldName + " Where PaperID=@0", PaperID, HFFTID);
			return Descr;
		}

		private static void SelectHFFT(int isHeader, bool isSelect, string table, Aga.Controls.Tree.MirenoTree tree)
		{
			string fieldName = "HeaderID";
			if (isHeader == 0)
				fieldName = "FooterID";
			else if (isHeader == 2)
				fieldName = "TemplateID";
			Guid HFFTID = Guid.Empty;
			string Descr = "";
			if (isSelect)
			{
				HFFTSelect fr = new HFFTSelect();
				fr.IsHeader = isHeader;
				if (fr.ShowDialog() != DialogResult.Yes)
					return;
				fieldName += "=@1";
				HFFTID = fr.HFFTID;
				Descr = fr.Descr;
			}
			else
			{
				fieldName += "=null";
			}

			// Every selected node is updated in its own statement, and each Tag must be an
			// EPaperNode. When clearing, the database gets null but the node's in-memory ID
			// becomes Guid.Empty.
			foreach (Aga.Controls.Tree.TreeNodeAdv node in tree.SelectedNodes)
			{
				DbConnect.ExecSql("Update " + table + " Set " + fieldName + " Where PaperID=@0",
					(node.Tag as EPaperNode).Guid, HFFTID);
				if (isHeader == 1)
				{
					(node.Tag as EPaperNode).HeaderID = HFFTID;
					(node.Tag as EPaperNode).HeaderDescr = Descr;
				}
				else if (isHeader == 0)
				{
					(node.Tag as EPaperNode).FooterID = HFFTID;
					(node.Tag as EPaperNode).FooterDescr = Descr;
				}
				else
				{
					(node.Tag as EPaperNode).TemplateID = HFFTID;
					(node.Tag as EPaperNode).TemplateDescr = Descr;
				}
			}
			tree.Refresh();
		}

		private static void Approved(bool set, string execSql, Aga.Controls.Tree.MirenoTree tree)
		{
			// Setting needs a Yes from ApprovedForm, while clearing needs a Yes in the
			// confirmation box. The SQL then runs once per selected node, with that paper's Guid
			// as @0.
			ApprovedForm fr = new ApprovedForm();
			if (set)
			{
				if (fr.ShowDialog() != DialogResult.Yes)
					return;
			}
			else
			{
				if (MsgBox.Show("Bỏ duyệt đề thi?", FormBase.ProductInfo.Value,
					MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.No)
					return;
			}
			EPaperNode node;
			foreach (Aga.Controls.Tree.TreeNodeAdv n in tree.SelectedNodes)
			{
				node = n.Tag as EPaperNode;
				DbConnect.ExecSql(execSql, node.Guid);
			}
			tree.Refresh();
		}

		private static void Locked(bool set, string execSql, Aga.Controls.Tree.MirenoTree tree)
		{
			EPaperNode node;
			// Unlike Approved, there is no prompt here, and it runs over every top-level node
			// rather than the selection.
			foreach (Aga.Controls.Tree.TreeNodeAdv n in tree.Root.Nodes)
			{
				node = n.Tag as EPaperNode;
				DbConnect.ExecSql(execSql, node.Guid);
			}
			tree.Refresh();
		}

		public static bool DeleteSwap(Aga.Controls.Tree.MirenoTree tree)
		{
			string plural = tree.SelectedNodes.Count > 1 ? "các " : "";
			// Returns false only when the user declines. After confirmation the result is always
			// true.
			if (MsgBox.Show("Xóa " + plural + "đề thi đang chọn?", FormBase.ProductInfo.Value,
				MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.No)
				return false;
			Guid PaperID;
			foreach (Aga.Controls.Tree.TreeNodeAdv node in tree.SelectedNodes)
			{
				PaperID = (node.Tag as BaseNode).Guid;
				// Each delete has its own try, so a failure in one table does not skip the rest or
				// the next node. Question rows are removed before their paper row.
				try
				{
					DbConnect.ExecSql("Delete From SwapPaperQuestion Where PaperID=@0", PaperID);
				}
				catch { }
				try
				{
					DbConnect.ExecSql("Delete From SwapPaper Where PaperID=@0", PaperID);
				}
				catch { }
				try
				{
					DbConnect.ExecSql("DELETE FROM Hoanvi WHERE mamon = @0 And made = @1", PublicVars.CurPaperInfo.Nbr, (node.Tag as SwapPaperNode).Nbr);
				}
				catch { }
				try
				{
					DbConnect.ExecSql("Delete From dethi where mamon=@0 And made=@1", PublicVars.CurSubjectGroup.Nbr, (node.Tag as SwapPaperNode).Nbr);
				}
				catch { }
				try
				{
					// The document path uses the startup folder's "Data" directory rather than
					// DataDir, and is named exam_subject_paper.doc under a folder named for the
					// exam.
					string subFldr = Path.Combine(PublicVars.CurDir, "Data", PublicVars.CurExam);
					File.Delete(Path.Combine(subFldr, PublicVars.CurExam) + "_" + PublicVars.CurPaperInfo.Nbr + "_" + (node.Tag as SwapPaperNode).Nbr + ".doc");
				}
				catch { }
			}
			return true;
		}

		private static bool CheckStdChild(Aga.Controls.Tree.MirenoTree tree)
		{
			DataTable tb;
			foreach (Aga.Controls.Tree.TreeNodeAdv node in tree.SelectedNodes)
			{
				// True as soon as any selected standard paper has a swap paper referencing it.
				tb = DbConnect.Select("Select 1 From SwapPaper Where StdPaperID=@0", (node.Tag as BaseNode).Guid);
				if (tb.Rows.Count > 0)
					return true;
			}
			return false;
		}

		private static void DeleteStd(Guid paper)
		{
			// Swap papers built from this standard paper are removed first, question rows before
			// paper rows, then the standard paper and sample-paper rows with the same PaperID.
			// None of these deletes catch exceptions.
			DataTable tb = DbConnect.Select("Select PaperID From SwapPaper Where StdPaperID=@0", paper);
			foreach (DataRow r in tb.Rows)
			{
				DbConnect.ExecSql("Delete From SwapPaperQuestion Where PaperID=@0", r[0]);
				DbConnect.ExecSql("Delete From SwapPaper Where PaperID=@0", r[0]);
			}
			DbConnect.ExecSql("Delete From StdPaper Where PaperID=@0", paper);

			DbConnect.ExecSql("Delete From SamplePaperQuestion Where PaperID=@0", paper);
			DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=@0", paper);
			DbConnect.ExecSql("Delete From SamplePaper Where PaperID=@0", paper);
		}

		public static bool DeleteStd(Aga.Controls.Tree.MirenoTree tree)
		{
			string plural = tree.SelectedNodes.Count > 1 ? "các " : "";
			if (MsgBox.Show("Xóa " + plural + "đề thi?", FormBase.ProductInfo.Value,
				MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.No)
				return false;
			// The second confirmation appears only when at least one selected paper has swap
			// papers. Declining it cancels the whole deletion.
			if (CheckStdChild(tree))
			{
				if (MsgBox.Show("Đề chuẩn đã dùng tạo đề hoán vị. Xóa cả tất cả đề hoán vị của nó?",
					FormBase.ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes)
					return false;
			}
			Aga.Controls.Tree.Node node;
			foreach (Aga.Controls.Tree.TreeNodeAdv n in tree.SelectedNodes)
			{
				node = n.Tag as Aga.Controls.Tree.Node;
				DeleteStd(node.Guid);
				// Rows in these two tables are removed by the subject number held in the
				// StdPaperNode's Nbr.
				DbConnect.ExecSql("Delete From hoanvi where mamon=@0", (node as StdPaperNode).Nbr);
				DbConnect.ExecSql("Delete From dethi where mamon=@0", (node as StdPaperNode).Nbr);
			}
			return true;
		}

		private static bool CheckSampleChild(Aga.Controls.Tree.MirenoTree tree)
		{
			DataTable tb;
			foreach (Aga.Controls.Tree.TreeNodeAdv node in tree.SelectedNodes)
			{
				// True when any StdPaper row uses a selected node as its sample paper.
				tb = DbConnect.Select("Select 1 From StdPaper Where SamplePaperID=@0", (node.Tag as BaseNode).Guid);
				if (tb.Rows.Count > 0)
					return true;
			}
			return false;
		}

		public static void ExpandAllNode(Aga.Controls.Tree.TreeNodeAdv node)
		{
			// Expands this node and, recursively, every node below it.
			node.IsExpanded = true;
			foreach (Aga.Controls.Tree.TreeNodeAdv n in node.Nodes)
				ExpandAllNode(n);
		}

		public static string FormatDate(DateTime d)
		{
			// No zero padding is applied, so month 3 and day 7 produce "year-3-7".
			return StringFunctions.AsString(d.Year) + "-" + d.Month.ToString() + "-" + d.Day.ToString();
		}

		public static List<SubSubject> ChildListSubject()
		{
			// A single entry built from the current paper. For a group paper, the shared
			// PublicVars.ListSubSubject reference is returned instead, so changes to it affect the
			// shared list.
			List<SubSubject> lstsubSubjects = new List<SubSubject> {
				new SubSubject(){
					Nbr = PublicVars.CurPaperInfo.Nbr, QuestCount = PublicVars.CurPaperInfo.QuestCount
				}
			};
			if (PublicVars.CurPaperInfo.IsGroup)
			{
				lstsubSubjects = PublicVars.ListSubSubject;
			}
			return lstsubSubjects;
		}
	}

	public class SubSubject
	{
		public string Nbr;
		public int Start;
		public int QuestCount;
		public bool IsGroup;
		public bool MergeView;
		public int TotalTime;
		public string StartTime;
		public bool IsGroupWithMerge() { return IsGroup && MergeView; }
		public bool IsGroupWithoutMerge() { return IsGroup && !MergeView; }
		/// <summary>
		/// A non-group entry counts as single when its Nbr equals the current subject group's
		/// number, and as a part subject otherwise. The two properties are always opposite for
		/// non-group entries, and both are false for groups.
		/// </summary>
		public bool IsSingle { get { return !IsGroup && PublicVars.CurSubjectGroup.Nbr == Nbr; } }
		public bool IsPartSub { get { return !IsGroup && PublicVars.CurSubjectGroup.Nbr != Nbr; } }
	}

	/// <summary>
	/// Adds paper-specific data such as ID, description, answer count and lock state to the subject
	/// fields.
	/// </summary>
	public class SubPaper : SubSubject
	{
		public string Descr;
		public Guid ID;
		public int CurQuestCount;
		public bool HasSwapPaper;
		public bool NoSwapAnswers;
		public bool IsLocked;
		public int NoOfAnswers;

		public Guid SubID;

		public string SubDescr;

		public string QuestNoPrefix;
	}
}
