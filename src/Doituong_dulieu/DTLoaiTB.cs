/*
 * Holds one LoaiTB row's code and name for the KNLoaiTB calls.
 */
namespace Doituong_dulieu
{
	public class DTLoaiTB
	{
		public string MaLoaiTS { get; set; }
		public string TenLoaiTaiSan { get; set; }
	}
}
