namespace SelvaRa.TreeHelper
{
    /// <summary>Mẫu trang in</summary>
    public class TemplateNode : BaseNode
    {
    }
}
