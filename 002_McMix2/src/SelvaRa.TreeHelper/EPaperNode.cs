using System;

namespace SelvaRa.TreeHelper
{
    /// <summary>Đề thi có mẫu trang, đầu trang, chân trang</summary>
    public class EPaperNode : BaseNode
    {
        /// <summary>
        /// Each Guid goes with the Descr text of the same prefix.
        /// </summary>
        public Guid HeaderID { get; set; }
        public Guid FooterID { get; set; }
        public Guid TemplateID { get; set; }
        public string HeaderDescr { get; set; }
        public string FooterDescr { get; set; }
        public string TemplateDescr { get; set; }
    }
}
