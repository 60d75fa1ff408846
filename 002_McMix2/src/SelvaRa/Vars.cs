using System.Windows.Forms;

namespace SelvaRa
{
    public static class Vars
    {
        /// <summary>Chọn file để mở; "" nếu bỏ qua</summary>
        public static string OpenFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
        }
    }
}
