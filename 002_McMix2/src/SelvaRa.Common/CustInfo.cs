namespace SelvaRa.Common
{
    /// <summary>Thông tin khách hàng đăng ký (đơn vị 1, 2, ký tên) in trên báo biểu</summary>
    public class CustInfo
    {
        public string DV1, DV2, KT;
        public bool Edit;

        /// <summary>Thông tin đã lưu trong file thông số (RegEdit); null khi chưa lưu</summary>
        public static CustInfo Read()
        {
            if (!System.IO.File.Exists(Config.FileName)) return null;
            if (Config.ReadStrSetting("RegCoName1") == "" && Config.ReadStrSetting("RegCoName2") == "") return null;
            return new CustInfo { DV1 = Config.ReadStrSetting("RegCoName1"), DV2 = Config.ReadStrSetting("RegCoName2"), KT = Config.ReadStrSetting("Kyten") };
        }
    }
}
