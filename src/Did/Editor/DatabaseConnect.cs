/*
 * Builds a connection string for SQL Server, OLE DB or ODBC from stored settings, opens that
 * connection and fills a caller's DataSet with the result of a select command chosen by the query
 * type. SetConnectionInfo must be called first to store the settings. OpenAppropriateConnection
 * then picks a provider, and that provider's private open method builds the string, runs the
 * select text taken from Common and fills the DataSet. OpenAppropriateConnection returns the
 * string that was used. All three providers share one base string format, and OLE DB and ODBC put
 * a prefix in front of it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// Chooses whether name lists and queries target database tables or stored procedures.
	/// </summary>
	public enum QueryType
	{
		DatabaseTable,
		StoredProcedure
	};

	public class DatabaseConnect
	{
		#region Private Properties

		private Common commonStrings;
		/// <summary>
		/// Set only by SetConnectionInfo; until then it holds the enum default, DatabaseTable.
		/// </summary>
		private QueryType tableStoredProcQuery;
		private string providerName;
		private string driverName;
		private string serverName;
		private string databaseName;
		private string connectionType;

		/// <summary>
		/// Built up by the Set*ConnectionString methods and read back by OpenAppropriateConnection
		/// after the connection has been used and closed.
		/// </summary>
		private System.Text.StringBuilder connectionString;

		#endregion

		#region Constructor

		public DatabaseConnect()
		{
			this.commonStrings = new Common();
			this.connectionString = new System.Text.StringBuilder();
			this.providerName = null;
			this.driverName = null;
			this.serverName = null;
			this.databaseName = null;
			this.connectionType = null;
		}

		#endregion

		#region Methods

		public void SetConnectionInfo(QueryType queryType, string provider, string driver, string server, string database, string connectionType)
		{
			this.providerName = provider;
			this.driverName = driver;
			this.serverName = server;
			this.databaseName = database;
			this.tableStoredProcQuery = queryType;
			this.connectionType = connectionType;
		}

		public void SetConnectionInfo(ConnectionInfo connectData)
		{
			this.providerName = connectData.provider;
			this.driverName = connectData.driver;
			this.serverName = connectData.server;
			this.databaseName = connectData.database;
			this.tableStoredProcQuery = connectData.queryType;
			this.connectionType = connectData.connectionType;
		}

		/// <summary>
		/// Uses Windows integrated authentication; for server "S" and database "D" it appends
		/// server=S;database=D;Integrated Security=SSPI.
		/// </summary>
		private void SetConnectionString()
		{
			this.connectionString.AppendFormat("server={0};database={1};Integrated Security=SSPI", serverName, databaseName);
		}
		
		private void SetOleDbConnectionString()
		{
			SetConnectionString();
			// The prefix goes in front of the base text, so provider "P" gives
			// provider=P;server=S;database=D;Integrated Security=SSPI.
			this.connectionString.Insert(0, string.Format("provider={0};", providerName));
		}

		private void SetOdbcConnectionString()
		{
			SetConnectionString();
			// Braces wrap the driver name, so driver "X" gives a string that starts
			// Driver={X};server=S;...
			this.connectionString.Insert(0, "Driver={" + driverName + "};");
		}
		
		private void OpenSqlConnection(DataSet tempDataSet)
		{
			SetConnectionString();
			using (SqlConnection sqlConn = new SqlConnection(connectionString.ToString()))
			{
				try
				{
					sqlConn.Open();
					SqlDataAdapter sqlAdapter = new SqlDataAdapter(sqlConn.CreateCommand());
					
					// Stored procedures get one select text from Common and tables get another, so
					// the DataSet holds a list of procedure or table names.
					if (this.tableStoredProcQuery == QueryType.StoredProcedure)
						{ sqlAdapter.SelectCommand.CommandText = this.commonStrings.StoredProcedureSelectCommand; }
					else
						{ sqlAdapter.SelectCommand.CommandText = this.commonStrings.TableSelectCommand; }

					sqlAdapter.Fill(tempDataSet);
				}
				catch
				{
					// Any failure in opening, setting up the command or filling becomes an
					// InvalidOperationException with this one message; the using block still
					// closes the connection.
					throw new InvalidOperationException("Could not connect to the database.");
				}
			}
		}

		private void OpenOleDbConnection(DataSet tempDataSet)
		{
			SetOleDbConnectionString();
			using (OleDbConnection adoConn = new OleDbConnection(connectionString.ToString()))
			{
				try
				{
					adoConn.Open();
					OleDbDataAdapter adoAdapter = new OleDbDataAdapter(adoConn.CreateCommand());
				
					if (this.tableStoredProcQuery == QueryType.StoredProcedure)
						{ adoAdapter.SelectCommand.CommandText = this.commonStrings.StoredProcedureSelectCommand; }
					else
						{ adoAdapter.SelectCommand.CommandText = this.commonStrings.TableSelectCommand; }

					adoAdapter.Fill(tempDataSet);
				}
				catch
				{
					throw new InvalidOperationException("Could not connect to the database.");
				}
			}
		}

		private void OpenOdbcConnection(DataSet tempDataSet)
		{
			SetOdbcConnectionString();
			using (OdbcConnection odbcConn = new OdbcConnection(connectionString.ToString()))
			{
				try
				{
					odbcConn.Open();
					OdbcDataAdapter odbcAdapter = new OdbcDataAdapter(odbcConn.CreateCommand());

					if (this.tableStoredProcQuery == QueryType.StoredProcedure)
						{ odbcAdapter.SelectCommand.CommandText = this.commonStrings.StoredProcedureSelectCommand; }
					else
						{ odbcAdapter.SelectCommand.CommandText = this.commonStrings.TableSelectCommand; }

					odbcAdapter.Fill(tempDataSet);
				}
				catch
				{
					throw new InvalidOperationException("Could not connect to the database.");
				}
			}
		}

		public string OpenAppropriateConnection(DataSet tempDataSet)
		{
			// Strings compare by value; a connection type that matches neither SQL nor OLE_DB,
			// null included, goes to ODBC.
			if (this.connectionType == this.commonStrings.SQL)
			{
				OpenSqlConnection(tempDataSet);
			}
			else if (this.connectionType == this.commonStrings.OLE_DB)
			{
				OpenOleDbConnection(tempDataSet);
			}
			else
			{
				OpenOdbcConnection(tempDataSet);
			}
			// Reached only when the fill worked, since each open method throws on failure; returns
			// the full string that method built.
			return connectionString.ToString();
		}

		#endregion
	}
}
