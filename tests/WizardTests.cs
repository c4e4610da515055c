/*
 * Tests the Import from Database wizard against the did_test MariaDB database that Database.Make
 * builds, pressing each page's buttons and checking form.WizardPageCount, the step counter the
 * pages share through the main form. RunWizard shows the count going 0 (intro), 1 (connection), 2
 * (query selection), 3, 4 (closing page) and 5 after Finish; FlipWizardPage then ends the wizard
 * at -1, as Cancel does from any page. What the connection page reads lands in form.TempDataSet,
 * whose first table lists the tables the query page offers. Imports are checked in the definition
 * and, after Save, in the file.
 */
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	/// <summary>
	/// The Import from Database wizard, page by page as FlipWizardPage shows them, each shown
	/// without being modal.
	/// </summary>
	public class WizardTests
	{
		[Fact]
		public void TheWholeWizardImportsTheTickedTablesWithAResultPerColumn()
		{
			Ui.Run(delegate
			{
				// Make rebuilds did_test on its first call only; later tests reuse it.
				Database.Make();
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm("Scores"));
				// The sample's two queries come first, so the two imported tables become rows 2
				// and 3.
				MainFormTests.Open(form, Ui.WriteSampleDid("Scores", false));

				RunWizard(form, false);

				Assert.Equal(-1, form.WizardPageCount);
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				Assert.Equal(4, did.Query.Rows.Count);
				DataInterfaceDefinition.QueryRow team = (DataInterfaceDefinition.QueryRow)did.Query.Rows[3];
				Assert.Equal("didtest_team", team.name);
				DataInterfaceDefinition.ResultRow teamId = Result(did, team, "TEAM_ID");
				// Descriptions are made from column names, so TEAM_ID gives "Team ID" and
				// TEAM_NAME gives "Team Name"; sample data is the first row's value, 7.
				Assert.Equal("Team ID", teamId.description);
				Assert.Equal("System.Int32", teamId.type);
				Assert.Equal("7", teamId.sampleData);
				Assert.Equal("Team Name", Result(did, team, "TEAM_NAME").description);
				DataInterfaceDefinition.QueryRow game = (DataInterfaceDefinition.QueryRow)did.Query.Rows[2];
				// HOME_SCORE is DECIMAL(5,1) in the table and is read as System.Decimal.
				Assert.Equal("System.Decimal", Result(did, game, "HOME_SCORE").type);
				Assert.Equal("didtest_team", Ui.Get<DataGridView>(form, "queriesGrid").Rows[3].Cells[0].Value);

				Ui.Get<MenuItem>(form, "saveMenuItem").PerformClick();
				DataInterfaceDefinition saved = new DataInterfaceDefinition();
				saved.Load(DataInterfaceDefinition.GetDidPath("Scores"));
				Assert.Equal(4, saved.Query.Rows.Count);
				// Four results come from the sample, two per query, plus one per column of the two
				// two-column tables.
				Assert.Equal(4 + 4, saved.Result.Rows.Count);
			});
		}

		[Fact]
		public void ProceduresImportOverOdbcWithTheirParametersButNoResults()
		{
			Ui.Run(delegate
			{
				Database.Make();
				// A new definition has no queries, so the procedure is the only one after the
				// import.
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());

				RunWizard(form, true);

				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				MainFormTests.AssertJustTheseQueries(form, "uspDidTestScores");
				Assert.Equal(2, did.Parameter.Rows.Count);
				DataInterfaceDefinition.ParameterRow team = (DataInterfaceDefinition.ParameterRow)did.Parameter.Rows[0];
				DataInterfaceDefinition.ParameterRow season = (DataInterfaceDefinition.ParameterRow)did.Parameter.Rows[1];
				// The procedure's Team INT and Season VARCHAR(9) map to System.Int32 and
				// System.String, and both sit under the one query.
				Assert.Equal("Team", team.name);
				Assert.Equal("System.Int32", team.type);
				Assert.Equal("Season", season.name);
				Assert.Equal("System.String", season.type);
				Assert.Same(did.Query.Rows[0], season.ParametersRow.QueryRow);
				// No result rows are made for a procedure.
				Assert.Equal(0, did.Result.Rows.Count);
			});
		}

		[Fact]
		public void NextStaysOnTheQueryPageWhenATickedTableCannotBeRead()
		{
			Ui.Run(delegate
			{
				Database.Make();
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				// Starting the count at 1 puts the connection page first; its Next reads the
				// database and moves the count to 2.
				form.WizardPageCount = 1;
				WizardDatabaseConnection connection = Ui.Shown(new WizardDatabaseConnection(form, false));
				Database.Enter(connection);
				Ui.Get<Button>(connection, "nextButton").PerformClick();
				// A table that the connection page read, and that is gone by Next.
				DataRow gone = form.TempDataSet.Tables[0].NewRow();
				gone[form.CommonStrings.Table_Name] = "didtest_gone";
				form.TempDataSet.Tables[0].Rows.Add(gone);

				// The filter selects the added name, so reading it on Next fails with the driver's
				// OdbcException; the count stays at 2 and the page stays open.
				QueryBuilder builder = Ui.Shown(new QueryBuilder(form));
				Ui.Get<TextBox>(builder, "filterTextBox").Text = "didtest_gone";
				Ui.Get<Button>(builder, "filterButton").PerformClick();
				Assert.Throws<OdbcException>(delegate { Ui.Get<Button>(builder, "nextButton").PerformClick(); });

				Assert.Equal(2, form.WizardPageCount);
				Assert.False(builder.IsDisposed);
			});
		}

		[Fact]
		public void BackStepsOnePageAndCancelEndsTheWizard()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				// The query selection page lists the first table of what the connection page read.
				form.TempDataSet.Tables.Add().Columns.Add("TABLE_NAME");

				// Back lowers the count by one from the connection page and from the query page: 1
				// to 0, and 2 to 1.
				form.WizardPageCount = 1;
				Ui.Get<Button>(Ui.Shown(new WizardDatabaseConnection(form, false)), "backButton").PerformClick();
				Assert.Equal(0, form.WizardPageCount);
				form.WizardPageCount = 2;
				Ui.Get<Button>(Ui.Shown(new QueryBuilder(form)), "backButton").PerformClick();
				Assert.Equal(1, form.WizardPageCount);
				// The closing page's Back goes to the query selection: the page before it has no screen.
				form.WizardPageCount = 4;
				Ui.Get<Button>(Ui.Shown(new WizardClose(form)), "backButton").PerformClick();
				Assert.Equal(2, form.WizardPageCount);

				// Cancel on each page ends the wizard at -1, whatever step it was on.
				foreach (Form page in new Form[] { new WizardIntro(form), new WizardDatabaseConnection(form, false), new QueryBuilder(form), new WizardClose(form) })
				{
					form.WizardPageCount = 2;
					Ui.Get<Button>(Ui.Shown(page), "cancelButton").PerformClick();
					Assert.Equal(-1, form.WizardPageCount);
				}
			});
		}

		[Fact]
		public void OleDbAsksForAProviderAndOdbcForADriver()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				// The connection page and the Add Query dialog both switch the same pair of boxes
				// by connection type.
				foreach (Form page in new Form[] { new WizardDatabaseConnection(form, false), new AddQuery(null, form) })
				{
					Ui.Shown(page);
					ComboBox connection = Ui.Get<ComboBox>(page, "connectionComboBox");

					connection.SelectedItem = "OLE DB";
					Assert.True(Ui.Get<TextBox>(page, "providerTextBox").Enabled);
					Assert.False(Ui.Get<TextBox>(page, "driverTextBox").Enabled);

					connection.SelectedItem = "ODBC";
					Assert.False(Ui.Get<TextBox>(page, "providerTextBox").Enabled);
					Assert.True(Ui.Get<TextBox>(page, "driverTextBox").Enabled);
				}
			});
		}

		[Fact]
		public void TheValuesQueryButtonListsTablesOrProceduresOfTheDatabase()
		{
			Ui.Run(delegate
			{
				Database.Make();
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				MainFormTests.Open(form, Ui.WriteSampleDid("Scores", false));
				foreach (QueryType type in new QueryType[] { QueryType.DatabaseTable, QueryType.StoredProcedure })
				{
					// The query type in ConnectionInfo decides whether the list is filled with
					// tables or with procedures; each pass checks for one and for the absence of
					// the other.
					form.ConnectionInfo = new ConnectionInfo(null, Database.Driver, Database.Server, Database.Name, "ODBC", null, type);
					ConfigureQueries dialog = new ConfigureQueries(form, Ui.Get<DataInterfaceDefinition>(form, "did"));
					// InitDialogMembers runs before the dialog is shown, and a query is selected
					// before the button is pressed.
					dialog.InitDialogMembers();
					Ui.Shown(dialog);
					Ui.Get<ListBox>(dialog, "QueriesListBox").SelectedIndex = 0;

					Ui.Get<Button>(dialog, "valuesQueryButton").PerformClick();

					ComboBox values = Ui.Get<ComboBox>(dialog, "valuesQueryCombo");
					// Cast here is ItemsExtension's, which copies the items into an object array
					// for Assert.Contains.
					Assert.Contains(type == QueryType.DatabaseTable ? "didtest_team" : "uspDidTestScores", values.Items.Cast());
					Assert.DoesNotContain(type == QueryType.DatabaseTable ? "uspDidTestScores" : "didtest_team", values.Items.Cast());

					// The "..." button of Configure Parameters' (or Results') panel fills its list.
					foreach (string panel in new string[] { "queryParamsFields", "queryResultsFields" })
					{
						DataEntryQueryData entry = Ui.Shown(new DataEntryQueryData(form.CommonStrings, form, Ui.Get<DataInterfaceDefinition>(form, "did"), null, panel == "queryParamsFields", form.ConnectionInfo));
						ComboBox list = (ComboBox)Ui.Call(Ui.Get<Control>(entry, panel), "GetValuesQueryCombo");
						// The list is emptied first, so what it holds afterwards came from this
						// button.
						list.Items.Clear();
						Ui.Get<Button>(Ui.Get<Control>(entry, panel), "valuesQueryButton").PerformClick();
						Assert.Contains(type == QueryType.DatabaseTable ? "didtest_team" : "uspDidTestScores", list.Items.Cast());
					}
				}
			});
		}

		/// <summary>
		/// Runs the wizard's pages in turn, connecting over ODBC and keeping the did_test tables
		/// or procedures, then the merge that follows Finish.
		/// </summary>
		private static void RunWizard(DidEditorMainForm form, bool procedures)
		{
			// Each step is checked by the count it leaves behind.
			form.WizardPageCount = 0;
			Ui.Get<Button>(Ui.Shown(new WizardIntro(form)), "nextButton").PerformClick();
			Assert.Equal(1, form.WizardPageCount);

			// storedProcRadio picks procedures instead of tables.
			WizardDatabaseConnection connection = Ui.Shown(new WizardDatabaseConnection(form, false));
			Database.Enter(connection);
			Ui.Get<RadioButton>(connection, "storedProcRadio").Checked = procedures;
			Ui.Get<Button>(connection, "nextButton").PerformClick();
			Assert.Equal(2, form.WizardPageCount);

			QueryBuilder builder = Ui.Shown(new QueryBuilder(form));
			Ui.Get<TextBox>(builder, "filterTextBox").Text = procedures ? "uspDidTest" : "didtest_";
			Ui.Get<Button>(builder, "filterButton").PerformClick();
			// After filtering, the matching entries are ticked: the two didtest_ tables, or the
			// one procedure.
			Assert.Equal(procedures ? 1 : 2, Ui.Get<ListView>(builder, "listView").CheckedItems.Count);
			Ui.Get<Button>(builder, "nextButton").PerformClick();
			Assert.Equal(3, form.WizardPageCount);

			// The parameters step runs without its page being shown; PopulateParametersTable alone
			// moves the count to 4.
			new QueryParamsBuilder(form).PopulateParametersTable();
			Assert.Equal(4, form.WizardPageCount);

			// The main form's private method fills the results before the closing page's Finish
			// sets the count to 5; FlipWizardPage at 5 then runs the step after Finish.
			Ui.Call(form, "FillQueryResultsTable");
			Ui.Get<Button>(Ui.Shown(new WizardClose(form)), "finishButton").PerformClick();
			Assert.Equal(5, form.WizardPageCount);
			Ui.Call(form, "FlipWizardPage");
		}

		private static DataInterfaceDefinition.ResultRow Result(DataInterfaceDefinition did, DataInterfaceDefinition.QueryRow query, string name)
		{
			// A linear search over every result, matching on the parent query row and the name; it
			// returns null when nothing matches, so a missing result fails at the caller's
			// property access.
			foreach (DataInterfaceDefinition.ResultRow result in did.Result)
			{
				if (result.ResultsRow.QueryRow == query && result.name == name)
					return result;
			}
			return null;
		}
	}

	internal static class ItemsExtension
	{
		/// <summary>
		/// Copies any IList into an array of the same length; an empty list gives an empty array.
		/// </summary>
		public static object[] Cast(this System.Collections.IList items)
		{
			object[] list = new object[items.Count];
			items.CopyTo(list, 0);
			return list;
		}
	}
}
