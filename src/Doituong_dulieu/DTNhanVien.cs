/*
 * Holds one DM_Nhanvien row; MaKP carries a Bo_Phan code, such as "KT" in Vidu.
 */
namespace Doituong_dulieu
{
	public class DTNhanVien
	{
		public string MaNV { get; set; }
		public string TenNhanVien { get; set; }
		public string Tel { get; set; }
		public string ChucVu { get; set; }
		public string MaKP { get; set; }
	}
}
