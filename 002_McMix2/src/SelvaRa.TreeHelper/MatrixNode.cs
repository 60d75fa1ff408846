namespace SelvaRa.TreeHelper
{
    /// <summary>Ma trận chọn đề</summary>
    public class MatrixNode : BaseNode
    {
        public MatrixNode(string id) { Id = id; }
        /// <summary>
        /// Question count held as text, as in ClassNode.
        /// </summary>
        public string NoOfQuestion { get; set; }
    }
}
