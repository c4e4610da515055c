/*
 * Drives the add-query dialog against a test database and checks what it adds to the main form's
 * definition: ticked tables joining an opened sample, tables added from the menu to the definition
 * the form starts with, and a stored procedure with one of its parameters unticked. Each test
 * builds the database with Database.Make, shows a main form, connects and filters through the same
 * buttons a user presses, clicks OK, then reads the form's did object and its queries grid. In
 * both helpers and in the menu test, connecting comes before filtering.
 */
using System.Windows.Forms;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	/// <summary>
	/// Configure > Configure Database/Stored Procedure Query, shown without being modal.
	/// </summary>
	public class AddQueryTests
	{
		[Fact]
		public void TickedTablesJoinTheDefinition()
		{
			Ui.Run(delegate
			{
				Database.Make();
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				MainFormTests.Open(form, Ui.WriteSampleDid("Scores", false));
				MenuItem menuItem = Ui.Get<MenuItem>(form, "addQueryMenuItem");
				Assert.True(menuItem.Visible);
				Assert.True(menuItem.Enabled);
				AddQuery dialog = Connect(form, "didtest_");

				Ui.Get<Button>(dialog, "okButton").PerformClick();

				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				// The Scores sample already holds two queries, so the two didtest_ tables follow
				// them as rows 2 and 3, four in all.
				Assert.Equal(4, did.Query.Rows.Count);
				Assert.Equal("didtest_game", ((DataInterfaceDefinition.QueryRow)did.Query.Rows[2]).name);
				Assert.Equal("didtest_team", ((DataInterfaceDefinition.QueryRow)did.Query.Rows[3]).name);
				// The sample's four parameter rows are all there are after OK, so the tables add
				// no parameters.
				Assert.Equal(4, did.Parameter.Rows.Count);
				// The grid shows the new queries in the same rows as the table, so OK also
				// refreshes the main form's view.
				Assert.Equal("didtest_game", Ui.Get<DataGridView>(form, "queriesGrid").Rows[2].Cells[0].Value);
				Assert.Equal("didtest_team", Ui.Get<DataGridView>(form, "queriesGrid").Rows[3].Cells[0].Value);
			});
		}

		[Fact]
		public void TablesAddedFromTheMenuToTheStartUpDefinitionShowWithNoBlankQuery()
		{
			Ui.Run(delegate
			{
				Database.Make();
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				// No sample is opened here, so the dialog works on the definition the main form
				// begins with; Ui.Modal opens it through the menu item and runs the delegate on
				// it.
				Ui.Modal(form, Ui.Get<MenuItem>(form, "addQueryMenuItem"), delegate (Form dialog)
				{
					Database.Enter(dialog);
					Ui.Get<Button>(dialog, "connectButton").PerformClick();
					Filter((AddQuery)dialog, "didtest_");
					Ui.Get<Button>(dialog, "okButton").PerformClick();
				});

				// Only the two tables may be listed, with no empty query row left over from
				// start-up.
				MainFormTests.AssertJustTheseQueries(form, "didtest_game", "didtest_team");
			});
		}

		[Fact]
		public void AProcedureJoinsWithTheParametersLeftTicked()
		{
			Ui.Run(delegate
			{
				Database.Make();
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				// The filter is held back so the procedure option can be chosen first and the list
				// then filtered as procedures.
				AddQuery dialog = Connect(form, null);
				Ui.Get<RadioButton>(dialog, "procedureRadioButton").Checked = true;
				Filter(dialog, "uspDidTest");
				ListView queries = Ui.Get<ListView>(dialog, "queriesListView");
				// Selecting the procedure fills the parameters list in its declared order, Team
				// then Season.
				queries.Items[0].Selected = true;
				ListView parameters = Ui.Get<ListView>(dialog, "parametersListView");
				Assert.Equal("Team", parameters.Items[0].Text);
				Assert.Equal("Season", parameters.Items[1].Text);

				// Unticking Season leaves Team as the only parameter to join, hence one parameter
				// row below.
				parameters.Items[1].Checked = false;
				Ui.Get<Button>(dialog, "okButton").PerformClick();

				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				Assert.Equal("uspDidTestScores", ((DataInterfaceDefinition.QueryRow)did.Query.Rows[0]).name);
				DataInterfaceDefinition.ParameterRow team = (DataInterfaceDefinition.ParameterRow)did.Parameter.Rows[0];
				Assert.Equal(1, did.Parameter.Rows.Count);
				Assert.Equal("Team", team.name);
				Assert.Equal("System.Int32", team.type);
				// The parameter reaches its query through the ParametersRow parent, and that query
				// is the same row object as the new query.
				Assert.Same(did.Query.Rows[0], team.ParametersRow.QueryRow);
				// A parameter's database float is double precision.
				Assert.Equal("System.Double", AddQuery.GetSystemType("float"));
			});
		}

		/// <summary>
		/// Opens the dialog as the menu item does, connects to did_test over ODBC and, given a
		/// filter, lists only what it matches.
		/// </summary>
		private static AddQuery Connect(DidEditorMainForm form, string filter)
		{
			// The dialog gets the form's own definition object, and the tests read their results
			// back from that object.
			AddQuery dialog = Ui.Shown(new AddQuery(Ui.Get<DataInterfaceDefinition>(form, "did"), form));
			Database.Enter(dialog);
			Ui.Get<Button>(dialog, "connectButton").PerformClick();
			// A null filter leaves the list as connecting filled it, for a caller that changes the
			// query type before filtering.
			if (filter != null)
				Filter(dialog, filter);
			return dialog;
		}

		private static void Filter(AddQuery dialog, string filter)
		{
			// The text is set first and the filter button pressed after, as a user would do it.
			Ui.Get<TextBox>(dialog, "filterStringTextBox").Text = filter;
			Ui.Get<Button>(dialog, "filterQueriesButton").PerformClick();
		}
	}
}
