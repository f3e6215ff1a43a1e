/*
 * Maps Nha_Cung_Cap rows to DTNhaCungCap objects, keyed by an int code, and writes them back
 * through DataSQL. The lookup by code and the delete build the code into the SQL text, while
 * insert, update and the lookup by name pass their values as parameters. Each path opens and
 * closes the shared connection once per call.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
	public class KNNhaCungCap
	{
		public static DTNhaCungCap LayLoaiNCC(int mancc)
		{
			DTNhaCungCap NCC = null;
			// The int is placed inside quotes, so mancc 7 gives Ma_NCC='7', which SQL Server
			// converts to the column's int type before comparing.
			string query = "SELECT * FROM Nha_Cung_Cap WHERE Ma_NCC='" + mancc+ "'";
			DataTable dt = DataSQL.ExecQuery(query);
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				NCC = new DTNhaCungCap();
				// Each cast throws InvalidCastException on NULL, so Ten_NCC, Dia_Chi_NCC, SDT_NCC
				// and MST_NCC must all be filled for a row to load.
				NCC.Ma_NCC = (int)dr["Ma_NCC"];
				NCC.Ten_NCC = (string)dr["Ten_NCC"];
				NCC.DiaChi = (string)dr["Dia_Chi_NCC"];
				NCC.SDT = (string)dr["SDT_NCC"];
				NCC.MST = (string)dr["MST_NCC"];
				
			}
			return NCC;
		}
		public static bool ThemNCC(DTNhaCungCap ncc)
		{
			string query = "INSERT INTO Nha_Cung_Cap(Ma_NCC, Ten_NCC, Dia_Chi_NCC, SDT_NCC, MST_NCC) VALUES(@Ma_NCC, @Ten_NCC, @Dia_Chi_NCC, @SDT_NCC, @MST_NCC)";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@Ma_NCC", ncc.Ma_NCC),
				DataSQL.ThamSo("@Ten_NCC", ncc.Ten_NCC),
				DataSQL.ThamSo("@Dia_Chi_NCC", ncc.DiaChi),
				DataSQL.ThamSo("@SDT_NCC", ncc.SDT),
				DataSQL.ThamSo("@MST_NCC", ncc.MST)) > 0)
				return true;
			return false;
		}
		public static bool XoaNCC(int mancc)
		{
			string query = "DELETE FROM Nha_Cung_Cap WHERE Ma_NCC='" + mancc + "'";
			if (DataSQL.ExecNonQuery(query) > 0)
				return true;
			return false;
		}
		public static bool CapNhatNCC(DTNhaCungCap ncc)
		{
			string query = "UPDATE Nha_Cung_Cap SET Ten_NCC=@Ten_NCC,Dia_Chi_NCC=@Dia_Chi_NCC,SDT_NCC=@SDT_NCC,MST_NCC=@MST_NCC WHERE Ma_NCC=@Ma_NCC";
			// Parameters are matched by name, not by position, so listing @Ma_NCC last still binds
			// it to the WHERE clause.
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@Ten_NCC", ncc.Ten_NCC),
				DataSQL.ThamSo("@Dia_Chi_NCC", ncc.DiaChi),
				DataSQL.ThamSo("@SDT_NCC", ncc.SDT),
				DataSQL.ThamSo("@MST_NCC", ncc.MST),
				DataSQL.ThamSo("@Ma_NCC", ncc.Ma_NCC)) > 0)
				return true;
			return false;
		}
		public static List<int> LayDSNCC()
		{
			List<int> DSNCC = new List<int>();
			string query = "SELECT * FROM Nha_Cung_Cap";
			DataTable dt = DataSQL.ExecQuery(query);
			foreach (DataRow dr in dt.Rows)
			{
				DSNCC.Add((int)dr["Ma_NCC"]);
			}
			return DSNCC;
		}
		public static DataTable LayBangNCC()
		{
			string query = "SELECT * FROM Nha_Cung_Cap";
			return DataSQL.ExecQuery(query);
		}
		public static int CapNhatBangNCC(DataTable dtncc)
		{
			string query = "SELECT * FROM Nha_Cung_Cap";
			return DataSQL.ExecUpdate(query, dtncc);
		}
		public static DTNhaCungCap LayNCCTheoTen(string tenNCC)
		{
			DTNhaCungCap ncc = new DTNhaCungCap();
			string query = "SELECT * FROM Nha_Cung_Cap WHERE Ten_NCC=@Ten_NCC";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@Ten_NCC", tenNCC));
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			// Only Ten_NCC is filled; Ma_NCC keeps int's default of 0.
			ncc.Ten_NCC = (string)dr["Ten_NCC"];
			return ncc;
		}
	}
}
