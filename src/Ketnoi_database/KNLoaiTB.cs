/*
 * Reads and writes the LoaiTB table as DTLoaiTB objects through DataSQL, which opens and closes
 * the shared connection around each statement. Lookups by code fill both fields from the first
 * matching row or return null. Lookups by name fill only the name. Writes return true when one or
 * more rows changed.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
	public class KNLoaiTB
	{
		public static DTLoaiTB LayLoaiTS(string maloaits)
		{
			DTLoaiTB lts = null;
			string query = "SELECT * FROM LoaiTB WHERE Ma_LoaiTB=@Ma_LoaiTB";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@Ma_LoaiTB", maloaits));
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				lts = new DTLoaiTB();
				// Each cast throws InvalidCastException when its column holds NULL, so both
				// columns must be non-NULL for this lookup to succeed.
				lts.MaLoaiTS = (string)dr["Ma_LoaiTB"];
				lts.TenLoaiTaiSan = (string)dr["Ten_LoaiTB"];
			}
			return lts;
		}
		public static bool ThemLoaiTS(DTLoaiTB lts)
		{
			string query = "INSERT INTO LoaiTB(Ma_LoaiTB, Ten_LoaiTB) VALUES(@Ma_LoaiTB, @Ten_LoaiTB)";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@Ma_LoaiTB", lts.MaLoaiTS),
				DataSQL.ThamSo("@Ten_LoaiTB", lts.TenLoaiTaiSan)) > 0)
				return true;
			return false;
		}
		public static bool XoaLoaiTS(string maloaits)
		{
			string query = "DELETE FROM LoaiTB WHERE Ma_LoaiTB=@Ma_LoaiTB";
			if (DataSQL.ExecNonQuery(query, DataSQL.ThamSo("@Ma_LoaiTB", maloaits)) > 0)
				return true;
			return false;
		}
		public static bool CapNhatLoaiTS(DTLoaiTB lts)
		{
			// Ma_LoaiTB appears in both SET and WHERE with the same parameter value, so the row
			// keeps its code and only the name changes; for example, code L01 with name X rewrites
			// L01's name to X.
			string query = "UPDATE LoaiTB SET Ten_LoaiTB=@Ten_LoaiTB,Ma_LoaiTB=@Ma_LoaiTB WHERE Ma_LoaiTB=@Ma_LoaiTB";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@Ten_LoaiTB", lts.TenLoaiTaiSan),
				DataSQL.ThamSo("@Ma_LoaiTB", lts.MaLoaiTS)) > 0)
				return true;
			return false;
		}
		public static List<string> LayDSLoaiTS()
		{
			List<string> DSLoaiTS = new List<string>();
			string query = "SELECT * FROM LoaiTB";
			DataTable dt = DataSQL.ExecQuery(query);
			foreach (DataRow dr in dt.Rows)
			{
				// Only the codes are collected, in the order the server returns rows, which this
				// SELECT without ORDER BY leaves unspecified.
				DSLoaiTS.Add((string)dr["Ma_LoaiTB"]);
			}
			return DSLoaiTS;
		}
		public static DataTable LayBangLoaiTS()
		{
			string query = "SELECT * FROM LoaiTB";
			return DataSQL.ExecQuery(query);
		}
		public static int CapNhatBangLoaiTS(DataTable dtLoaiTS)
		{
			string query = "SELECT * FROM LoaiTB";
			return DataSQL.ExecUpdate(query, dtLoaiTS);
		}
		public static DTLoaiTB LayLoaiTSTheoTen(string tenTS)
		{
			DTLoaiTB lts = new DTLoaiTB();
			string query = "SELECT * FROM LoaiTB WHERE Ten_LoaiTB=@Ten_LoaiTB";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@Ten_LoaiTB", tenTS));
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			// Only TenLoaiTaiSan is set; MaLoaiTS keeps its default.
			lts.TenLoaiTaiSan = (string)dr["Ten_LoaiTB"];
			return lts;
		}
	}
}
