// Stand-in for SQL Server's System.Data.SqlClient, which cannot reach a server on these machines:
// only the members that DataSQL calls, each handed on to MySqlConnector and MariaDB running with
// sql_mode=MSSQL (see stubs/mariadb.sh).
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
	public class SqlConnection
	{
		internal readonly MySqlConnection ketnoi;

		/// <summary>
		/// The keys are read as they are; only SQL Server's name for this machine, "." or
		/// ".\INSTANCE", becomes localhost.
		/// </summary>
		public SqlConnection(string connectionString)
		{
			MySqlConnectionStringBuilder chuoi = new MySqlConnectionStringBuilder(connectionString);
			if (chuoi.Server == "." || chuoi.Server.StartsWith(@".\"))
				chuoi.Server = "localhost";
			ketnoi = new MySqlConnection(chuoi.ConnectionString);
		}
		public void Open() => ketnoi.Open();
		public void Close() => ketnoi.Close();
		public SqlCommand CreateCommand() => new SqlCommand(ketnoi.CreateCommand());
	}

	public class SqlCommand
	{
		internal readonly MySqlCommand lenh;

		internal SqlCommand(MySqlCommand lenh)
		{
			this.lenh = lenh;
			Parameters = new SqlParameterCollection(lenh.Parameters);
		}
		public string CommandText
		{
			get => lenh.CommandText;
			set => lenh.CommandText = value;
		}
		public SqlParameterCollection Parameters { get; }
		public int ExecuteNonQuery() => lenh.ExecuteNonQuery();
	}

	public class SqlParameterCollection
	{
		readonly MySqlParameterCollection thamso;

		internal SqlParameterCollection(MySqlParameterCollection thamso) => this.thamso = thamso;
		public void AddRange(SqlParameter[] values)
		{
			foreach (SqlParameter p in values)
				thamso.Add(p.thamso);
		}
	}

	public class SqlParameter
	{
		internal readonly MySqlParameter thamso;

		public SqlParameter(string parameterName, object value) => thamso = new MySqlParameter(parameterName, value);
	}

	public class SqlDataAdapter
	{
		internal readonly MySqlDataAdapter boChuyen;
		SqlCommand selectCommand;

		public SqlDataAdapter() => boChuyen = new MySqlDataAdapter();
		public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
			=> boChuyen = new MySqlDataAdapter(selectCommandText, selectConnection.ketnoi);
		public SqlCommand SelectCommand
		{
			get => selectCommand;
			set
			{
				selectCommand = value;
				boChuyen.SelectCommand = value.lenh;
			}
		}
		public int Fill(DataTable dataTable) => boChuyen.Fill(dataTable);
		public int Update(DataTable dataTable) => boChuyen.Update(dataTable);
	}

	public class SqlCommandBuilder
	{
		/// <summary>
		/// Like SQL Server's, the builder hooks itself to the adapter and gives it INSERT, UPDATE
		/// and DELETE commands made from its SELECT.
		/// </summary>
		public SqlCommandBuilder(SqlDataAdapter adapter)
		{
			new MySqlCommandBuilder(adapter.boChuyen);
		}
	}
}
