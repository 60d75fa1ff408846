using System;

namespace SelvaRa.TreeHelper
{
    /// <summary>Nhóm câu hỏi: Id = số nhóm</summary>
    public class GroupNode : BaseNode
    {
        /// <summary>
        /// Parent paper; Id holds the group number.
        /// </summary>
        public Guid PaperID { get; set; }
    }
}
