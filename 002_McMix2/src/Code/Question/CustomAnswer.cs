/*
 * Checks the Question table for custom answers: whether the CustomAnswer column exists at all, and
 * which rows hold a non-empty CustomAnswer byte array. The per-subject check feeds its query
 * result to the row filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using SelvaRa;
using SelvaRa.Common;
using ElteLor.Data;


namespace SelvaRa.Question
{
	internal class CustomAnswer
	{
		public CustomAnswer()
		{
			
		}
		
		public static bool HasCustomAnswer()
		{
			System.Data.DataTable data;
			
			// Reading one row is enough here, because only the column schema of the result is
			// inspected.
			data = DbConnect.Select("Select top 1 * From Question");
			
			return data.Columns.IndexOf("CustomAnswer") >= 0;
		}
		
		public static bool HasCustomAnswer(string samplepaperid)
		{
			System.Data.DataTable data;
			// ifnull counts a NULL flag as 0, so this keeps only non-group, non-child questions
			// whose SkipAnswersYN is exactly 1. new Guid throws if samplepaperid is not a valid
			// GUID string.
			data = DbConnect.Select("Select CustomAnswer From Question qu Where SubjectID=@0 And ifnull(GroupYN,0) <> 1 And ifnull(ChildYN,0) <> 1 And ifnull(SkipAnswersYN,0)=1", new Guid(samplepaperid));
			
			return HasCustomAnswer(data).Count > 0;
		}
		
		
		public static System.Collections.ArrayList HasCustomAnswer(System.Data.DataTable list)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			
			byte[] CustomAnswer;
			
			foreach (System.Data.DataRow dr in list.Rows) {
				try {
					// The as cast yields null for DBNull or any non-byte value, so such rows are
					// skipped. A missing column throws, and the catch skips that row too.
					CustomAnswer = dr["CustomAnswer"] as byte[];
					
					if (CustomAnswer != null  && CustomAnswer.Length > 0) {
						temp.Add(dr);
					}
				} catch {
				}
			}
			
			return temp;
		}
	}
}
