using Aspose.Words.Replacing;

namespace SelvaRa.Question
{
    /// <summary>
    /// Xử lý từng chỗ tìm thấy khi thay thế trong tài liệu Aspose: removeTag = xóa ký hiệu, ngược lại giữ nguyên.
    /// </summary>
    class ReplaceHandler : IReplacingCallback
    {
        private string tagName;
        private bool removeTag;
        public ReplaceHandler(string name, bool remove)
        {
            tagName = name;
            removeTag = remove;
        }
        public ReplaceAction Replacing(ReplacingArgs args)
        {
            return removeTag ? ReplaceAction.Replace : ReplaceAction.Skip;
        }
    }
}
