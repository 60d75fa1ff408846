/*
 * Turns a fixed-width scan result text file into a DataTable. Open reads the template path from
 * the file's companion ".log" settings and deserializes that McTemplate. It builds the empty table
 * through ScannerUtils, then fills one row per line: the header columns come from fixed positions,
 * and the answer fields come from GetRow walking the template's pages and fields in order. Each
 * failure shows a message and returns null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;

using ElteLor.Windows.Forms;

using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Solution;

namespace SelvaRa.Scanner
{
	public class OpenFile
	{
		public OpenFile()
		{
		}
        /// <summary>
        /// Clips the slice to the string instead of throwing. For a 10-char row, (4, 6) gives chars
        /// 4–9 through Substring(4); for a 3-char row, start 4 gives "".
        /// </summary>
        private static string GetStr(string row, int start, int len)
        {
            if (row.Length <= start) return "";
            else if (start + len < row.Length) return row.Substring(start, len);
            else return row.Substring(start);
        }
		/// <summary>
		/// Create a data table from a file result
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public static DataTable Open(string file) {
			// Read log information
			string logFile = file + ".log";
			string tplFile = Common.ReadSetting("Template", logFile);
			string curDir = Common.ReadSetting("Directory", logFile);

			// If either setting is empty, the log counts as missing.
			if (tplFile == "" || curDir == "") {
				MsgBox.Show("Không tìm thấy log file", PubVars.ProNameBrief);
				return null;
			}
			if (!File.Exists(tplFile)) {
				MsgBox.Show("Không tìm thấy file mẫu:\n" + tplFile, PubVars.ProNameBrief);
				return null;
			}

			// Open template's file
			McTemplate tpl = (McTemplate) new XmlSerializationManager().DeSerialize(tplFile);
			// A template that fails to deserialize to a value returns null without a message.
			if (tpl == null) return null;
			
			ScannerUtils util = new ScannerUtils(tpl);
			DataTable dtbl = util.CreateTableResult();

			StreamReader strm = new StreamReader(file);
			string line = strm.ReadLine();
			try
            {
			    // The page count comes from characters 2–3 of the first line only and is copied
			    // into every row. An empty file leaves line null, so this throws and falls into
			    // the catch.
			    int pages = Convert.ToInt16(GetStr(line, 2, 2));
			    // Reading stops at end of file or at the first blank line; any lines after that
			    // blank line are not read.
			    while (line != null && line.Trim() != "") {
				    DataRow dr = dtbl.NewRow();
				    // GetRow's result is not checked, so a line that is too short still adds a row
				    // holding the fields read before the failure.
				    GetRow(line, tpl, ref dr);

                    dr["Err"] = GetStr(line, 0, 2).Trim();
				    dr["STT"] = GetStr(line, 4, 6).Trim();
					dr["Pages"] = pages;
					dr["SourceFile"] = GetStr(line, 11, 30).Trim();

					// Any text after the first "//" on the line is stored in Diff.
					int diffpos = line.IndexOf("//");
					if (diffpos >= 0)
						dr["Diff"] = line.Substring(diffpos + 2);
					dtbl.Rows.Add(dr);
				    line = strm.ReadLine();
			    }
            }
            catch
            {
                strm.Close();
                MsgBox.Show("File bị lỗi!", PubVars.ProNameBrief);
                return null;
            }
			strm.Close();

			return dtbl;
		}

		public static bool GetRow(string row, McTemplate tpl, ref DataRow dr) {
			// Lines of 43 characters or fewer hold no field data; these count as success.
			if (row.Length <= 43) return true;

			int start = 42;
			ScannerUtils util = new ScannerUtils(tpl);
			for (int i = 0; i < tpl.Pages.Count; i++) {
				McPage pg = (McPage) tpl.Pages[i];
				int startFldIdx = util.GetStartFieldIdx(i);
				for (int j = 0; j < pg.Controls.Count; j++) {
					McField fld = (McField) pg.Controls[j];
					int number = fld.Number;
					int blank = fld.BlankNumber;
					try {
						// Each field takes Number+BlankNumber characters, and its column name adds
						// the page's starting field index. For example, fields (3,1) then (2,0)
						// read Substring(42,4) and then Substring(46,2); reading past the line's
						// end returns false.
						dr["Field" + (startFldIdx + j).ToString()] = row.Substring(start, number + blank);
					} catch {return false;}
					start += number + blank;
				}
			}
			return true;
		}
	}
}
