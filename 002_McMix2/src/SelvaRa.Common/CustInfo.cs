namespace SelvaRa.Common
{
    /// <summary>Thông tin khách hàng đăng ký (đơn vị 1, 2, ký tên) in trên báo biểu</summary>
    public class CustInfo
    {
        public string DV1, DV2, KT;
        public bool Edit;
    }
}
