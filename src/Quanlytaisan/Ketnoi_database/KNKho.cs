/*
 * Reads and writes DM_Kho rows as DTKho objects, keyed by an int code, using DataSQL from the
 * Ketnoi_database namespace. The lookup by code, the delete and the update embed the int code
 * directly in the SQL text. The insert and the lookup by name use parameters. Each call opens and
 * closes the shared connection.
 */
using System.Collections.Generic;
using System.Data;
using Ketnoi_database;
using Quanlytaisan.Doituong_dulieu;
namespace Quanlytaisan.Ketnoi_database
{
	public class KNKho
	{
		public static DTKho LayKho(int makho)
		{
			DTKho kho = null;
			// The int is appended as text, so makho 3 gives WHERE MaKho=3.
			string query = "SELECT * FROM DM_Kho WHERE MaKho=" + makho;
			DataTable dt = DataSQL.ExecQuery(query);
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				kho = new DTKho();
				kho.Makho = (int)dr["MaKho"];
				kho.TenKho = (string)dr["TenKho"];
				
			}
			// Returns null when no row matches; otherwise the first row's code and name are used.
			return kho;
		}
		public static bool ThemKho(DTKho kho)
		{
			string query = "INSERT INTO DM_Kho(MaKho, TenKho) VALUES(@MaKho, @TenKho)";
			if (DataSQL.ExecNonQuery(query,
				DataSQL.ThamSo("@MaKho", kho.Makho),
				DataSQL.ThamSo("@TenKho", kho.TenKho)) > 0)
				return true;
			return false;
		}
		public static bool XoaKho(int makho)
		{
			string query = "DELETE FROM DM_Kho WHERE MaKho =" + makho;
			if (DataSQL.ExecNonQuery(query) > 0)
				return true;
			return false;
		}
		public static bool CapNhatKho(DTKho kho)
		{
			// The name is passed as a parameter while the key is appended to the text; for
			// example, Makho 3 gives WHERE MaKho=3. Both then go through the same params
			// ExecNonQuery overload.
			string query = "UPDATE DM_Kho SET TenKho=@TenKho WHERE MaKho=" + kho.Makho;
			if (DataSQL.ExecNonQuery(query, DataSQL.ThamSo("@TenKho", kho.TenKho)) > 0)
				return true;
			return false;
		}
		public static List<int> LayDSKho()
		{
			List<int> DSKho = new List<int>();
			string query = "SELECT * FROM DM_Kho";
			DataTable dt = DataSQL.ExecQuery(query);
			foreach (DataRow dr in dt.Rows)
			{
				// The cast requires MaKho to be an int column with no NULLs.
				DSKho.Add((int)dr["MaKho"]);
			}
			return DSKho;
		}
		public static DataTable LayBangKho()
		{
			string query = "SELECT * FROM DM_Kho";
			return DataSQL.ExecQuery(query);
		}
		public static int CapNhatBangKho(DataTable dtkho)
		{
			string query = "SELECT * FROM DM_Kho";
			return DataSQL.ExecUpdate(query, dtkho);
		}
		public static DTKho LayKhoTheoTen(string tenKho)
		{
			DTKho kho = new DTKho();
			string query = "SELECT * FROM DM_Kho WHERE Tenkho=@TenKho";
			DataTable dt = DataSQL.ExecQuery(query, DataSQL.ThamSo("@TenKho", tenKho));
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			// Only TenKho is filled; Makho keeps int's default of 0.
			kho.TenKho = (string)dr["TenKho"];
			return kho;
		}
	}
}
