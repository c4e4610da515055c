using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using Privifen.Did.Editor;

namespace Privifen.Library.Data.Did
{
	/// <summary>
	/// A data interface definition: its data source, the data source's queries, and each query's
	/// parameters and results. Version 2 files hold it as nested XML (DataSource > Query >
	/// Parameters > Parameter, and Query > Results > Result); version 1 files hold the flat tables
	/// Queries, QueryParameters and QueryResults, keyed by QueryName, that Common's column-name
	/// classes describe.
	/// </summary>
	public class DataInterfaceDefinition : DataSet
	{
		#region Constants

		private const string DataSourceQueryRelation = "DataSource_Query";
		private const string QueryParametersRelation = "Query_Parameters";
		private const string ParametersParameterRelation = "Parameters_Parameter";
		private const string QueryResultsRelation = "Query_Results";
		private const string ResultsResultRelation = "Results_Result";

		#endregion Constants

		#region Attributes

		private DataSourceDataTable tableDataSource;
		private QueryDataTable tableQuery;
		private ParametersDataTable tableParameters;
		private ParameterDataTable tableParameter;
		private ResultsDataTable tableResults;
		private ResultDataTable tableResult;

		#endregion Attributes

		#region Constructor

		/// <summary>
		/// Initializes an empty definition: the tables and their nesting, with no rows.
		/// </summary>
		public DataInterfaceDefinition()
		{
			DataSetName = "DataInterfaceDefinition";
			tableDataSource = new DataSourceDataTable();
			tableQuery = new QueryDataTable();
			tableParameters = new ParametersDataTable();
			tableParameter = new ParameterDataTable();
			tableResults = new ResultsDataTable();
			tableResult = new ResultDataTable();
			Tables.AddRange(new DataTable[] { tableDataSource, tableQuery, tableParameters, tableParameter, tableResults, tableResult });
			AddNestedRelation(DataSourceQueryRelation, tableDataSource, tableQuery, "DataSource_Id");
			AddNestedRelation(QueryParametersRelation, tableQuery, tableParameters, "Query_Id");
			AddNestedRelation(ParametersParameterRelation, tableParameters, tableParameter, "Parameters_Id");
			AddNestedRelation(QueryResultsRelation, tableQuery, tableResults, "Query_Id");
			AddNestedRelation(ResultsResultRelation, tableResults, tableResult, "Results_Id");
		}

		private void AddNestedRelation(string name, DataTable parent, DataTable child, string key)
		{
			DataRelation relation = new DataRelation(name, parent.Columns[key], child.Columns[key]);
			relation.Nested = true;
			Relations.Add(relation);
		}

		#endregion Constructor

		#region Tables

		public DataSourceDataTable DataSource { get { return tableDataSource; } }
		public QueryDataTable Query { get { return tableQuery; } }
		public ParametersDataTable Parameters { get { return tableParameters; } }
		public ParameterDataTable Parameter { get { return tableParameter; } }
		public ResultsDataTable Results { get { return tableResults; } }
		public ResultDataTable Result { get { return tableResult; } }

		#endregion Tables

		#region Files

		/// <summary>
		/// Gets the folder where .did files live, beside the ITF handlers' input templates.
		/// </summary>
		public static string DidFolder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Privifen", "Common", "Data Interface Definitions"); }
		}

		/// <summary>
		/// Gets the path of the did folder's file for the definition of the given name.
		/// </summary>
		public static string GetDidPath(string didName)
		{
			return Path.Combine(DidFolder, didName + ".did");
		}

		/// <summary>
		/// Gives a new definition ready to edit: one empty data source and no queries.
		/// </summary>
		public static DataInterfaceDefinition LoadNewDid()
		{
			DataInterfaceDefinition did = new DataInterfaceDefinition();
			did.DataSource.Rows.Add(did.DataSource.NewRow());
			did.AcceptChanges();
			return did;
		}

		/// <summary>
		/// Tells whether the file is a version 1 definition: its root holds the flat Queries,
		/// QueryParameters or QueryResults tables rather than a DataSource.
		/// </summary>
		public static bool IsDidVersionOne(string path)
		{
			using (XmlReader reader = XmlReader.Create(path))
			{
				reader.MoveToContent();
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						return Array.IndexOf(new string[] { "Queries", "QueryParameters", "QueryResults" }, reader.LocalName) >= 0;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Replaces the definition with the one in the file, of either version.
		/// </summary>
		public void Load(string path)
		{
			Clear();
			if (!IsDidVersionOne(path))
			{
				ReadXml(path, XmlReadMode.IgnoreSchema);
				return;
			}

			DataSet versionOne = CreateVersionOneSet();
			versionOne.ReadXml(path, XmlReadMode.IgnoreSchema);
			foreach (string[] map in VersionOneColumnMaps())
			{
				foreach (DataRow row in versionOne.Tables[map[0]].Rows)
				{
					DataRow copy;
					if (map[1] == tableQuery.TableName)
						copy = AddQueryRow(null);
					else if (map[1] == tableParameter.TableName)
						copy = AddParameterRow(QueryNamed(row[map[2]] as string), null);
					else
						copy = AddResultRow(QueryNamed(row[map[2]] as string), null);
					for (int i = 2; i < map.Length; i += 2)
					{
						if (map[i + 1] != null)
							copy[map[i + 1]] = row[map[i]];
					}
				}
			}
		}

		/// <summary>
		/// Writes the definition as a version 2 file.
		/// </summary>
		public void Save(string path)
		{
			WriteXml(path, XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// Writes the definition as a version 1 file. What version 1 has no column for, such as the
		/// data source, is not written.
		/// </summary>
		public void SaveAsDid1(string path)
		{
			DataSet versionOne = CreateVersionOneSet();
			foreach (string[] map in VersionOneColumnMaps())
			{
				DataTable target = versionOne.Tables[map[0]];
				foreach (DataRow row in Tables[map[1]].Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					DataRow copy = target.NewRow();
					copy[map[2]] = QueryOf(row).name;
					for (int i = 4; i < map.Length; i += 2)
						copy[map[i]] = row[map[i + 1]];
					target.Rows.Add(copy);
				}
			}
			versionOne.WriteXml(path, XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// One entry per version 1 table: its name, the version 2 table it maps to, then version 1
		/// and version 2 column names in pairs. The first pair is the QueryName key, which maps to
		/// the query's name (null where the row takes it from its query).
		/// </summary>
		private static string[][] VersionOneColumnMaps()
		{
			Common common = new Common();
			Common.QueryColumnNames q = common.QueriesColumnNames;
			Common.QueryParamsColumnNames p = common.QueriesParamsColNames;
			Common.QueryResultsColNames r = common.QueriesResultsColNames;
			return new string[][] {
				new string[] { "Queries", "Query", q.ColumnName, "name", q.Category, "category",
					q.Description, "description", q.QueryText, "text", q.QueryType, "type",
					q.QueryInterval, "interval", q.Dynamic, "dynamic", q.ValuesQuery, "valuesquery", q.Show, "show" },
				new string[] { "QueryParameters", "Parameter", p.QueryName, null, p.ParameterName, "name",
					p.Type, "type", p.Optional, "optional", p.ValueQuery, "ValuesQuery",
					p.ValuesFormat, "ValuesFormat", p.ValuesFilter, "ValuesFilter", p.ValuesTable, "ValuesTable" },
				new string[] { "QueryResults", "Result", r.QueryName, null, r.ColumnName, "name",
					r.FriendlyName, "description", r.Type, "type", r.Offset, "offset", r.Length, "length",
					r.Show, "show", r.ValuesQuery, "ValuesQuery", r.ValuesFormat, "ValuesFormat", r.ValuesFilter, "ValuesFilter" }
			};
		}

		/// <summary>
		/// Builds the empty version 1 tables, each column typed as the version 2 column it maps to.
		/// </summary>
		private DataSet CreateVersionOneSet()
		{
			DataSet versionOne = new DataSet(DataSetName);
			foreach (string[] map in VersionOneColumnMaps())
			{
				DataTable target = versionOne.Tables.Add(map[0]);
				target.Columns.Add(map[2], typeof(string));
				for (int i = 4; i < map.Length; i += 2)
					target.Columns.Add(map[i], Tables[map[1]].Columns[map[i + 1]].DataType);
			}
			return versionOne;
		}

		private static QueryRow QueryOf(DataRow row)
		{
			if (row is ParameterRow)
				return ((ParameterRow)row).ParametersRow.QueryRow;
			if (row is ResultRow)
				return ((ResultRow)row).ResultsRow.QueryRow;
			return (QueryRow)row;
		}

		private QueryRow QueryNamed(string name)
		{
			foreach (QueryRow query in tableQuery)
			{
				if (query.RowState != DataRowState.Deleted && query.name == name)
					return query;
			}
			return AddQueryRow(name);
		}

		#endregion Files

		#region Building

		/// <summary>
		/// Reads an ITF (input template) file into a new definition: one data source, provider ITF,
		/// described by the file's name; a query per [QueryName] section; and a shown result per
		/// Name=Offset,Length line. Blank lines, lines starting with ';' and any other line that is
		/// not of these forms are skipped.
		/// </summary>
		public static DataInterfaceDefinition CreateFromItf(string itfPath)
		{
			DataInterfaceDefinition did = LoadNewDid();
			DataSourceRow source = (DataSourceRow)did.DataSource.Rows[0];
			source.provider = "ITF";
			source.description = Path.GetFileName(itfPath);

			string[] lines = File.ReadAllLines(itfPath);
			QueryRow query = null;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (line.Length == 0 || line.StartsWith(";"))
					continue;
				if (line.StartsWith("[") && line.EndsWith("]") && line.Length > 2)
				{
					query = did.AddQueryRow(line.Substring(1, line.Length - 2).Trim());
					continue;
				}

				int equals = line.IndexOf('=');
				string[] numbers = line.Substring(equals + 1).Split(',');
				uint offset = 0, length = 0;
				if (query == null || equals < 1 || numbers.Length != 2
					|| !uint.TryParse(numbers[0].Trim(), out offset) || !uint.TryParse(numbers[1].Trim(), out length))
					continue;
				ResultRow result = did.AddResultRow(query, line.Substring(0, equals).Trim());
				result.offset = offset;
				result.length = length;
				result.show = true;
			}
			did.AcceptChanges();
			return did;
		}

		/// <summary>
		/// Adds a query for each table of the data set, named after the table.
		/// </summary>
		public void FillQueriesDataTableFromDataset(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables)
				AddQueryRow(table.TableName);
		}

		/// <summary>
		/// Adds a copy of a query of another definition, with its parameters and results.
		/// </summary>
		public QueryRow ImportQuery(QueryRow source)
		{
			QueryRow query = AddQueryRow(null);
			CopyValues(source, query);
			foreach (DataRow parameters in source.GetChildRows(QueryParametersRelation))
			{
				foreach (DataRow parameter in parameters.GetChildRows(ParametersParameterRelation))
					CopyValues(parameter, AddParameterRow(query, null));
			}
			foreach (DataRow results in source.GetChildRows(QueryResultsRelation))
			{
				foreach (DataRow result in results.GetChildRows(ResultsResultRelation))
					CopyValues(result, AddResultRow(query, null));
			}
			return query;
		}

		private static void CopyValues(DataRow from, DataRow to)
		{
			foreach (DataColumn column in from.Table.Columns)
			{
				if (column.ColumnMapping != MappingType.Hidden)
					to[column.ColumnName] = from[column];
			}
		}

		/// <summary>
		/// Adds a query of the given name to the first data source, which is made if there is none.
		/// </summary>
		public QueryRow AddQueryRow(string name)
		{
			if (tableDataSource.Rows.Count == 0)
				tableDataSource.Rows.Add(tableDataSource.NewRow());
			QueryRow query = (QueryRow)tableQuery.NewRow();
			query.name = name;
			query.SetParentRow(tableDataSource.Rows[0], Relations[DataSourceQueryRelation]);
			tableQuery.Rows.Add(query);
			return query;
		}

		/// <summary>
		/// Adds a parameter of the given name to the query's Parameters row, made on first use.
		/// </summary>
		public ParameterRow AddParameterRow(QueryRow query, string name)
		{
			ParameterRow parameter = (ParameterRow)tableParameter.NewRow();
			parameter.name = name;
			parameter.SetParentRow(ContainerOf(query, tableParameters, QueryParametersRelation), Relations[ParametersParameterRelation]);
			tableParameter.Rows.Add(parameter);
			return parameter;
		}

		/// <summary>
		/// Adds a result of the given name to the query's Results row, made on first use.
		/// </summary>
		public ResultRow AddResultRow(QueryRow query, string name)
		{
			ResultRow result = (ResultRow)tableResult.NewRow();
			result.name = name;
			result.SetParentRow(ContainerOf(query, tableResults, QueryResultsRelation), Relations[ResultsResultRelation]);
			tableResult.Rows.Add(result);
			return result;
		}

		private DataRow ContainerOf(QueryRow query, DataTable containers, string relation)
		{
			DataRow[] rows = query.GetChildRows(relation);
			if (rows.Length > 0)
				return rows[0];
			DataRow container = containers.NewRow();
			container.SetParentRow(query, Relations[relation]);
			containers.Rows.Add(container);
			return container;
		}

		#endregion Building

		#region Table and row classes

		/// <summary>
		/// A table of typed rows, enumerated as its rows.
		/// </summary>
		public abstract class DidDataTable : DataTable, IEnumerable
		{
			protected DidDataTable(string tableName, string idColumn) : base(tableName)
			{
				if (idColumn != null)
				{
					DataColumn id = Columns.Add(idColumn, typeof(int));
					id.AutoIncrement = true;
					id.AutoIncrementSeed = 0;
					id.Unique = true;
					id.ColumnMapping = MappingType.Hidden;
				}
			}

			protected void AddColumns(Type type, params string[] names)
			{
				foreach (string name in names)
					Columns.Add(name, type);
			}

			/// <summary>
			/// Adds the hidden column that holds the parent row's id.
			/// </summary>
			protected void AddParentColumn(string name)
			{
				Columns.Add(name, typeof(int)).ColumnMapping = MappingType.Hidden;
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}
		}

		/// <summary>
		/// A typed row. A value missing from the file reads as its type's default.
		/// </summary>
		public abstract class DidRow : DataRow
		{
			protected DidRow(DataRowBuilder builder) : base(builder)
			{
			}

			protected T Get<T>(string column)
			{
				return IsNull(column) ? default(T) : (T)this[column];
			}

			protected void Set(string column, object value)
			{
				this[column] = value ?? DBNull.Value;
			}
		}

		public class DataSourceDataTable : DidDataTable
		{
			public DataSourceDataTable() : base("DataSource", "DataSource_Id")
			{
				AddColumns(typeof(string), "provider", "description");
				AddParentColumn("DataInterfaceDefinition_Id");
			}

			protected override Type GetRowType() { return typeof(DataSourceRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataSourceRow(builder); }
		}

		public class DataSourceRow : DidRow
		{
			internal DataSourceRow(DataRowBuilder builder) : base(builder) { }

			public string provider { get { return Get<string>("provider"); } set { Set("provider", value); } }
			public string description { get { return Get<string>("description"); } set { Set("description", value); } }
		}

		public class QueryDataTable : DidDataTable
		{
			public QueryDataTable() : base("Query", "Query_Id")
			{
				AddColumns(typeof(string), "name", "category", "description", "text", "type");
				AddColumns(typeof(uint), "interval");
				AddColumns(typeof(bool), "dynamic");
				AddColumns(typeof(string), "valuesquery");
				AddColumns(typeof(bool), "show");
				AddColumns(typeof(uint), "baseoffset");
				AddParentColumn("DataSource_Id");
			}

			protected override Type GetRowType() { return typeof(QueryRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new QueryRow(builder); }
		}

		public class QueryRow : DidRow
		{
			internal QueryRow(DataRowBuilder builder) : base(builder) { }

			public int Query_Id { get { return (int)this["Query_Id"]; } }
			public string name { get { return Get<string>("name"); } set { Set("name", value); } }
			public string category { get { return Get<string>("category"); } set { Set("category", value); } }
			public string description { get { return Get<string>("description"); } set { Set("description", value); } }
			public string text { get { return Get<string>("text"); } set { Set("text", value); } }
			public string type { get { return Get<string>("type"); } set { Set("type", value); } }
			public uint interval { get { return Get<uint>("interval"); } set { Set("interval", value); } }
			public bool dynamic { get { return Get<bool>("dynamic"); } set { Set("dynamic", value); } }
			public string valuesquery { get { return Get<string>("valuesquery"); } set { Set("valuesquery", value); } }
			public bool show { get { return Get<bool>("show"); } set { Set("show", value); } }
			public uint baseoffset { get { return Get<uint>("baseoffset"); } set { Set("baseoffset", value); } }
		}

		public class ParametersDataTable : DidDataTable
		{
			public ParametersDataTable() : base("Parameters", "Parameters_Id")
			{
				AddParentColumn("Query_Id");
			}

			protected override Type GetRowType() { return typeof(ParametersRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ParametersRow(builder); }
		}

		public class ParametersRow : DidRow
		{
			internal ParametersRow(DataRowBuilder builder) : base(builder) { }

			public QueryRow QueryRow { get { return (QueryRow)GetParentRow(QueryParametersRelation); } }
		}

		public class ParameterDataTable : DidDataTable
		{
			public ParameterDataTable() : base("Parameter", null)
			{
				AddColumns(typeof(string), "name", "description", "type");
				AddColumns(typeof(bool), "optional");
				AddColumns(typeof(string), "ValuesQuery", "ValuesFormat", "ValuesFilter", "ValuesTable");
				AddParentColumn("Parameters_Id");
			}

			protected override Type GetRowType() { return typeof(ParameterRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ParameterRow(builder); }
		}

		public class ParameterRow : DidRow
		{
			internal ParameterRow(DataRowBuilder builder) : base(builder) { }

			public string name { get { return Get<string>("name"); } set { Set("name", value); } }
			public string description { get { return Get<string>("description"); } set { Set("description", value); } }
			public string type { get { return Get<string>("type"); } set { Set("type", value); } }
			public bool optional { get { return Get<bool>("optional"); } set { Set("optional", value); } }
			public ParametersRow ParametersRow { get { return (ParametersRow)GetParentRow(ParametersParameterRelation); } }
		}

		public class ResultsDataTable : DidDataTable
		{
			public ResultsDataTable() : base("Results", "Results_Id")
			{
				AddParentColumn("Query_Id");
			}

			protected override Type GetRowType() { return typeof(ResultsRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ResultsRow(builder); }
		}

		public class ResultsRow : DidRow
		{
			internal ResultsRow(DataRowBuilder builder) : base(builder) { }

			public QueryRow QueryRow { get { return (QueryRow)GetParentRow(QueryResultsRelation); } }
		}

		public class ResultDataTable : DidDataTable
		{
			public ResultDataTable() : base("Result", null)
			{
				AddColumns(typeof(string), "name", "description", "sampleData", "type");
				AddColumns(typeof(uint), "offset", "length");
				AddColumns(typeof(bool), "show");
				AddColumns(typeof(string), "rtdColorField", "rtdFontField", "rtdEffectField", "rtdJustification",
					"ValuesQuery", "ValuesFormat", "ValuesFilter");
				AddParentColumn("Results_Id");
			}

			protected override Type GetRowType() { return typeof(ResultRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ResultRow(builder); }
		}

		public class ResultRow : DidRow
		{
			internal ResultRow(DataRowBuilder builder) : base(builder) { }

			public string name { get { return Get<string>("name"); } set { Set("name", value); } }
			public string description { get { return Get<string>("description"); } set { Set("description", value); } }
			public string sampleData { get { return Get<string>("sampleData"); } set { Set("sampleData", value); } }
			public string type { get { return Get<string>("type"); } set { Set("type", value); } }
			public uint offset { get { return Get<uint>("offset"); } set { Set("offset", value); } }
			public uint length { get { return Get<uint>("length"); } set { Set("length", value); } }
			public bool show { get { return Get<bool>("show"); } set { Set("show", value); } }
			public string rtdColorField { get { return Get<string>("rtdColorField"); } set { Set("rtdColorField", value); } }
			public string rtdFontField { get { return Get<string>("rtdFontField"); } set { Set("rtdFontField", value); } }
			public string rtdEffectField { get { return Get<string>("rtdEffectField"); } set { Set("rtdEffectField", value); } }
			public string rtdJustification { get { return Get<string>("rtdJustification"); } set { Set("rtdJustification", value); } }
			public ResultsRow ResultsRow { get { return (ResultsRow)GetParentRow(ResultsResultRelation); } }
		}

		#endregion Table and row classes
	}
}
