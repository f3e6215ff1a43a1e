/*
 * Reads and writes DM_Nhanvien rows as DTNhanVien objects through DataSQL's parameterised
 * overloads, with each call opening and closing the shared connection. Lookups take the first
 * matching row or return null. Insert, update and delete report whether any row was affected.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
	public class KNNhanVien
	{
		public static DTNhanVien LayNV(string manv)
		{
			DTNhanVien nv = null;
			string query = "SELECT * FROM DM_Nhanvien WHERE MaNV=@MaNV";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@MaNV", manv));
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				nv = new DTNhanVien();
				nv.MaNV = (string)dr["MaNV"];
				nv.TenNhanVien = (string)dr["Tennhanvien"];
				nv.Tel = (string)dr["Tel"];
				nv.ChucVu = (string)dr["Chuc_vu"];
				// All five columns must be non-NULL, because each cast throws InvalidCastException
				// on DBNull.
				nv.MaKP = (string)dr["MaKP"];
				
			}
			return nv;
		}
		public static bool ThemNV(DTNhanVien nv)
		{
			string query = "INSERT INTO DM_Nhanvien(MaNV, Tennhanvien, Tel, Chuc_vu, MaKP) VALUES(@MaNV, @Tennhanvien, @Tel, @Chuc_vu, @MaKP)";
			// ThamSo turns a null Tel or ChucVu into an empty string, so those columns receive ''
			// and not NULL.
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@MaNV", nv.MaNV),
				DataSQL.ThamSo("@Tennhanvien", nv.TenNhanVien),
				DataSQL.ThamSo("@Tel", nv.Tel),
				DataSQL.ThamSo("@Chuc_vu", nv.ChucVu),
				DataSQL.ThamSo("@MaKP", nv.MaKP)) > 0)
				return true;
			return false;
		}
		public static bool XoaNV(string manv)
		{
			string query = "DELETE FROM DM_Nhanvien WHERE MaNV=@MaNV";
			if (DataSQL.ExecNonQuery(query, DataSQL.ThamSo("@MaNV", manv)) > 0)
				return true;
			return false;
		}
		public static bool CapNhatNV(DTNhanVien nv)
		{
			// Only Tennhanvien, Tel and Makp are set; Chuc_vu keeps its stored value, so a new
			// ChucVu on nv is not saved by this method.
			string query = "UPDATE DM_Nhanvien SET Tennhanvien=@Tennhanvien,Tel=@Tel,Makp=@MaKP WHERE MaNV=@MaNV";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@Tennhanvien", nv.TenNhanVien),
				DataSQL.ThamSo("@Tel", nv.Tel),
				DataSQL.ThamSo("@MaKP", nv.MaKP),
				DataSQL.ThamSo("@MaNV", nv.MaNV)) > 0)
				return true;
			return false;
		}
		public static List<string> LayDSNV()
		{
			List<string> DSNV = new List<string>();
			string query = "SELECT * FROM DM_Nhanvien";
			DataTable dt = DataSQL.ExecQuery(query);
			foreach (DataRow dr in dt.Rows)
			{
				DSNV.Add((string)dr["MaNV"]);
			}
			return DSNV;
		}
		public static DataTable LayBangNV()
		{
			string query = "SELECT * FROM DM_Nhanvien";
			return DataSQL.ExecQuery(query);
		}
		public static int CapNhatBangNV(DataTable dtnv)
		{
			string query = "SELECT * FROM DM_Nhanvien";
			return DataSQL.ExecUpdate(query, dtnv);
		}
		public static DTNhanVien LayNVTheoTen(string tenNV)
		{
			DTNhanVien nv = new DTNhanVien();
			string query = "SELECT * FROM DM_Nhanvien WHERE Tennhanvien=@Tennhanvien";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@Tennhanvien", tenNV));
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			// Only TenNhanVien is set; when several rows share the name, the first returned row is
			// used and its code is not reported.
			nv.TenNhanVien = (string)dr["Tennhanvien"];
			return nv;
		}
	}
}
