using System;

namespace SelvaRa.TreeHelper
{
    /// <summary>Đơn vị kiến thức</summary>
    public class ClassNode : BaseNode
    {
        /// <summary>
        /// Id is only set through this constructor.
        /// </summary>
        public ClassNode(string id) { Id = id; }
        public Guid SubjectID { get; set; }
        /// <summary>
        /// Question count held as text.
        /// </summary>
        public string NoOfQuestion { get; set; }
    }
}
