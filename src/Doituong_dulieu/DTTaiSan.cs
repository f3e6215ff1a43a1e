/*
 * Holds one DM_Taisan row: its own text fields and two dates, plus Ma_NCC, Ma_Kho, MaLoaiTS and
 * MaNV_SoHuu_TS, which carry codes of rows in other tables.
 */
using System;
namespace Doituong_dulieu
{
	public class DTTaiSan
	{
		public string MaTS { get; set; }
		public string TenTaiSan { get; set; }
		public string Model { get; set; }
		public string SN { get; set; }
		public int Ma_NCC { get; set; }
		public DateTime Ngay_Nhap { get; set; }
		public DateTime Ngay_Het_Han_BH { get; set; }
		public string Hinh_Thuc_BH { get; set; }
		public string Ghi_Chu { get; set; }
		public int Ma_Kho { get; set; }
		public string MaLoaiTS { get; set; }
		public string MaNV_SoHuu_TS { get; set; }
	}
}
