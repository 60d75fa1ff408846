// Stands for the vendor's remote-support viewer (BELVIVEL.Common.Security.NTViewer): no remote host is reached.
namespace BELVIVEL.Common.Security
{
    public static class NTViewer
    {
        public static string CallNTViewerHost(string host, string port, string password, string product, string info, string exeName, bool wait)
        {
            return "Không kết nối được với máy chủ hỗ trợ từ xa: chức năng này không có trong bản cài đặt này.";
        }
    }
}
