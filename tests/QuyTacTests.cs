/*
 * Checks three rules once each. A lookup, update or delete that finds nothing returns null or
 * false without throwing. Null string properties come back as empty strings. An error, or misuse
 * of the manual connection, leaves the shared connection usable.
 */
using System;
using Doituong_dulieu;
using Ketnoi_database;
using Quanlytaisan.Ketnoi_database;
using Xunit;
using static Ketnoi_database.Tests.CongViecTests;

namespace Ketnoi_database.Tests
{
	/// <summary>
	/// The rules that the jobs rest on, each once.
	/// </summary>
	public class QuyTacTests
	{
		[Fact]
		public void KhongTimThay_TraVeNullHoacFalse()
		{
			// All tables the checks touch are emptied, so every code below is missing.
			XoaHet("DM_Kho", "Nha_Cung_Cap", "DM_Taisan", "DM_Nhanvien");
			Assert.Null(KNKho.LayKho(9));
			Assert.False(KNNhaCungCap.CapNhatNCC(new DTNhaCungCap { Ma_NCC = 9, Ten_NCC = "Không có" }));
			Assert.False(KNTaiSan.XoaTS("TS99"));
			Assert.Null(KNNhanVien.LayNVTheoTen("Không ai"));
		}

		[Fact]
		public void ThuocTinhNull_LuuChuoiRong()
		{
			XoaHet("DM_Nhanvien");
			// Tel, ChucVu and MaKP are left null.
			Assert.True(KNNhanVien.ThemNV(new DTNhanVien { MaNV = "NV01", TenNhanVien = "An" }));
			// LayNV's casts would throw on a NULL column.
			DTNhanVien nv = KNNhanVien.LayNV("NV01");
			Assert.Equal(("", "", ""), (nv.Tel, nv.ChucVu, nv.MaKP));
		}

		[Fact]
		public void MotKetNoi_DongLaiSauLoi()
		{
			XoaHet("Bo_Phan");
			DTBoPhan kt = new DTBoPhan { MaBP = "KT", TenBP = "Kế toán" };
			Assert.True(KNBoPhan.ThemBP(kt));
			// Inserting the same code twice throws. The LayBP after it must still work, so the
			// failure cannot leave the shared connection open.
			Assert.ThrowsAny<Exception>(() => KNBoPhan.ThemBP(kt));
			Assert.Equal("Kế toán", KNBoPhan.LayBP("KT").TenBP);

			DataSQL.Openconnection();
			try
			{
				// Opening again while already open throws InvalidOperationException.
				Assert.Throws<InvalidOperationException>(() => DataSQL.Openconnection());
			}
			finally
			{
				DataSQL.Closeconnection();
			}
			// With the connection closed, a ManualConnect call throws instead of opening one, and
			// "KT" survives.
			Assert.Throws<InvalidOperationException>(() => DataSQL.ExecNonQueryManualConnect("DELETE FROM Bo_Phan"));
			Assert.Equal(new[] { "KT" }, KNBoPhan.LayDSBP());
		}
	}
}
