using Aga.Controls.Tree;

namespace SelvaRa.TreeHelper
{
    /// <summary>Nút dữ liệu của cây: Id (khóa), Nbr (mã), Descr (tên)</summary>
    public class BaseNode : Node
    {
        public string Nbr { get; set; }
        public string Descr { get; set; }
        public string NullString { get { return ""; } }
    }
}
