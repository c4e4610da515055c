using System.Data.Odbc;
using System.Windows.Forms;

namespace Privifen.Did.Editor.Tests
{
	/// <summary>
	/// The MariaDB database the database jobs read over ODBC: two tables with rows and a stored
	/// procedure with two parameters, made anew once per test run.
	/// </summary>
	internal static class Database
	{
		public const string Driver = "MariaDB Unicode";
		public const string Server = "localhost";
		public const string Name = "did_test";
		private static bool made;

		public static void Make()
		{
			if (made)
				return;
			using (OdbcConnection connection = new OdbcConnection("Driver={" + Driver + "};server=" + Server))
			{
				connection.Open();
				foreach (string sql in new string[] {
					"DROP DATABASE IF EXISTS " + Name,
					"CREATE DATABASE " + Name,
					"USE " + Name,
					"CREATE TABLE didtest_team (TEAM_ID INT, TEAM_NAME VARCHAR(30))",
					"INSERT INTO didtest_team VALUES (7, 'Lions'), (8, 'Bears')",
					"CREATE TABLE didtest_game (GAME_ID INT, HOME_SCORE DECIMAL(5,1))",
					"INSERT INTO didtest_game VALUES (1, 21.5)",
					"CREATE PROCEDURE uspDidTestScores(IN Team INT, IN Season VARCHAR(9)) SELECT * FROM didtest_game" })
				{
					using (OdbcCommand command = new OdbcCommand(sql, connection))
						command.ExecuteNonQuery();
				}
			}
			made = true;
		}

		/// <summary>
		/// Fills a connection page's fields with this database's ODBC settings.
		/// </summary>
		public static void Enter(Form page)
		{
			Ui.Get<ComboBox>(page, "connectionComboBox").SelectedItem = "ODBC";
			Ui.Get<TextBox>(page, "driverTextBox").Text = Driver;
			Ui.Get<TextBox>(page, "serverTextBox").Text = Server;
			Ui.Get<TextBox>(page, "databaseTextBox").Text = Name;
		}
	}
}
