/*
 * Static data-access helper used by every KN class here. It keeps one shared SqlConnection, opens
 * it at the start of each Exec call and closes it in a finally block, so the connection is closed
 * again even when a command throws. Query methods fill a new DataTable through a SqlDataAdapter,
 * non-query methods return the affected-row count, and ExecUpdate writes DataTable changes back.
 * The ManualConnect variants skip opening and closing, so the caller must call Openconnection
 * first and Closeconnection afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Ketnoi_database
{
    public class DataSQL
    {
        #region thuoc tinh
        /// <summary>
        /// Only source of connection settings; it is read just once, when the shared connection is
        /// first created.
        /// </summary>
        protected static string _connectionString = @"Data Source=.\SQLEXPRESS;Initial Catalog=EW_QLVT;User ID=app_user;Password=YOUR_PASSWORD";
        /// <summary>
        /// Shared by every method and every thread; it is created lazily and kept after Close,
        /// because a closed SqlConnection can be opened again.
        /// </summary>
        static SqlConnection connection;
        #endregion

        #region noi ket voi CSDL
        public static void Openconnection()
        {
            try
            {
                if (connection == null)
                    connection = new SqlConnection(_connectionString);
                // Open throws if this connection is already open, so Exec calls must not be nested
                // or overlap.
                connection.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static void Closeconnection()
        {
            if (connection != null)
                connection.Close();
        }
        internal static SqlParameter ThamSo(string ten, object giatri)
        {
            // A null value becomes an empty string, so a null property is written as '' and not
            // NULL; for example, a null TenBP is stored as an empty name.
            return new SqlParameter(ten, giatri ?? "");
        }
        public static DataTable ExecQuery(string sql)
        {
            Openconnection();
            try
            {
                DataTable dt = new DataTable();
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sql;
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(dt);
                return dt;
            }
            finally
            {
                Closeconnection();
            }
        }
        internal static DataTable ExecQuery(string sql, params SqlParameter[] parameters)
        {
            Openconnection();
            try
            {
                DataTable dt = new DataTable();
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(dt);
                return dt;
            }
            finally
            {
                Closeconnection();
            }
        }
        public static int ExecNonQuery(string sql)
        {
            Openconnection();
            try
            {
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sql;
                return command.ExecuteNonQuery();
            }
            finally
            {
                Closeconnection();
            }
        }
        internal static int ExecNonQuery(string sql, params SqlParameter[] parameters)
        {
            Openconnection();
            try
            {
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);
                return command.ExecuteNonQuery();
            }
            finally
            {
                Closeconnection();
            }
        }
        public static DataTable ExecQueryManualConnect(string sql)
        {
            DataTable dt = new DataTable();
            // Uses the shared connection as it is: it must already be open through Openconnection,
            // and it stays open afterwards.
            SqlCommand command = connection.CreateCommand();
            command.CommandText = sql;
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(dt);
            return dt;
        }
        public static int ExecNonQueryManualConnect(string sql)
        {
            SqlCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }
        public static int ExecUpdate(string sql, DataTable dt)
        {
            Openconnection();
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sql, connection);
                // The builder derives INSERT, UPDATE and DELETE commands from the SELECT text, so
                // the query must read one table and return its primary key before updates and
                // deletes can be generated. Update then applies each Added, Modified or Deleted
                // row and returns how many rows changed.
                SqlCommandBuilder builder = new SqlCommandBuilder(adapter);
                return adapter.Update(dt);
            }
            finally
            {
                Closeconnection();
            }
        }
        #endregion
    }
}
