namespace Privifen.Did.Editor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.Odbc;
    using System.Data.SqlClient;
    using System.Text;
    using System.Windows.Forms;
    using Privifen.Library.Data.Did;

    /// <summary>
    /// This class is used to build XmlNodes from the values returned by queries from a database connection.
    /// </summary>
    internal class QueryResultsBuilder
    {
        private DidEditorMainForm didEditor;
        private DataRow resultsTable;

        private DataSet fakeQueryResults;
        /// <summary>
        /// Gets the fake query results.
        /// </summary>
        /// <value>The fake query results.</value>
        public DataSet FakeQueryResults
        {
            get
            {
                return fakeQueryResults;
            }
        }
        
        /// <summary>
        /// This is the default constructor for the class, it initializes the dataset that houses the query data.
        /// </summary>
        /// <param name="mainForm"></param>
        public QueryResultsBuilder(DidEditorMainForm mainForm)
        {
            didEditor = mainForm;
            fakeQueryResults = new DataSet();
        }

        /// <summary>
        /// This function builds the query to be sent to the database.
        /// </summary>
        /// <param name="queryName"></param>
        /// <param name="paramValues"></param>
        /// <returns></returns>
        private string BuildQueryString(string queryName, ArrayList paramValues)
        {
            // Build the query string
            StringBuilder queryString = new StringBuilder(100);
            // The procedure name is followed by a line break and every parameter is sent the
            // literal value 0. List elements must be strings or the foreach cast throws, and the
            // caller's list is emptied before returning.
            queryString.Append("EXECUTE ");
            queryString.AppendLine(queryName);
            // Add all of the parameters with their values
            foreach (string param in paramValues)
            {
                queryString.Append(" @");
                queryString.Append(param);
                queryString.Append("= 0,");
            }
            // Clear the parameters
            paramValues.Clear();
            // Remove that final comma
            queryString.Remove(queryString.Length - 1, 1);
            // Example: GetScores with parameters Team and Season gives "EXECUTE GetScores", a line
            // break, then " @Team= 0, @Season= 0".
            return queryString.ToString();    
        }

        /// <summary>
        /// This is a private function used to assist in processing the SQL query data.
        /// </summary>
        /// <param name="sqlQueryText">The SQL query.</param>
        private void AddSqlQueryTables(string queryName, string sqlQueryText)
        {
            // The connection is created outside the try, so a malformed connection string throws
            // to the caller instead of clearing the data set.
            SqlConnection sqlConnection = new SqlConnection(didEditor.ConnectionInfo.connectionString);
            try
            {
                sqlConnection.Open();
                SqlDataAdapter sqlQueryData = new SqlDataAdapter(sqlConnection.CreateCommand());
                // Adding a table whose name already exists throws. Like any failure here, it lands
                // in the catch, and Clear there empties the rows of every table in the set but
                // keeps the tables.
                fakeQueryResults.Tables.Add(queryName);
                // A table needs no query written for it: we build one that selects it whole
                if ( didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable )
                {
                    // In table mode sqlQueryText is ignored and the table name is appended
                    // straight onto DefaultSelectCommand, so any separating space must come from
                    // DefaultSelectCommand.
                    sqlQueryData.SelectCommand.CommandText = didEditor.CommonStrings.DefaultSelectCommand + queryName;
                }
                // A stored procedure comes with its query, fill it
                else
                {
                    sqlQueryData.SelectCommand.CommandText = sqlQueryText;
                }
                // The rows go into the table added above because the names match. The adapter
                // creates that table's columns from the result.
                sqlQueryData.Fill(fakeQueryResults, queryName);
            }
            catch
            {
                // An error has occured, clear the dataset so the query shows up as non-existent
                fakeQueryResults.Clear();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// This is a private function used to assist in processing the OleDb query data.
        /// </summary>
        /// <param name="sqlQueryText">The OleDb query.</param>
        private void AddOleDbQueryTables(string queryName, string sqlQueryText)
        {
            // Same steps and failure handling as AddSqlQueryTables, through the OLE DB provider.
            OleDbConnection oleDbConnection = new OleDbConnection(didEditor.ConnectionInfo.connectionString);
            try
            {
                oleDbConnection.Open();
                OleDbDataAdapter oleDbQueryData = new OleDbDataAdapter(oleDbConnection.CreateCommand());
                fakeQueryResults.Tables.Add(queryName);
                // A table needs no query written for it: we build one that selects it whole
                if (didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable)
                {
                    oleDbQueryData.SelectCommand.CommandText = didEditor.CommonStrings.DefaultSelectCommand + queryName;
                }
                // A stored procedure comes with its query, fill it
                else
                {
                    oleDbQueryData.SelectCommand.CommandText = sqlQueryText;
                }
                oleDbQueryData.Fill(fakeQueryResults, queryName);
            }
            catch
            {
                // An error has occured, clear the dataset so the query shows up as non-existent
                fakeQueryResults.Clear();
            }
            finally
            {
                oleDbConnection.Close();
            }
        }

        /// <summary>
        /// This is a private function used to assist in processing the ODBC query data.
        /// </summary>
        /// <param name="sqlQueryText">The ODBC query.</param>
        private void AddOdbcQueryTables(string queryName, string sqlQueryText)
        {
            // Same steps and failure handling as AddSqlQueryTables, through the ODBC provider.
            OdbcConnection odbcConnection = new OdbcConnection(didEditor.ConnectionInfo.connectionString);
            try
            {
                odbcConnection.Open();
                OdbcDataAdapter odbcQueryData = new OdbcDataAdapter(odbcConnection.CreateCommand());
                fakeQueryResults.Tables.Add(queryName);
                // A table needs no query written for it: we build one that selects it whole
                if (didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable)
                {
                    odbcQueryData.SelectCommand.CommandText = didEditor.CommonStrings.DefaultSelectCommand + queryName;
                }
                // A stored procedure comes with its query, fill it
                else
                {
                    odbcQueryData.SelectCommand.CommandText = sqlQueryText;
                }
                odbcQueryData.Fill(fakeQueryResults, queryName);
            }
            catch
            {
                // An error has occured, clear the dataset so the query shows up as non-existent
                fakeQueryResults.Clear();
            }
            finally
            {
                odbcConnection.Close();
            }
        }

        /// <summary>
        /// Adds to each query of the wizard's did a result per column that the query returns: its
        /// friendly name as description, its type, and the first row's value as sample data.
        /// </summary>
        public void GetQueryResults()
        {
            DataInterfaceDefinition did = didEditor.DatabaseDid;
            foreach (DataInterfaceDefinition.QueryRow query in did.Query)
            {
                string sqlQueryText = null;
                if (didEditor.ConnectionInfo.queryType == QueryType.StoredProcedure)
                {
                    ArrayList paramValues = new ArrayList();
                    foreach (DataInterfaceDefinition.ParameterRow parameter in did.Parameter)
                    {
                        if (parameter.ParametersRow.QueryRow == query)
                            paramValues.Add(parameter.name);
                    }
                    sqlQueryText = BuildQueryString(query.name, paramValues);
                }
                OpenDatabaseConnection(query.name, sqlQueryText);

                // Read at once: a later query that fails clears the rows of every table.
                DataTable table = fakeQueryResults.Tables[query.name];
                if (table == null)
                    continue;
                foreach (DataColumn column in table.Columns)
                {
                    DataInterfaceDefinition.ResultRow result = did.AddResultRow(query, column.ColumnName);
                    result.description = FormatFriendlyName(column.ColumnName);
                    result.type = column.DataType.ToString();
                    if (table.Rows.Count > 0)
                        result.sampleData = table.Rows[0][column].ToString();
                }
            }
        }

        /// <summary>
        /// This function opens a database connection depending on the type of connection that was passed in (SQL, ODBC, or OLE_DB).
        /// </summary>
        /// <param name="queryName">This is the name of the stored procedure used to query the database.</param>
        /// <param name="sqlQueryText"></param>
        private void OpenDatabaseConnection(string queryName, string sqlQueryText)
        {
            // Open a SQL connection
            if (didEditor.ConnectionInfo.connectionType == didEditor.CommonStrings.SQL)
            {
                AddSqlQueryTables(queryName, sqlQueryText);
            }
            // Open an OleDb connection
            else if (didEditor.ConnectionInfo.connectionType == didEditor.CommonStrings.OLE_DB)
            {
                AddOleDbQueryTables(queryName, sqlQueryText);
                
            }
            // Open an ODBC connection
            else
            {
                // Any connection type other than the exact SQL or OLE_DB strings is treated as
                // ODBC, including null or a differently cased value.
                AddOdbcQueryTables(queryName, sqlQueryText);
            }
        }

        /// <summary>
        /// Splits on underscores and joins the segments with single spaces. A segment equal to ID,
        /// case-sensitive, stays as is; any other keeps its first character and lowercases the
        /// rest. TEAM_ID gives "Team ID", HOME_SCORE gives "Home score", SCORE gives "Score".
        /// </summary>
        protected string FormatFriendlyName( string colName )
        {
            // Null and empty names are returned unchanged.
            if ( colName == null || colName.Length == 0 )
           {
              return colName;
           }
           StringBuilder friendlyName = new StringBuilder();

           int index = colName.IndexOf('_');

           int start = 0;

           // Each segment must be non-empty: a leading, doubled or trailing underscore makes the
           // character index or Substring call throw.
           while ( index != -1 )
           {
              if ( friendlyName.Length > 0 )
              {
                 friendlyName.Append( ' ' );
              }

              if ( colName.Substring(start, index - start).Equals( "ID" ) )
              {
                 friendlyName.Append(colName.Substring(start, index - start));
              }
              else
              {
                 friendlyName.Append( colName[start] );
                 friendlyName.Append(colName.Substring(start + 1, index - start - 1).ToLower());
              }

              start = index + 1;
              index = colName.IndexOf('_', start);
           }

           if ( friendlyName.Length > 0 )
           {
              friendlyName.Append( ' ' );
           }

           if ( colName.Substring( start ).Equals( "ID" ) )
           {
              friendlyName.Append( colName.Substring( start ) );
           }
           else
           {
              friendlyName.Append( colName[start] );
              friendlyName.Append( colName.Substring( start + 1 ).ToLower() );
           }
           
           return friendlyName.ToString();
      }
    }
}
