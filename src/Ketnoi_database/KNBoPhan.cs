/*
 * Maps Bo_Phan rows to DTBoPhan objects and back, sending every statement through DataSQL, so each
 * call opens and closes the shared connection. Lookups return null when no row matches and use
 * only the first row otherwise; writes report success when at least one row was affected.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
	public class KNBoPhan
	{
		public static DTBoPhan LayBP(string mabp)
		{
			DTBoPhan kp = null;
			string query = "SELECT * FROM Bo_Phan WHERE MaBP=@MaBP";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@MaBP", mabp));
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				kp = new DTBoPhan();
				kp.MaBP = (string)dr["MaBP"];
				kp.TenBP = (string)dr["TenBP"];
				
			}
			return kp;
		}
		public static bool ThemBP(DTBoPhan kp)
		{
			string query = "INSERT INTO Bo_Phan(MaBP, TenBP) VALUES(@MaBP, @TenBP)";
			// ExecNonQuery returns the affected-row count, so a statement that runs but touches no
			// row gives false, while a database error surfaces as an exception.
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@MaBP", kp.MaBP),
				DataSQL.ThamSo("@TenBP", kp.TenBP)) > 0)
				return true;
			return false;
		}
		public static bool XoaBP(string mabp)
		{
			string query = "DELETE FROM Bo_Phan WHERE MaBP =@MaBP";
			if (DataSQL.ExecNonQuery(query, DataSQL.ThamSo("@MaBP", mabp)) > 0)
				return true;
			return false;
		}
		public static bool CapNhatBP(DTBoPhan kp)
		{
			string query = "UPDATE Bo_Phan SET TenBP=@TenBP WHERE MaBP=@MaBP";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@TenBP", kp.TenBP),
				DataSQL.ThamSo("@MaBP", kp.MaBP)) > 0)
				return true;
			return false;
		}
		public static List<string> LayDSBP()
		{
			List<string> DSBP = new List<string>();
			string query = "SELECT * FROM Bo_Phan";
			DataTable dt = DataSQL.ExecQuery(query);
			foreach (DataRow dr in dt.Rows)
			{
				DSBP.Add((string)dr["MaBP"]);
			}
			return DSBP;
		}
		public static DataTable LayBangBP()
		{
			string query = "SELECT * FROM Bo_Phan";
			return DataSQL.ExecQuery(query);
		}
		public static int CapNhatBangBP(DataTable dtbp)
		{
			string query = "SELECT * FROM Bo_Phan";
			// The row states in dtbp decide which rows are inserted, updated or deleted.
			return DataSQL.ExecUpdate(query, dtbp);
		}
		public static DTBoPhan LayKPTheoTen(string tenBP)
		{
			DTBoPhan kp = new DTBoPhan();
			string query = "SELECT * FROM Bo_Phan WHERE TenBP=@TenBP";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@TenBP", tenBP));
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			// Only TenBP is filled; MaBP keeps its default, so callers get the matched name back
			// but not the code.
			kp.TenBP = (string)dr["TenBP"];
			return kp;
		}
	}
}
