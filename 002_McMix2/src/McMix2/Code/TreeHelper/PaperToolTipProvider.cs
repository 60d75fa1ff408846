/*
 * Builds the hover text for a tree node by looking up the Subject row whose SubjectID matches the
 * node's Guid and joining its five text columns with line breaks. If no row matches, or any step
 * throws, the caller gets an empty string.
 */
using System;
using System.Linq;
using Aga.Controls.Tree;
using System.Data.SQLite;
using System.Data;
using SelvaRa.Common;

namespace SelvaRa.TreeHelper
{
    public class PaperToolTipProvider : IToolTipProvider
    {
        public String GetToolTip(TreeNodeAdv node)
        {
            SQLiteConnection cn = DbConnect.Connection;
            string sRet = "";
            try
            {
                // The node's Tag is read as a BaseNode, and its Guid is bound as @0.
                DataTable dt = DbConnect.Select("Select * From Subject Where SubjectID=@0", cn, (node.Tag as BaseNode).Guid);
                if (dt.Rows.Count > 0)
                {
                    sRet +=  (dt.Rows[0]["text1"].AsString() + "\n");
                    sRet +=  (dt.Rows[0]["text2"].AsString() + "\n");
                    sRet +=  (dt.Rows[0]["text3"].AsString() + "\n");
                    sRet +=  (dt.Rows[0]["text4"].AsString() + "\n");
                    // The last column gets no trailing newline, so five values give four line
                    // breaks.
                    sRet +=  (dt.Rows[0]["text5"].AsString() );
                }
            } catch{
            }

            return sRet;
        }
    }
}
