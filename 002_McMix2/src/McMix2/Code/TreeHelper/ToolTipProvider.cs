/*
 * Produces tooltip text for question and group nodes by reading their stored Content bytes and
 * converting them with WordExtensions.ToRtf. For a question, a null result falls back to the
 * node's Text encoded as UTF-8. For a group, the content is looked up by paper ID and group
 * number. Any other node type gets null. The static conn is also the connection that
 * QuestionHelper queries run on.
 */
using System;
using System.Text;
using Aga.Controls.Tree;
using System.Data;
using SelvaRa.Common;
using System.Windows.Forms;
using System.Data.SQLite;
using SelvaRa.WordApp;

namespace SelvaRa.TreeHelper
{
    public class ToolTipProvider : IToolTipProvider
    {
        /// <summary>
        /// Shared across the program; assigning a different connection here redirects every query
        /// that reads ToolTipProvider.conn.
        /// </summary>
        public static SQLiteConnection conn = DbConnect.Connection;
        public String GetToolTip(TreeNodeAdv node)
        {
            return GetToolTip(node, null);
        }

        public String GetToolTip(TreeNodeAdv node, SQLiteConnection cnn)
        {
            // Connection precedence is: an SQLiteConnection stored in the node's own Tag, then the
            // cnn argument, then the static conn.
            SQLiteConnection cs = cnn ?? conn ;
            if ((node.Tag as BaseNode).Tag != null)
                cs = (node.Tag as BaseNode).Tag as SQLiteConnection;
            
            object content = null;
            RichTextBox rtb = new RichTextBox();
            try
            {
                // Only QuestionNode and GroupNode tags get a tooltip.
                if (node.Tag is QuestionNode || node.Tag is GroupNode)
                {
                }
                else
                    return null;

                if (node.Tag is QuestionNode)
                {
                    content = DbConnect.ReadImage(@"Select Content From Question Where QuestionID=@0", "Content", 
                        cs, (node.Tag as QuestionNode).Guid); 
                    if (content == null)
                        content = System.Text.Encoding.UTF8.GetBytes((node.Tag as QuestionNode).Text);
                }
                else
                {
                    // PaperID is bound as @0 and the group's Id as @1, matching the placeholders
                    // in the query.
                    content = DbConnect.ReadImage(@"Select Content From SamplePaperGroup Where GroupNo=@1 And PaperID=@0", "Content",
                        (node.Tag as GroupNode).PaperID, (node.Tag as BaseNode).Id);
                }

                // Empty or DBNull content gives null, so no tooltip is shown.
                if(String.IsNullOrEmpty(content.AsString()) || content == DBNull.Value )
                    return null;

                byte[] ret = content as byte[];
                if (ret != null && ret.Length>0)
                {
                    // The bytes are converted with the "txt" format and the RTF result is decoded
                    // as UTF-8. A non-byte or zero-length content returns an empty string instead.
                    return System.Text.Encoding.UTF8.GetString(WordExtensions.ToRtf(ret, "txt"));
                }
                else
                    return "";
            }
            finally
            {
                rtb.Dispose();
            }
        }
    }
}
