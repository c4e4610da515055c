/*
 * Drives the dialogs of the Configure menu on the Scores sample and checks what each writes into
 * the DataInterfaceDefinition and what it leaves alone: query settings, parameters, results, field
 * constants and query constants, and that each dialog closes by its own button with the main
 * window enabled again. The dialogs are built directly over the main form's did object and shown
 * without being modal, except in the closing theory, which opens them through their menu items
 * with Ui.Modal. Type sets a text box and then calls its KeyDown handler, because the dialogs
 * count an edit as made on a key press, as QueryParamsFields does. Apply and UpdateCategoryRecords
 * are reached by name through Ui.Call, so the tests can check the count of changed rows directly.
 */
using System;
using System.Windows.Forms;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	/// <summary>
	/// The Configure and Mass Edit dialogs, opened on the main form's definition as their menu
	/// items open them, but not modal.
	/// </summary>
	public class ConfigureTests
	{
		[Fact]
		public void ConfigureQueriesSavesTheSelectedQueryAndRejectsAnIntervalThatIsNotANumber()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = OpenSample();
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				ConfigureQueries dialog = new ConfigureQueries(form, did);
				// InitDialogMembers fills the dialog from the definition and is called before the
				// dialog is shown.
				dialog.InitDialogMembers();
				Ui.Shown(dialog);
				ListBox queries = Ui.Get<ListBox>(dialog, "QueriesListBox");
				Assert.Equal(new object[] { "uspGetScores", "uspGetTeams" }, queries.Items.Cast());

				// Selecting the second query loads its fields; Save stays disabled while nothing
				// has been changed.
				queries.SelectedIndex = 1;
				Assert.Equal("uspGetTeams", Ui.Get<TextBox>(dialog, "QueryNameText").Text);
				Assert.Equal("30", Ui.Get<TextBox>(dialog, "QueryIntervalText").Text);
				Button save = Ui.Get<Button>(dialog, "saveButton");
				Assert.False(save.Enabled);
				// The base offset is set without a key press; Save is only checked as enabled
				// after the typed category, yet the saved row below still gets 12.
				Ui.Get<TextBox>(dialog, "BaseOffsetText").Text = "12";
				Type(dialog, "CategoryText", "Teams");
				Assert.True(save.Enabled);
				save.PerformClick();

				DataInterfaceDefinition.QueryRow teams = (DataInterfaceDefinition.QueryRow)did.Query.Rows[1];
				Assert.Equal("Teams", teams.category);
				// The row's numeric columns are unsigned, hence the u suffixes.
				Assert.Equal(12u, teams.baseoffset);
				// Saving clears the dirty state, so the button is disabled again, and the main
				// grid's category column already shows the new value.
				Assert.False(save.Enabled);
				Assert.Equal("Teams", Ui.Get<DataGridView>(form, "queriesGrid").Rows[1].Cells[1].Value);

				Type(dialog, "CategoryText", "Later");
				// An interval that is not a number makes Save throw FormatException, and none of
				// the three pending changes, category, interval or show, reaches the row.
				Type(dialog, "QueryIntervalText", "soon");
				Ui.Get<CheckBox>(dialog, "ShowCheckBox").Checked = false;
				Assert.Throws<FormatException>(delegate { save.PerformClick(); });
				Assert.Equal("Teams", teams.category);
				Assert.Equal(30u, teams.interval);
				Assert.True(teams.show);
			});
		}

		[Fact]
		public void ConfigureParametersSavesTheSelectedParameterOfTheSelectedQuery()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = OpenSample();
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				// With true the dialog edits parameters through a QueryParamsFields and the user
				// picks the query; the results test passes a query name and false.
				DataEntryQueryData dialog = new DataEntryQueryData(form.CommonStrings, form, did, null, true, form.ConnectionInfo);
				dialog.Init();
				Ui.Shown(dialog);
				// Index 1 is uspGetTeams, whose parameters are Team then Season.
				Ui.Get<ComboBox>(dialog, "queryNameComboBox").SelectedIndex = 1;
				ListBox parameters = Ui.Get<ListBox>(dialog, "queryListBox");
				Assert.Equal(new object[] { "Team", "Season" }, parameters.Items.Cast());

				// The sample makes this Season optional; a new description and an unticked box are
				// saved for it alone.
				parameters.SelectedIndex = 1;
				QueryParamsFields fields = Ui.Get<QueryParamsFields>(dialog, "queryParamsFields");
				Assert.True(fields.GetOptional());
				Type(fields, "descriptionText", "Season, as 2025-26");
				Ui.Get<CheckBox>(fields, "optionalCheckBox").Checked = false;
				Ui.Get<Button>(dialog, "saveButton").PerformClick();

				// Both queries have a Season parameter; the second query's is the one saved.
				DataInterfaceDefinition.ParameterRow season = (DataInterfaceDefinition.ParameterRow)did.Parameter.Rows[3];
				Assert.Equal("Season", season.name);
				Assert.Equal("Season, as 2025-26", season.description);
				Assert.False(season.optional);
				// Row 1 is the first query's Season, which stays optional, so the save touched one
				// row only.
				Assert.True(((DataInterfaceDefinition.ParameterRow)did.Parameter.Rows[1]).optional);
			});
		}

		[Fact]
		public void ConfigureResultsSavesTheSelectedResultOfTheSelectedQueryWithItsOwnJustification()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = OpenSample();
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				// Given uspGetTeams and false, the dialog opens straight on that query's results.
				DataEntryQueryData dialog = new DataEntryQueryData(form.CommonStrings, form, did, "uspGetTeams", false, form.ConnectionInfo);
				dialog.Init();
				Ui.Shown(dialog);
				ListBox results = Ui.Get<ListBox>(dialog, "queryListBox");
				Assert.Equal(new object[] { "TEAM_ID", "HOME_SCORE" }, results.Items.Cast());

				results.SelectedIndex = 0;
				QueryResultsFields fields = Ui.Get<QueryResultsFields>(dialog, "queryResultsFields");
				// The sample gives TEAM_ID a length of 4, shown when the result is selected.
				Assert.Equal("4", Ui.Get<TextBox>(fields, "lengthTextBox").Text);
				Type(fields, "offsetText", "2");
				Type(fields, "lengthTextBox", "6");
				Type(fields, "sampleDataText", "7");
				Type(fields, "rtdColorFieldText", "TeamColor");
				Type(fields, "rtdFontFieldText", "TeamFont");
				Type(fields, "rtdEffectFieldText", "Blink");
				// The justification combo is set through its Text alone, with no key press.
				Ui.Get<ComboBox>(fields, "rtdJustificationCombo").Text = "Right";
				Ui.Get<CheckBox>(fields, "showCheckBox").Checked = true;
				Ui.Get<Button>(dialog, "saveButton").PerformClick();

				DataInterfaceDefinition.ResultRow teamId = (DataInterfaceDefinition.ResultRow)did.Result.Rows[2];
				// Row 0, a result of the first query, keeps offset 0; rows 2 and 3 are
				// uspGetTeams' TEAM_ID and HOME_SCORE.
				Assert.Equal(0u, ((DataInterfaceDefinition.ResultRow)did.Result.Rows[0]).offset);
				Assert.Equal(2u, teamId.offset);
				Assert.Equal(6u, teamId.length);
				Assert.Equal("7", teamId.sampleData);
				Assert.True(teamId.show);
				Assert.Equal("TeamColor", teamId.rtdColorField);
				Assert.Equal("TeamFont", teamId.rtdFontField);
				Assert.Equal("Blink", teamId.rtdEffectField);
				Assert.Equal("Right", teamId.rtdJustification);

				// Saving HOME_SCORE with only a new description must not carry TEAM_ID's Right
				// justification over to it.
				results.SelectedIndex = 1;
				Type(fields, "descriptionText", "Home points");
				Ui.Get<Button>(dialog, "saveButton").PerformClick();
				DataInterfaceDefinition.ResultRow homeScore = (DataInterfaceDefinition.ResultRow)did.Result.Rows[3];
				Assert.Equal("Home points", homeScore.description);
				Assert.NotEqual("Right", homeScore.rtdJustification);

				// An offset that is not a number saves nothing of the row.
				Type(fields, "descriptionText", "Home goals");
				Type(fields, "offsetText", "x");
				Assert.Throws<FormatException>(delegate { Ui.Get<Button>(dialog, "saveButton").PerformClick(); });
				// The description typed along with the bad offset is not written either; the row
				// keeps Home points.
				Assert.Equal("Home points", homeScore.description);
			});
		}

		[Fact]
		public void SetConstantValuesSetsTheColumnOfEachMatchingParameterAndResult()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = OpenSample();
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				SetFieldConstants dialog = new SetFieldConstants(form.CommonStrings, did);
				dialog.InitFieldValues();
				Ui.Shown(dialog);
				// The pre-fix is matched as text contained in the query name, as the translation
				// below states; uspGetS matches uspGetScores only.
				Ui.Get<TextBox>(dialog, "queryPreFix").Text = "uspGetS";
				Ui.Get<CheckBox>(dialog, "QueryParameterCheckbox").Checked = true;
				Ui.Get<CheckBox>(dialog, "QueryResultCheckbox").Checked = true;
				// Setting Checked does not raise Click, so the click handler is called by hand to
				// fill the field names, listed without regard to case, so Team comes before
				// TEAM_ID.
				Ui.Call(dialog, "QueryResultCheckbox_Click", null, EventArgs.Empty);
				ComboBox fieldName = Ui.Get<ComboBox>(dialog, "fieldName");
				Assert.Equal(new object[] { "HOME_SCORE", "Season", "Team", "TEAM_ID" }, fieldName.Items.Cast());

				fieldName.SelectedItem = "Team";
				Ui.Get<ListBox>(dialog, "valuesType").SelectedItem = "ValuesQuery";
				Ui.Get<TextBox>(dialog, "fieldConstantText").Text = "uspTeams";
				// The translation box restates the whole rule from the current choices, spacing
				// included.
				Assert.Equal("For every parameter/column named Team from QueryParameters and QueryResults,  with a query name "
					+ "that contains uspGetS make column ValuesQuery equal uspTeams", Ui.Get<RichTextBox>(dialog, "TranslationTextRTF").Text);
				// One change: parameter row 0, Team of uspGetScores, takes uspTeams, while row 2,
				// Team of uspGetTeams, falls outside the pre-fix and stays DBNull.
				Assert.Equal(1, Apply(dialog, "Team"));
				Assert.Equal("uspTeams", did.Parameter.Rows[0]["ValuesQuery"]);
				Assert.Equal(DBNull.Value, did.Parameter.Rows[2]["ValuesQuery"]);

				// Results have no ValuesTable column, so only parameters take it.
				fieldName.SelectedItem = "HOME_SCORE";
				Ui.Get<ListBox>(dialog, "valuesType").SelectedItem = "ValuesTable";
				// ValuesTable on a result name therefore changes nothing.
				Assert.Equal(0, Apply(dialog, "HOME_SCORE"));
				Ui.Get<ListBox>(dialog, "valuesType").SelectedItem = "ValuesFilter";
				Ui.Get<TextBox>(dialog, "queryPreFix").Text = "usp";
				Ui.Get<TextBox>(dialog, "fieldConstantText").Text = "HOME_SCORE > 0";
				// Widening the pre-fix to usp takes in both queries, so two HOME_SCORE results
				// change, row 3 among them.
				Assert.Equal(2, Apply(dialog, "HOME_SCORE"));
				Assert.Equal("HOME_SCORE > 0", did.Result.Rows[3]["ValuesFilter"]);
			});
		}

		[Fact]
		public void SetConstantQueryValuesSetsCategoriesAndDescriptions()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = OpenSample();
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				// This dialog is given the query table alone.
				SetQueriesConstants dialog = Ui.Shown(new SetQueriesConstants(did.Query));
				DataInterfaceDefinition.QueryRow scores = (DataInterfaceDefinition.QueryRow)did.Query.Rows[0];
				DataInterfaceDefinition.QueryRow teams = (DataInterfaceDefinition.QueryRow)did.Query.Rows[1];

				// What Apply Category Update does before it reports the count.
				Ui.Get<TextBox>(dialog, "abbrevCategoryText").Text = "Teams";
				Ui.Get<TextBox>(dialog, "abbrevCategoryReplaceText").Text = "Roster";
				// The count comes back as a short; one query held the category Teams, and
				// uspGetScores keeps Sports.
				Assert.Equal((short)1, Ui.Call(dialog, "UpdateCategoryRecords"));
				Assert.Equal("Roster", teams.category);
				Assert.Equal("Sports", scores.category);

				// The required pre-fix picks the queries to change, here only uspGetTeams; the
				// ignored pre-fix is dropped, so its description becomes GetTeams and uspGetScores
				// keeps none.
				Ui.Get<TextBox>(dialog, "reqPreFixText").Text = "uspGetT";
				Ui.Get<TextBox>(dialog, "preFixIgnore").Text = "usp";
				Ui.Get<RadioButton>(dialog, "useQueryNameRadio").Checked = true;
				Ui.Get<Button>(dialog, "descriptionUpdateButton").PerformClick();
				Assert.Equal("GetTeams", teams.description);
				Assert.Null(scores.description);

				Ui.Get<TextBox>(dialog, "reqPreFixText").Text = "usp";
				Ui.Get<RadioButton>(dialog, "usePascalRadio").Checked = true;
				Ui.Get<TextBox>(dialog, "abbrevDescText").Text = "Get";
				Ui.Get<TextBox>(dialog, "abbrevDescReplaceText").Text = "Fetch";
				Ui.Get<Button>(dialog, "descriptionUpdateButton").PerformClick();
				// With the Pascal option Get is replaced by Fetch, and the exact spacing produced,
				// two spaces before the name's remaining word, is pinned.
				Assert.Equal("Fetch  Scores", scores.description);
				Assert.Equal("Fetch  Teams", teams.description);

				// The name is taken after the pre-fix to ignore, where it stands in the name.
				Ui.Get<TextBox>(dialog, "reqPreFixText").Text = "GetT";
				Ui.Get<TextBox>(dialog, "preFixIgnore").Text = "Get";
				Ui.Get<RadioButton>(dialog, "useQueryNameRadio").Checked = true;
				Ui.Get<Button>(dialog, "descriptionUpdateButton").PerformClick();
				// uspGetTeams is still picked though it does not start with GetT.
				Assert.Equal("Teams", teams.description);

				// An abbreviation that ends the name is replaced too.
				Ui.Get<TextBox>(dialog, "reqPreFixText").Text = "uspGetT";
				Ui.Get<TextBox>(dialog, "preFixIgnore").Text = "usp";
				Ui.Get<RadioButton>(dialog, "usePascalRadio").Checked = true;
				Ui.Get<TextBox>(dialog, "abbrevDescText").Text = "Teams";
				Ui.Get<TextBox>(dialog, "abbrevDescReplaceText").Text = "Squads";
				Ui.Get<Button>(dialog, "descriptionUpdateButton").PerformClick();
				// The spaces around GetSquads are part of the expected text and are pinned as
				// produced.
				Assert.Equal(" GetSquads ", teams.description);
			});
		}

		[Theory]
		[InlineData("configureQueriesMenuItem", "closeButton")]
		[InlineData("configureParametersMenuItem", "closeButton")]
		[InlineData("setConstantParamResultsMenuItem", "CloseButton")]
		[InlineData("setConstantQueryValuesMenuItem", "closeButton")]
		public void ADialogClosedByItsOwnButtonLeavesTheMainWindowEnabled(string menuItem, string closeButton)
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = OpenSample();
				// The dialog closes by its own button, not by the helper's fallback.
				Assert.True(Ui.Modal(form, Ui.Get<MenuItem>(form, menuItem), delegate (Form dialog)
				{
					// Each row names its dialog's close button; the field constants dialog spells
					// it CloseButton.
					Ui.Get<Button>(dialog, closeButton).PerformClick();
				}));
				// After the dialog closes, the main window must be usable again.
				Assert.True(form.Enabled);
			});
		}

		/// <summary>
		/// Each test starts from a fresh main form with the Scores sample opened, so the indexes
		/// above refer to it: queries uspGetScores then uspGetTeams, and four parameters, Team and
		/// Season for each query in turn.
		/// </summary>
		private static DidEditorMainForm OpenSample()
		{
			DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
			MainFormTests.Open(form, Ui.WriteSampleDid("Scores", false));
			return form;
		}

		/// <summary>
		/// Types into the text box as a user does, raising its KeyDown handler.
		/// </summary>
		private static void Type(Control owner, string textBox, string text)
		{
			Ui.Get<TextBox>(owner, textBox).Text = text;
			// Null sender and arguments are enough for handlers that only mark the dialog dirty,
			// as those in QueryParamsFields ignore both.
			Ui.Call(owner, textBox + "_KeyDown", null, null);
		}

		/// <summary>
		/// What Apply does before it reports the count.
		/// </summary>
		private static int Apply(SetFieldConstants dialog, string field)
		{
			// The sum of results and parameters changed is the count the tests compare.
			return (int)Ui.Call(dialog, "ReplaceQueryResults", field) + (int)Ui.Call(dialog, "ReplaceQueryParameters", field);
		}
	}
}
