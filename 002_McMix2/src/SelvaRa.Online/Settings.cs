namespace SelvaRa.Online
{
    /// <summary>Chuẩn bị kỳ thi trực tuyến (menu ẩn, không mục nào mở)</summary>
    public class Settings : FormBase
    {
        public Settings()
        {
            SetTitle("Chuẩn Bị Kỳ Thi");
            bnOK1.Visible = false;
            bnExit1.Click += (s, e) => Close();
        }
    }
}
