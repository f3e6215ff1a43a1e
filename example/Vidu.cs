/*
 * Walks the KN* calls end to end: it inserts one row into each of six tables, reads the asset back
 * by its code, prints its fields and resolves each of its codes to a name through the other
 * tables' lookups. It then prints the list of asset codes and deletes the six rows. The asset is
 * inserted last because it carries the codes the earlier inserts add.
 */
using System;
using Doituong_dulieu;
using Ketnoi_database;
using Quanlytaisan.Doituong_dulieu;
using Quanlytaisan.Ketnoi_database;
namespace Vidu
{
	/// <summary>
	/// Adds a warehouse, a supplier, an asset type, a department, an employee and an asset, reads
	/// the asset back, then deletes what it added so that it can run again.
	/// </summary>
	class Program
	{
		static void Main()
		{
			KNKho.ThemKho(new DTKho { Makho = 1, TenKho = "Kho trung tâm" });
			KNNhaCungCap.ThemNCC(new DTNhaCungCap { Ma_NCC = 7, Ten_NCC = "Công ty Minh Phát", DiaChi = "12 Lê Lợi, Huế", SDT = "0234 3822 111", MST = "3300100111" });
			KNLoaiTB.ThemLoaiTS(new DTLoaiTB { MaLoaiTS = "MT", TenLoaiTaiSan = "Máy tính" });
			KNBoPhan.ThemBP(new DTBoPhan { MaBP = "KT", TenBP = "Kế toán" });
			KNNhanVien.ThemNV(new DTNhanVien { MaNV = "NV01", TenNhanVien = "Trần Thị Lan", Tel = "0905 123 456", ChucVu = "Kế toán viên", MaKP = "KT" });
			KNTaiSan.ThemTS(new DTTaiSan
			{
				MaTS = "TS001", TenTaiSan = "Máy tính xách tay", Model = "X1", SN = "SN-2024-001",
				Ma_NCC = 7, Ngay_Nhap = new DateTime(2024, 3, 15), Ngay_Het_Han_BH = new DateTime(2027, 3, 15),
				Hinh_Thuc_BH = "Tại nơi sử dụng", Ghi_Chu = "", Ma_Kho = 1, MaLoaiTS = "MT", MaNV_SoHuu_TS = "NV01"
			});

			DTTaiSan ts = KNTaiSan.LayTS("TS001");
			Console.WriteLine("Tài sản {0}: {1} ({2}), S/N {3}", ts.MaTS, ts.TenTaiSan, ts.Model, ts.SN);
			Console.WriteLine("Nhập ngày {0:dd/MM/yyyy}, bảo hành đến {1:dd/MM/yyyy} ({2})", ts.Ngay_Nhap, ts.Ngay_Het_Han_BH, ts.Hinh_Thuc_BH);
			// If a lookup here comes back null, the member access after it throws, so every code
			// on the asset must exist in its table.
			Console.WriteLine("Kho: {0}, nhà cung cấp: {1}, loại: {2}, người giữ: {3}",
				KNKho.LayKho(ts.Ma_Kho).TenKho, KNNhaCungCap.LayLoaiNCC(ts.Ma_NCC).Ten_NCC,
				KNLoaiTB.LayLoaiTS(ts.MaLoaiTS).TenLoaiTaiSan, KNNhanVien.LayNV(ts.MaNV_SoHuu_TS).TenNhanVien);
			Console.WriteLine("Mã tài sản: {0}", string.Join(", ", KNTaiSan.LayDSTS()));

			// Deletion runs in reverse of insertion, so the asset goes before the rows it names
			// and the employee before its department.
			KNTaiSan.XoaTS("TS001");
			KNNhanVien.XoaNV("NV01");
			KNBoPhan.XoaBP("KT");
			KNLoaiTB.XoaLoaiTS("MT");
			KNNhaCungCap.XoaNCC(7);
			KNKho.XoaKho(1);
		}
	}
}
