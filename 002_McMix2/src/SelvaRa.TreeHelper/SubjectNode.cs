/*
 * Node data for a subject: question counts kept as strings, parent and group ids, flags, start
 * number, maximum answers and colour. ProcessAll and StartGroup are read-only aliases of
 * IsProcessAll and StartQuestionNo, so values are set through the latter.
 */
using System;
using System.Drawing;

namespace SelvaRa.TreeHelper
{
    public class SubjectNode : BaseNode
    {
        public string NoOfQuestion { get; set; }
        public string RealNumOfQuests { get; set; }
        public string ParentDescr { get; set; }
        public Guid ParentID { get; set; }
        public Guid SubjectGroupID { get; set; }
        public bool IsMergedSubjects { get; set; }
        public bool IsProcessAll { get; set; }
        public bool ProcessAll { get { return IsProcessAll; } }
        public bool AnswerOption { get; set; }
        public long StartQuestionNo { get; set; }
        public long StartGroup { get { return StartQuestionNo; } }
        public int NoOfAnswersMax { get; set; }
        public Color BgColor { get; set; }
    }
}
