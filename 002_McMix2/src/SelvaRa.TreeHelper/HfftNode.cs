namespace SelvaRa.TreeHelper
{
    /// <summary>Đầu trang / chân trang</summary>
    public class HfftNode : BaseNode
    {
        public bool IsHeader { get; set; }
    }
}
