using System;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Web;

namespace teltelix.Cas.Util
{
	/// <summary>
	/// SqlFactory provides methods for 
	/// dealing with SQL connections.  provides select, exec, and 
	/// non select calls.
	/// </summary>
	public class SqlFactory 
	{
		private SqlFactory() {;}


		#region Public Methods
		///<summary>
		///executes a non-select query
		///</summary>
		///<param name="query"> a string containing the query to be run.  should not return rows.</param>
		///<returns>the number of rows affected</returns>
		///<example>nonselect("insert into tablename(col1, col2) values ('x', 'y')");</example>
		public static int nonselect(string query) 
		{
			try 
			{
				SqlHelper.ExecuteScalar(construct_connection_string(true), CommandType.Text, query);

				// what to return if there is no rowcount?
				// no op indicator, let's say -1 for the time being
				return -1;
			}
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, true), sqlEx);
			}
		}

		/// <summary>
		/// executes query and returns results in a DataSet
		/// </summary>
		/// <param name="query">query to be run via SqlDataAdapter</param>
		public static DataSet select(string query) 
		{
			return select(query, false);
		}

		public static DataSet select(string query, bool forWrite) 
		{
			try 
			{
				return SqlHelper.ExecuteDataset(construct_connection_string(forWrite), CommandType.Text, query);
			} 
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, false));
			}
		}

		public static DataSet select_param(string query, string[] param_names, SqlDbType[] param_types, object[] params_) 
		{
			return SqlHelper.ExecuteDataset(construct_connection_string(false), CommandType.Text, query, param_names, param_types, params_);
		}

		public static DataSet select_param(string query, string[] param_names, SqlDbType[] param_types, int[] param_sizes, params object[] params_) 
		{
			return SqlHelper.ExecuteDataset(construct_connection_string(false), CommandType.Text, query, param_names, param_types, param_sizes, params_);
		}

		///<summary>
		///runs a read query and returns the first column of the first row, null if there is no row
		///</summary>
		public static object scalar(string query) 
		{
			try 
			{
				return SqlHelper.ExecuteScalar(construct_connection_string(false), CommandType.Text, query);
			}
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, false), sqlEx);
			}
		}

		///<summary>
		///runs a statement with the job's parameters on the write connection and returns the first
		///column of the first row it selects (e.g. the id after an insert)
		///</summary>
		public static object scalar(SqlJob job, string query) 
		{
			try 
			{
				return SqlHelper.ExecuteScalar(construct_connection_string(true), CommandType.Text, query, SqlHelper.Parameters(job));
			}
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, true), sqlEx);
			}
		}

		///<summary>
		///runs a non-select statement (insert, update, delete) with the job's parameters
		///</summary>
		public static int insert(SqlJob job, string query) 
		{
			try 
			{
				return SqlHelper.ExecuteNonQuery(construct_connection_string(true), CommandType.Text, query, SqlHelper.Parameters(job));
			}
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, true), sqlEx);
			}
		}

		public static DataSet select(SqlJob job, string query) 
		{
			try 
			{
				return SqlHelper.ExecuteDataset(construct_connection_string(false), CommandType.Text, query, SqlHelper.Parameters(job));
			} 
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, false), sqlEx);
			}
		}

		public static int nonselect_param(string query, string[] param_names, SqlDbType[] param_types, int[] param_sizes, params object[] params_) 
		{
			try 
			{
				SqlHelper.ExecuteNonQuery(construct_connection_string(true), CommandType.Text, query, param_names, param_types, param_sizes, params_);
			}
			catch (SqlException sqlEx) 
			{
				throw new Exception(Evaluate(sqlEx, true), sqlEx);
			}

			return -1;
		}
		#endregion

		#region Private Methods
		static string Evaluate(SqlException ex, bool forWrite) 
		{
			string CMARK = "Login Timeout";
			if (ex.Errors.Count > 0 && ex.Errors[0].Message != null && ex.Errors[0].Message.StartsWith(CMARK)) 
			{
				return "Query services are currently experiencing heavy demand.  Please try again later or alert us at help@support.example.";
			} 
			else 
			{
				return "Unable to reach server at this time.  Please resubmit your job, or alert us at help@support.example.";
			}
		}

		private static string construct_connection_string(bool forWrite) 
		{
			return forWrite ? ConfigurationManager.ConnectionStrings["WriteTarget" + SqlServers.QUEUE_PROD].ConnectionString : ConfigurationManager.ConnectionStrings["SchemaTarget" + SqlServers.QUEUE_PROD].ConnectionString;
		}
		#endregion
	}
}
