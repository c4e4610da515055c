using System;
using System.Windows.Forms;

namespace Privifen.Did.Editor
{
	public class Common
	{
		/// <summary>
		/// These provider names are exposed through instance properties, so a Common instance is
		/// needed even though the values never change.
		/// </summary>
		private const string sql = "SQL";
		/// <summary>
		/// Enum for the connection types
		/// </summary>
		private const string oleDb = "OLE DB";

		/// <summary>
		/// Enum for the connection types
		/// </summary>
		private const string odbc = "ODBC";

		// Database info
		/// <summary>
		/// Table_Name
		/// </summary>
		private const string tableName = "TABLE_NAME";
		/// <summary>
		/// PARAMETER_NAME
		/// </summary>
		private const string parameterNameCapitals = "PARAMETER_NAME";
		/// <summary>
		/// '@'
		/// </summary>
		private const char storedProcAtSign = '@';

		/// <summary>
		/// DATA_TYPE
		/// </summary>
		private const string dataType = "DATA_TYPE";
		/// <summary>
		/// SPECIFIC_NAME Column Name
		/// </summary>
		private const string specificName = "SPECIFIC_NAME";

		//Queries and Parameters dataset specific names
		/// <summary>
		/// Query Name
		/// </summary>
		private const string queryName = "QueryName";
		/// <summary>
		/// Parameter Name
		/// </summary>
		private const string parameterName = "ParameterName";

		// SQL commands for getting the Tables, StoreProcedures, Parameters, and other columns.
		/// <summary>
		/// Command to Find All Tables in the selected database
		/// </summary>
		private const string tableSelectCommand = 
			"SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE'";
		/// <summary>
		/// Command to Find All Stored Procedures in the selected Database
		/// </summary>
		private const string storedProcedureSelectCommand = 
			"SELECT * FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_TYPE='PROCEDURE'";
		/// <summary>
		/// Command to Find All Columns in a Table
		/// </summary>
		private const string defaultSelectCommand = "SELECT * FROM ";
		/// <summary>
		/// Command to Find the Stored Procedure Parameters
		/// </summary>
		private const string parameterSelectCommand = 
			"SELECT * FROM INFORMATION_SCHEMA.PARAMETERS WHERE SPECIFIC_NAME='";

		/// <summary>
		/// These three helpers are created once per Common instance and are never replaced, so
		/// callers may cache them.
		/// </summary>
		private QueryColumnNames queriesColumnNames;
		private QueryParamsColumnNames queriesParamsColNames;
		private QueryResultsColNames queriesResultsColNames;

		public string SQL { get { return sql; } }
		public string OLE_DB { get { return oleDb; } }
		public string ODBC { get { return odbc; } }

		public string Table_Name { get { return tableName; } }
		public string ParameterNameCapitals { get { return parameterNameCapitals; } }
		/// <summary>
		/// This is a char, not a string, for use with character-based string operations on
		/// stored-procedure parameter names.
		/// </summary>
		public char StoredProcAtSign { get { return storedProcAtSign; } }

		public string DataType { get { return dataType; } }
		public string SpecificName { get { return specificName; } }

		public string QueryName { get { return queryName; } }
		public string ParameterName { get { return parameterName; } }

		public string TableSelectCommand { get { return tableSelectCommand; } }
		public string StoredProcedureSelectCommand { get { return storedProcedureSelectCommand; } }
		/// <summary>
		/// This is a prefix only; a table name must be appended.
		/// </summary>
		public string DefaultSelectCommand { get { return defaultSelectCommand; } }
		/// <summary>
		/// This is a prefix ending in an open quote. Callers must append the procedure name and the
		/// closing quote. For example, a procedure named P gives ...SPECIFIC_NAME='P'.
		/// </summary>
		public string ParameterSelectCommand { get { return parameterSelectCommand; } }

		public QueryColumnNames QueriesColumnNames { get { return queriesColumnNames; } }
		public QueryParamsColumnNames QueriesParamsColNames { get { return queriesParamsColNames; } }
		public QueryResultsColNames QueriesResultsColNames { get { return queriesResultsColNames; } }

		public Common()
		{
			queriesColumnNames = new QueryColumnNames();
			queriesParamsColNames = new QueryParamsColumnNames();
			queriesResultsColNames = new QueryResultsColNames();
		}

		/// <summary>
		/// This class describes the column names for the Queries Dataset
		/// </summary>
		public class QueryColumnNames
		{
			/// <summary>
			/// This is the one field set by an initializer rather than in the constructor. It holds
			/// the same text as Common.queryName.
			/// </summary>
			private string columnName = "QueryName";
			private string category;
			private string description;
			private string queryText;
			private string queryType;
			private string queryInterval;
			private string dynamic;
			private string valuesQuery;
			private string show;
			public string ColumnName { get { return columnName; } }
			public string Category { get { return category; } }
			public string Description { get { return description; } }
			public string QueryText { get { return queryText; } }
			public string QueryType { get { return queryType; } }
			public string QueryInterval { get { return queryInterval; } }
			public string Dynamic { get { return dynamic; } }
			public string ValuesQuery { get { return valuesQuery; } }
			public string Show { get { return show; } }
			public QueryColumnNames()
			{
				category = "Category";
				description = "Description";
				queryText = "QueryText";
				queryType = "QueryType";
				queryInterval = "QueryInterval";
				dynamic = "Dynamic";
				valuesQuery = "ValuesQuery";
				show = "Show";
			}
		}

		/// <summary>
		/// This class describes the column names for the QueryParameters Dataset
		/// </summary>
		public class QueryParamsColumnNames
		{
			private string queryName;
			private string parameterName;
			private string valuesTable;
			private string valuesFilter;
			private string valuesQuery;
			private string valuesFormat;
			private string show;
			private string optional;
			private string type;
			public string QueryName { get { return queryName; } }
			public string ParameterName { get { return parameterName; } }
			public string ValuesTable { get { return valuesTable; } }
			public string ValuesFilter { get { return valuesFilter; } }
			/// <summary>
			/// The property is named ValueQuery, but it returns the "ValuesQuery" column name.
			/// </summary>
			public string ValueQuery { get { return valuesQuery; } }
			public string ValuesFormat { get { return valuesFormat; } }
			public string Show { get { return show; } }
			public string Optional { get { return optional; } }
			public string Type { get { return type; } }
			public QueryParamsColumnNames()
			{
				// The query-name column reuses the outer constants, so all three datasets share
				// one key column name.
				queryName = Common.queryName;
				parameterName = Common.parameterName;
				valuesTable = "ValuesTable";
				valuesFilter = "ValuesFilter";
				valuesQuery = "ValuesQuery";
				valuesFormat = "ValuesFormat";
				show = "Show";
				optional = "Optional";
				type = "Type";
			}
		}

		/// <summary>
		/// This class describes the column names for the QueryResults Dataset
		/// </summary>
		public class QueryResultsColNames
		{
			private string queryName;
			private string columnName;
			private string friendlyName;
			private string type;
			private string offset;
			private string length;
			private string show;
			private string valuesQuery;
			private string valuesFormat;
			private string valuesFilter;
			public string QueryName { get { return queryName; } }
			public string ColumnName { get { return columnName; } }
			public string FriendlyName { get { return friendlyName; } }
			public string Type { get { return type; } }
			public string Offset { get { return offset; } }
			public string Length { get { return length; } }
			public string Show { get { return show; } }
			public string ValuesQuery { get { return valuesQuery; } }
			public string ValuesFormat { get { return valuesFormat; } }
			public string ValuesFilter { get { return valuesFilter; } }
			public QueryResultsColNames()
			{
				queryName = Common.queryName;
				columnName = "ColumnName";
				friendlyName = "FriendlyName";
				type = "Type";
				offset = "Offset";
				length = "Length";
				show = "Show";
				valuesQuery = "ValuesQuery";
				valuesFormat = "ValuesFormat";
				valuesFilter = "ValuesFilter";
			}
		}
	}
}
