/*
 * Maps twelve-column DM_Taisan rows to DTTaiSan objects through DataSQL. Every query except the
 * full-table ones is parameterised, and each call opens and closes the shared connection once.
 * Lookups take the first matching row or return null. Insert, update and delete return true when
 * at least one row changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
	public class KNTaiSan
	{
		/// <summary>
		/// Returns null when there is no asset with this code. Every column must be non-NULL,
		/// because each cast throws on DBNull. Ma_NCC and Ma_Kho must hold int values.
		/// </summary>
		public static DTTaiSan LayTS(string mats)
		{
			DTTaiSan ts = null;
			string query = "SELECT * FROM DM_Taisan WHERE MaTS=@MaTS";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@MaTS", mats));
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				ts = new DTTaiSan();
				ts.MaTS = (string)dr["MaTS"];
				ts.TenTaiSan = (string)dr["Tentaisan"];
				ts.Model = (string)dr["Model"];
				// The column name contains a slash, so it is read by its exact name here and
				// written as [S/N] in SQL.
				ts.SN = (string)dr["S/N"];
				ts.Ma_NCC = (int)dr["Ma_NCC"];
				// Both date columns are unboxed as DateTime, so they must hold date or datetime
				// values; any other stored type makes the cast throw.
				ts.Ngay_Nhap = (DateTime)dr["Ngay_Nhap"];
				ts.Ngay_Het_Han_BH = (DateTime)dr["Ngay_Het_Han_BH"];
				ts.Hinh_Thuc_BH = (string)dr["Hinh_Thuc_BH"];
				ts.Ghi_Chu = (string)dr["Ghi_Chu"];
				ts.Ma_Kho = (int)dr["Ma_Kho"];
				ts.MaLoaiTS = (string)dr["MaLoaiTS"];
				ts.MaNV_SoHuu_TS = (string)dr["MaNV_SoHuu_TS"];
				
			}
			return ts;
		}
		public static bool ThemTS(DTTaiSan ts)
		{
			// [S/N] must be bracketed because a slash is not allowed in a bare identifier, and its
			// parameter is named @SN for the same reason.
			string query = "INSERT INTO DM_Taisan(MaTS, Tentaisan, Model, [S/N], Ma_NCC, Ngay_Nhap, Ngay_Het_Han_BH, Hinh_Thuc_BH, Ghi_Chu, Ma_Kho, MaloaiTS, MaNV_SoHuu_TS) VALUES(@MaTS, @Tentaisan, @Model, @SN, @Ma_NCC, @Ngay_Nhap, @Ngay_Het_Han_BH, @Hinh_Thuc_BH, @Ghi_Chu, @Ma_Kho, @MaLoaiTS, @MaNV_SoHuu_TS)";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@MaTS", ts.MaTS),
				DataSQL.ThamSo("@Tentaisan", ts.TenTaiSan),
				DataSQL.ThamSo("@Model", ts.Model),
				DataSQL.ThamSo("@SN", ts.SN),
				DataSQL.ThamSo("@Ma_NCC", ts.Ma_NCC),
				DataSQL.ThamSo("@Ngay_Nhap", ts.Ngay_Nhap),
				DataSQL.ThamSo("@Ngay_Het_Han_BH", ts.Ngay_Het_Han_BH),
				DataSQL.ThamSo("@Hinh_Thuc_BH", ts.Hinh_Thuc_BH),
				DataSQL.ThamSo("@Ghi_Chu", ts.Ghi_Chu),
				DataSQL.ThamSo("@Ma_Kho", ts.Ma_Kho),
				DataSQL.ThamSo("@MaLoaiTS", ts.MaLoaiTS),
				DataSQL.ThamSo("@MaNV_SoHuu_TS", ts.MaNV_SoHuu_TS)) > 0)
				return true;
			return false;
		}
		public static bool XoaTS(string mats)
		{
			string query = "DELETE FROM DM_Taisan WHERE MaTS=@MaTS";
			if (DataSQL.ExecNonQuery(query, DataSQL.ThamSo("@MaTS", mats)) > 0)
				return true;
			return false;
		}
		public static bool CapNhatTS(DTTaiSan ts)
		{
			// Every column except the key is rewritten, so callers must pass a fully loaded
			// DTTaiSan; fields left at their defaults overwrite the stored values.
			string query = "UPDATE DM_Taisan SET Tentaisan=@Tentaisan,Model=@Model,[S/N]=@SN,Ma_NCC=@Ma_NCC,Ngay_Nhap=@Ngay_Nhap,Ngay_Het_Han_BH=@Ngay_Het_Han_BH,Hinh_Thuc_BH=@Hinh_Thuc_BH,Ghi_Chu=@Ghi_Chu,Ma_Kho=@Ma_Kho,MaLoaiTS=@MaLoaiTS,MaNV_SoHuu_TS=@MaNV_SoHuu_TS WHERE MaTS=@MaTS";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@Tentaisan", ts.TenTaiSan),
				DataSQL.ThamSo("@Model", ts.Model),
				DataSQL.ThamSo("@SN", ts.SN),
				DataSQL.ThamSo("@Ma_NCC", ts.Ma_NCC),
				DataSQL.ThamSo("@Ngay_Nhap", ts.Ngay_Nhap),
				DataSQL.ThamSo("@Ngay_Het_Han_BH", ts.Ngay_Het_Han_BH),
				DataSQL.ThamSo("@Hinh_Thuc_BH", ts.Hinh_Thuc_BH),
				DataSQL.ThamSo("@Ghi_Chu", ts.Ghi_Chu),
				DataSQL.ThamSo("@Ma_Kho", ts.Ma_Kho),
				DataSQL.ThamSo("@MaLoaiTS", ts.MaLoaiTS),
				DataSQL.ThamSo("@MaNV_SoHuu_TS", ts.MaNV_SoHuu_TS),
				DataSQL.ThamSo("@MaTS", ts.MaTS)) > 0)
				return true;
			return false;
		}
		public static List<string> LayDSTS()
		{
			List<string> DSTS = new List<string>();
			string query = "SELECT * FROM DM_Taisan";
			DataTable dt = DataSQL.ExecQuery(query);
			foreach (DataRow dr in dt.Rows)
			{
				// Only asset codes are returned, in the order the server gives them.
				DSTS.Add((string)dr["MaTS"]);
			}
			return DSTS;
		}
		public static DataTable LayBangTS()
		{
			string query = "SELECT * FROM DM_Taisan";
			return DataSQL.ExecQuery(query);
		}
		public static int CapNhatBangTS(DataTable dtTS)
		{
			string query = "SELECT * FROM DM_Taisan";
			return DataSQL.ExecUpdate(query, dtTS);
		}
		public static DTTaiSan LayTSTheoTen(string tenTS)
		{
			DTTaiSan ts = new DTTaiSan();
			string query = "SELECT * FROM DM_Taisan WHERE Tentaisan=@Tentaisan";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@Tentaisan", tenTS));
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			// Only TenTaiSan is set on the result; MaTS and the other fields keep their defaults.
			ts.TenTaiSan = (string)dr["Tentaisan"];
			return ts;
		}
	}
}
