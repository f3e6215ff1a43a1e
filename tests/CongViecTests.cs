/*
 * Tests the KN* calls one table at a time. Each table test first clears its table and adds two
 * rows. It updates one of them and checks it by code and in the list of codes. It then loads the
 * whole table as a DataTable, edits one row, deletes one and adds one, saves the batch and expects
 * three rows written. It finishes by deleting one row by code and expecting only the batch-added
 * row to remain. The last test calls DataSQL directly, covering both the calls that connect on
 * their own and the manual-connect ones that run between Openconnection and Closeconnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Doituong_dulieu;
using Ketnoi_database;
using Quanlytaisan.Doituong_dulieu;
using Quanlytaisan.Ketnoi_database;
using Xunit;

// DataSQL shares one static connection, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ketnoi_database.Tests
{
	/// <summary>
	/// One test a job, each through the KN* calls as a caller makes them, on the SQL Server
	/// stand-in laid by stubs/mariadb.sh.
	/// </summary>
	public class CongViecTests
	{
		/// <summary>
		/// Runs one DELETE per name, in the order given; with no names it does nothing. It is
		/// internal so QuyTacTests can import it with using static.
		/// </summary>
		internal static void XoaHet(params string[] bang)
		{
			foreach (string ten in bang)
				DataSQL.ExecNonQuery("DELETE FROM " + ten);
		}
		// Every table's code is its first column.
		static DataRow Dong(DataTable bang, object ma) => bang.Rows.Cast<DataRow>().Single(d => d[0].Equals(ma));
		/// <summary>
		/// Sorts the codes so the comparison does not depend on the order LayDS* returns them. It
		/// is used only where two codes are expected; single-code results are compared as they
		/// come.
		/// </summary>
		static IEnumerable<T> Sap<T>(List<T> ds) => ds.OrderBy(x => x);

		[Fact]
		public void BoPhan()
		{
			// Clearing the table first keeps rows left by an earlier test or run from changing the
			// counts below.
			XoaHet("Bo_Phan");
			Assert.True(KNBoPhan.ThemBP(new DTBoPhan { MaBP = "KT", TenBP = "Kế toán" }));
			Assert.True(KNBoPhan.ThemBP(new DTBoPhan { MaBP = "NS", TenBP = "Nhân sự" }));
			Assert.True(KNBoPhan.CapNhatBP(new DTBoPhan { MaBP = "KT", TenBP = "Tài vụ" }));
			Assert.Equal("Tài vụ", KNBoPhan.LayBP("KT").TenBP);
			Assert.Equal(new[] { "KT", "NS" }, Sap(KNBoPhan.LayDSBP()));

			DataTable bang = KNBoPhan.LayBangBP();
			// Edits, deletions and additions stay pending in the DataTable, marked by each row's
			// RowState, until CapNhatBangBP writes them.
			Dong(bang, "KT")["TenBP"] = "Kế toán";
			// Delete only marks the row as Deleted, so it stays in the table for the save to
			// remove.
			Dong(bang, "NS").Delete();
			bang.Rows.Add("VT", "Vật tư");
			// One modified, one deleted and one added row: the test expects 3.
			Assert.Equal(3, KNBoPhan.CapNhatBangBP(bang));
			Assert.Equal("Kế toán", KNBoPhan.LayBP("KT").TenBP);
			Assert.Equal("Vật tư", KNBoPhan.LayKPTheoTen("Vật tư").TenBP);

			Assert.True(KNBoPhan.XoaBP("KT"));
			// "NS" went in the batch and "KT" here, so only "VT" is left.
			Assert.Equal(new[] { "VT" }, KNBoPhan.LayDSBP());
		}

		[Fact]
		public void LoaiTB()
		{
			XoaHet("LoaiTB");
			Assert.True(KNLoaiTB.ThemLoaiTS(new DTLoaiTB { MaLoaiTS = "MT", TenLoaiTaiSan = "Máy tính" }));
			Assert.True(KNLoaiTB.ThemLoaiTS(new DTLoaiTB { MaLoaiTS = "MI", TenLoaiTaiSan = "Máy in" }));
			Assert.True(KNLoaiTB.CapNhatLoaiTS(new DTLoaiTB { MaLoaiTS = "MT", TenLoaiTaiSan = "Máy chủ" }));
			Assert.Equal("Máy chủ", KNLoaiTB.LayLoaiTS("MT").TenLoaiTaiSan);
			Assert.Equal(new[] { "MI", "MT" }, Sap(KNLoaiTB.LayDSLoaiTS()));

			DataTable bang = KNLoaiTB.LayBangLoaiTS();
			// The column is Ten_LoaiTB while the property is TenLoaiTaiSan, so column names and DT
			// property names can differ.
			Dong(bang, "MT")["Ten_LoaiTB"] = "Máy tính";
			Dong(bang, "MI").Delete();
			bang.Rows.Add("BG", "Bàn ghế");
			Assert.Equal(3, KNLoaiTB.CapNhatBangLoaiTS(bang));
			Assert.Equal("Máy tính", KNLoaiTB.LayLoaiTS("MT").TenLoaiTaiSan);
			Assert.Equal("Bàn ghế", KNLoaiTB.LayLoaiTSTheoTen("Bàn ghế").TenLoaiTaiSan);

			Assert.True(KNLoaiTB.XoaLoaiTS("MT"));
			Assert.Equal(new[] { "BG" }, KNLoaiTB.LayDSLoaiTS());
		}

		[Fact]
		public void NhaCungCap()
		{
			XoaHet("Nha_Cung_Cap");
			Assert.True(KNNhaCungCap.ThemNCC(new DTNhaCungCap { Ma_NCC = 7, Ten_NCC = "Minh Phát", DiaChi = "Huế", SDT = "0234 111", MST = "3300100111" }));
			Assert.True(KNNhaCungCap.ThemNCC(new DTNhaCungCap { Ma_NCC = 12, Ten_NCC = "Hòa Bình", DiaChi = "Đà Nẵng", SDT = "0236 222", MST = "0400200222" }));
			Assert.True(KNNhaCungCap.CapNhatNCC(new DTNhaCungCap { Ma_NCC = 7, Ten_NCC = "Minh Phát", DiaChi = "Vinh", SDT = "0238 333", MST = "2900300333" }));
			DTNhaCungCap ncc = KNNhaCungCap.LayLoaiNCC(7);
			// Every non-key field was replaced by CapNhatNCC, so all five are checked at once.
			Assert.Equal((7, "Minh Phát", "Vinh", "0238 333", "2900300333"), (ncc.Ma_NCC, ncc.Ten_NCC, ncc.DiaChi, ncc.SDT, ncc.MST));
			Assert.Equal(new[] { 7, 12 }, Sap(KNNhaCungCap.LayDSNCC()));

			DataTable bang = KNNhaCungCap.LayBangNCC();
			// Dong compares with a boxed int, so Ma_NCC must come back as Int32. A boxed long 7
			// would not equal int 7, and Single would throw.
			Dong(bang, 7)["Ten_NCC"] = "Minh Phát Vinh";
			Dong(bang, 12).Delete();
			// Values go in column order: code, name, then the three text fields.
			bang.Rows.Add(30, "An Khang", "Huế", "0234 444", "3300400444");
			Assert.Equal(3, KNNhaCungCap.CapNhatBangNCC(bang));
			Assert.Equal("Minh Phát Vinh", KNNhaCungCap.LayLoaiNCC(7).Ten_NCC);
			Assert.Equal("An Khang", KNNhaCungCap.LayNCCTheoTen("An Khang").Ten_NCC);

			Assert.True(KNNhaCungCap.XoaNCC(7));
			Assert.Equal(new[] { 30 }, KNNhaCungCap.LayDSNCC());
		}

		[Fact]
		public void NhanVien()
		{
			XoaHet("DM_Nhanvien");
			Assert.True(KNNhanVien.ThemNV(new DTNhanVien { MaNV = "NV01", TenNhanVien = "Trần Lan", Tel = "0905 111", ChucVu = "Kế toán viên", MaKP = "KT" }));
			Assert.True(KNNhanVien.ThemNV(new DTNhanVien { MaNV = "NV02", TenNhanVien = "Lê Hùng", Tel = "0905 222", ChucVu = "Thủ kho", MaKP = "VT" }));
			Assert.True(KNNhanVien.CapNhatNV(new DTNhanVien { MaNV = "NV01", TenNhanVien = "Trần Thị Lan", Tel = "0905 333", ChucVu = "Trưởng phòng", MaKP = "NS" }));
			DTNhanVien nv = KNNhanVien.LayNV("NV01");
			// The update leaves Chuc_vu as it was.
			Assert.Equal(("NV01", "Trần Thị Lan", "0905 333", "Kế toán viên", "NS"), (nv.MaNV, nv.TenNhanVien, nv.Tel, nv.ChucVu, nv.MaKP));
			Assert.Equal(new[] { "NV01", "NV02" }, Sap(KNNhanVien.LayDSNV()));

			DataTable bang = KNNhanVien.LayBangNV();
			// This column is Chuc_vu; the batch save is expected to change it, unlike CapNhatNV
			// above.
			Dong(bang, "NV01")["Chuc_vu"] = "Trưởng phòng";
			Dong(bang, "NV02").Delete();
			bang.Rows.Add("NV03", "Phạm Minh", "0905 444", "Bảo vệ", "HC");
			Assert.Equal(3, KNNhanVien.CapNhatBangNV(bang));
			Assert.Equal("Trưởng phòng", KNNhanVien.LayNV("NV01").ChucVu);
			Assert.Equal("Phạm Minh", KNNhanVien.LayNVTheoTen("Phạm Minh").TenNhanVien);

			Assert.True(KNNhanVien.XoaNV("NV01"));
			Assert.Equal(new[] { "NV03" }, KNNhanVien.LayDSNV());
		}

		[Fact]
		public void TaiSan()
		{
			XoaHet("DM_Taisan");
			DTTaiSan may = new DTTaiSan
			{
				MaTS = "TS01", TenTaiSan = "Máy tính xách tay", Model = "X1", SN = "SN-001", Ma_NCC = 7,
				Ngay_Nhap = new DateTime(2024, 3, 15, 9, 30, 0), Ngay_Het_Han_BH = new DateTime(2027, 3, 15),
				Hinh_Thuc_BH = "Tại chỗ", Ghi_Chu = "Mới", Ma_Kho = 2, MaLoaiTS = "MT", MaNV_SoHuu_TS = "NV01"
			};
			Assert.True(KNTaiSan.ThemTS(may));
			// TS02 leaves the other fields unset, so null strings and 0 codes are written.
			Assert.True(KNTaiSan.ThemTS(new DTTaiSan { MaTS = "TS02", TenTaiSan = "Máy in", SN = "SN-002", Ngay_Nhap = new DateTime(2023, 1, 2), Ngay_Het_Han_BH = new DateTime(2025, 1, 2) }));
			// With strict set, every public property must match the row read back, including the
			// 09:30 time on Ngay_Nhap.
			Assert.Equivalent(may, KNTaiSan.LayTS("TS01"), strict: true);

			// A string, a date and both integer codes change, so the update must write each kind
			// of column.
			may.SN = "SN-001B";
			may.Ngay_Het_Han_BH = new DateTime(2028, 6, 30);
			may.Ma_Kho = 3;
			may.Ma_NCC = 12;
			Assert.True(KNTaiSan.CapNhatTS(may));
			Assert.Equivalent(may, KNTaiSan.LayTS("TS01"), strict: true);
			Assert.Equal(new[] { "TS01", "TS02" }, Sap(KNTaiSan.LayDSTS()));

			DataTable bang = KNTaiSan.LayBangTS();
			// The column for SN is named "S/N".
			Dong(bang, "TS01")["S/N"] = "SN-001C";
			Dong(bang, "TS02").Delete();
			// Twelve values, one per column in table order. More values than columns, or a value
			// the column type can't take, makes Rows.Add throw.
			bang.Rows.Add("TS03", "Bàn", "B2", "SN-003", 7, new DateTime(2022, 5, 6), new DateTime(2023, 5, 6), "", "", 1, "BG", "NV02");
			Assert.Equal(3, KNTaiSan.CapNhatBangTS(bang));
			Assert.Equal("SN-001C", KNTaiSan.LayTS("TS01").SN);
			Assert.Equal("Bàn", KNTaiSan.LayTSTheoTen("Bàn").TenTaiSan);

			Assert.True(KNTaiSan.XoaTS("TS01"));
			Assert.Equal(new[] { "TS03" }, KNTaiSan.LayDSTS());
		}

		[Fact]
		public void Kho()
		{
			XoaHet("DM_Kho");
			Assert.True(KNKho.ThemKho(new DTKho { Makho = 1, TenKho = "Kho chính" }));
			Assert.True(KNKho.ThemKho(new DTKho { Makho = 2, TenKho = "Kho phụ" }));
			Assert.True(KNKho.CapNhatKho(new DTKho { Makho = 1, TenKho = "Kho tổng" }));
			DTKho kho = KNKho.LayKho(1);
			Assert.Equal((1, "Kho tổng"), (kho.Makho, kho.TenKho));
			Assert.Equal(new[] { 1, 2 }, Sap(KNKho.LayDSKho()));

			DataTable bang = KNKho.LayBangKho();
			Dong(bang, 1)["TenKho"] = "Kho chính";
			Dong(bang, 2).Delete();
			bang.Rows.Add(5, "Kho lạnh");
			Assert.Equal(3, KNKho.CapNhatBangKho(bang));
			Assert.Equal("Kho chính", KNKho.LayKho(1).TenKho);
			Assert.Equal("Kho lạnh", KNKho.LayKhoTheoTen("Kho lạnh").TenKho);

			Assert.True(KNKho.XoaKho(1));
			Assert.Equal(new[] { 5 }, KNKho.LayDSKho());
		}

		[Fact]
		public void DataSQL_CauLenh()
		{
			// Uses only DM_Kho, so the data comes from this test alone.
			XoaHet("DM_Kho");
			KNKho.ThemKho(new DTKho { Makho = 1, TenKho = "Kho A" });
			KNKho.ThemKho(new DTKho { Makho = 2, TenKho = "Kho B" });
			DataTable bang = DataSQL.ExecQuery("SELECT * FROM DM_Kho");
			// Matching the ItemArray needs exactly two columns, with the code read back as Int32.
			Assert.Equal(new object[] { 1, "Kho A" }, Dong(bang, 1).ItemArray);
			Dong(bang, 2)["TenKho"] = "Kho C";
			// ExecUpdate is given the SELECT the table came from. Only the changed row is written,
			// so it returns 1.
			Assert.Equal(1, DataSQL.ExecUpdate("SELECT * FROM DM_Kho", bang));
			Assert.Equal("Kho C", KNKho.LayKho(2).TenKho);

			// The ManualConnect calls below run only on a connection opened here.
			DataSQL.Openconnection();
			try
			{
				Assert.Equal(2, DataSQL.ExecQueryManualConnect("SELECT * FROM DM_Kho").Rows.Count);
				// The DELETE reports both rows.
				Assert.Equal(2, DataSQL.ExecNonQueryManualConnect("DELETE FROM DM_Kho"));
			}
			finally
			{
				// Closing in finally keeps a failed assert from leaving the shared connection open
				// for the next test.
				DataSQL.Closeconnection();
			}
			// The manual-connect DELETE is visible to the next call that connects on its own.
			Assert.Empty(KNKho.LayDSKho());
			KNKho.ThemKho(new DTKho { Makho = 3, TenKho = "Kho D" });
			// ExecNonQuery returns the number of rows affected, here the single row just added,
			// and leaves DM_Kho empty.
			Assert.Equal(1, DataSQL.ExecNonQuery("DELETE FROM DM_Kho"));
		}
	}
}
