namespace Privifen.Did.Editor
{
	/// <summary>
	/// The settings of one database connection: the parts the user entered, the connection string
	/// built from them and whether tables or stored procedures are read. A value type, so a
	/// caller's copy is its own; the default value has every field null.
	/// </summary>
	public struct ConnectionInfo
	{
		public string provider;
		public string driver;
		public string server;
		public string database;
		public string connectionType;
		public string connectionString;
		public QueryType queryType;

		public ConnectionInfo(string provider, string driver, string server, string database,
			string connectionType, string connectionString, QueryType queryType)
		{
			this.provider = provider;
			this.driver = driver;
			this.server = server;
			this.database = database;
			this.connectionType = connectionType;
			this.connectionString = connectionString;
			this.queryType = queryType;
		}
	}
}
