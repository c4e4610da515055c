/*
 * Drives DidEditorMainForm through its menus and its private members, which are reached by
 * reflection with Ui.Get, Ui.Set and Ui.Call. Each test body runs inside Ui.Run on the one shared
 * STA thread, in a new temporary working folder, so the did folder starts empty and the forms are
 * disposed afterwards. Sample definitions come from Ui.WriteSampleDid: two queries, each with two
 * parameters and two results, written as version 1 or 2. WizardTests also uses Open and
 * AssertJustTheseQueries, and Open closes the current definition before it loads the next.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Title text while no definition is open; an open one adds " - " and its file name, e.g. "
		/// - Scores.did".
		/// </summary>
		private const string TitleBarText = "Data Interface Definition Editor Beta 2.2";

		[Fact]
		public void StartOpensANewDefinitionUnderTheFirstFreeNameWithItsGridsShowing()
		{
			// The did folder is new and empty, so the first free name is DataInterfaceDefinition1.
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());

				Assert.Equal(TitleBarText + " - DataInterfaceDefinition1.did", form.Text);
				Assert.True(Ui.Get<DataGridView>(form, "dataSourceGrid").Visible);
				Assert.True(Ui.Get<DataGridView>(form, "queriesGrid").Visible);
				Assert.True(Ui.Get<DataGrid>(form, "tablesGrid").Visible);
				Assert.True(Ui.Get<DataGrid>(form, "dataResultsGrid").Visible);
				// A new definition carries a single DataSource row, the same count an opened
				// sample shows below.
				Assert.Equal(1, Ui.Get<DataInterfaceDefinition>(form, "did").DataSource.Rows.Count);
			});
		}

		[Fact]
		public void NewAfterCloseSkipsNamesThatAreTaken()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
				// Writing a file under the name the form took makes name 1 taken, so New must go
				// on to DataInterfaceDefinition2.
				Ui.WriteSampleDid("DataInterfaceDefinition1", false);
				// Close, once its prompt is answered, leaves no definition open.
				Ui.Call(form, "CloseDidFile");
				Assert.Equal(TitleBarText, form.Text);
				// With nothing open, Save is disabled; New below enables it again, with an empty
				// Query table.
				Assert.False(Ui.Get<MenuItem>(form, "saveMenuItem").Enabled);

				Ui.Get<MenuItem>(form, "newMenuItem").PerformClick();

				Assert.Equal(TitleBarText + " - DataInterfaceDefinition2.did", form.Text);
				Assert.Equal(0, Ui.Get<DataInterfaceDefinition>(form, "did").Query.Rows.Count);
				Assert.True(Ui.Get<MenuItem>(form, "saveMenuItem").Enabled);
			});
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void OpenShowsTheDataSourceAndQueriesOfEitherVersion(bool versionOne)
		{
			Ui.Run(delegate
			{
				// The sample is written before the form is made, as version 1 or 2 by the theory's
				// argument; both must show the same content.
				string path = Ui.WriteSampleDid("Scores", versionOne);
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());

				Open(form, path);

				Assert.Equal(TitleBarText + " - Scores.did", form.Text);
				DataGridView queries = Ui.Get<DataGridView>(form, "queriesGrid");
				// WriteSampleDid adds uspGetScores before uspGetTeams, so the grid keeps that row
				// order.
				Assert.Equal("uspGetScores", queries.Rows[0].Cells[0].Value);
				Assert.Equal("uspGetTeams", queries.Rows[1].Cells[0].Value);
				DataGridView dataSource = Ui.Get<DataGridView>(form, "dataSourceGrid");
				// The grid is bound to the definition itself, with DataMember choosing its
				// DataSource table.
				Assert.Same(Ui.Get<DataInterfaceDefinition>(form, "did"), dataSource.DataSource);
				Assert.Equal("DataSource", dataSource.DataMember);
				Assert.Equal(1, Ui.Get<DataInterfaceDefinition>(form, "did").DataSource.Rows.Count);
			});
		}

		[Fact]
		public void OpenOfAFileThatDoesNotLoadLeavesNoDefinitionOpen()
		{
			Ui.Run(delegate
			{
				string path = Path.GetFullPath("broken.did");
				// An XML document cut off after its opening tags, so loading it fails.
				File.WriteAllText(path, "<DataInterfaceDefinition><DataSource>");
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());

				Open(form, path);

				// A failed load leaves the form as if nothing were open: no path, the bare title,
				// the queries group hidden and Close disabled.
				Assert.Null(Ui.Get<string>(form, "filePath"));
				Assert.Equal(TitleBarText, form.Text);
				Assert.False(Ui.Get<GroupBox>(form, "queriesGroupBox").Visible);
				Assert.False(Ui.Get<MenuItem>(form, "closeMenuItem").Enabled);
			});
		}

		[Fact]
		public void SelectingAQueryShowsItsParametersAndResultsExpanded()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm(null));
				Open(form, Ui.WriteSampleDid("Scores", false));
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				DataGridView queries = Ui.Get<DataGridView>(form, "queriesGrid");

				// Moving the current cell to row 1 selects uspGetTeams, the second query, which
				// must refill both lower grids.
				queries.CurrentCell = queries.Rows[1].Cells[0];

				// The lower grids are filtered by Query_Id, so the expected id is read from the
				// dataset rather than assumed.
				int secondQuery = ((DataInterfaceDefinition.QueryRow)did.Query.Rows[1]).Query_Id;
				DataView parameters = (DataView)Ui.Get<DataGrid>(form, "tablesGrid").DataSource;
				DataView results = (DataView)Ui.Get<DataGrid>(form, "dataResultsGrid").DataSource;
				Assert.Equal(1, parameters.Count);
				Assert.Equal(secondQuery, parameters[0]["Query_Id"]);
				// That query's single Parameters row has two child rows through
				// Parameters_Parameter, Team and Season from WriteSampleDid.
				Assert.Equal(2, parameters[0].Row.GetChildRows("Parameters_Parameter").Length);
				Assert.Equal(secondQuery, results[0]["Query_Id"]);
				Assert.True(Ui.Get<DataGrid>(form, "tablesGrid").IsExpanded(0));
				Assert.True(Ui.Get<DataGrid>(form, "dataResultsGrid").IsExpanded(0));

				// The context menu of the queries grid refreshes them from the current row.
				Assert.Same(Ui.Get<ContextMenu>(form, "queriesContextMenu"), queries.ContextMenu);
				// With the filter cleared, the view holds both queries' Parameters rows, two in
				// all; a count of 1 after the click shows that the menu item reapplied the filter.
				parameters.RowFilter = "";
				Ui.Get<MenuItem>(form, "showParamsMenuItem").PerformClick();
				Assert.Equal(1, ((DataView)Ui.Get<DataGrid>(form, "tablesGrid").DataSource).Count);
			});
		}

		[Fact]
		public void AFollowedLinkIsLeftForTheNextQueryAndForOpenAndClose()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm(null));
				Open(form, Ui.WriteSampleDid("Scores", false));
				DataGridView queries = Ui.Get<DataGridView>(form, "queriesGrid");
				DataGrid parameters = Ui.Get<DataGrid>(form, "tablesGrid");
				DataGrid results = Ui.Get<DataGrid>(form, "dataResultsGrid");
				queries.CurrentCell = queries.Rows[1].Cells[0];
				FollowLinks(parameters, results);

				// Changing the query while both grids sit on child rows must bring them back up.
				queries.CurrentCell = queries.Rows[0].Cells[0];
				// The grids are back on the query's own Parameters and Results rows.
				Assert.Equal("", parameters.DataMember);
				Assert.Equal("", results.DataMember);
				FollowLinks(parameters, results);

				// Opening another file while links are followed; DoEvents lets the selection
				// handlers run before the grids are read.
				Open(form, Ui.WriteSampleDid("Other", false));
				queries.CurrentCell = queries.Rows[1].Cells[0];
				Application.DoEvents();
				int secondQuery = ((DataInterfaceDefinition.QueryRow)Ui.Get<DataInterfaceDefinition>(form, "did").Query.Rows[1]).Query_Id;
				Assert.Equal(secondQuery, ((DataView)parameters.DataSource)[0]["Query_Id"]);
				Assert.Equal("", parameters.DataMember);
				Assert.Equal("", results.DataMember);

				// Closing while links are followed must still end with no file open.
				FollowLinks(parameters, results);
				Ui.Call(form, "CloseDidFile");
				Application.DoEvents();
				Assert.Null(Ui.Get<string>(form, "filePath"));
			});
		}

		/// <summary>
		/// Follows the link of each lower grid's first row, as a click on it does.
		/// </summary>
		private static void FollowLinks(DataGrid parameters, DataGrid results)
		{
			// Row 0 is made current before NavigateTo follows the named relation from it;
			// afterwards DataMember holds the relative path ".Parameters_Parameter".
			parameters.CurrentRowIndex = 0;
			parameters.NavigateTo(0, "Parameters_Parameter");
			results.CurrentRowIndex = 0;
			results.NavigateTo(0, "Results_Result");
			Application.DoEvents();
			Assert.Equal(".Parameters_Parameter", parameters.DataMember);
		}

		[Fact]
		public void AfterSortingEachQueryShowsItsOwnParametersAndResults()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm(null));
				Open(form, Ui.WriteSampleDid("Scores", false));
				DataGridView queries = Ui.Get<DataGridView>(form, "queriesGrid");
				// A descending sort puts uspGetTeams at grid row 0 and uspGetScores at row 1, so
				// grid row 1 maps to Query.Rows[0]; the lower grids must follow the row's bound
				// data, not its index.
				queries.Sort(queries.Columns[0], System.ComponentModel.ListSortDirection.Descending);

				queries.CurrentCell = queries.Rows[1].Cells[0];

				Assert.Equal("uspGetScores", queries.CurrentRow.Cells[0].Value);
				int firstQuery = ((DataInterfaceDefinition.QueryRow)Ui.Get<DataInterfaceDefinition>(form, "did").Query.Rows[0]).Query_Id;
				Assert.Equal(firstQuery, ((DataView)Ui.Get<DataGrid>(form, "tablesGrid").DataSource)[0]["Query_Id"]);
				Assert.Equal(firstQuery, ((DataView)Ui.Get<DataGrid>(form, "dataResultsGrid").DataSource)[0]["Query_Id"]);
			});
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void SaveKeepsTheFilesVersion(bool versionOne)
		{
			Ui.Run(delegate
			{
				string path = Ui.WriteSampleDid("Scores", versionOne);
				// The named constructor opens Scores.did from the did folder, as
				// ANamedDefinitionOpensFromTheDidFolder checks.
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm("Scores"));
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				((DataInterfaceDefinition.QueryRow)did.Query.Rows[0]).category = "Edited";

				// Save writes back to the same path; the file must keep the version it was read
				// in, and a fresh load must see the edited category.
				Ui.Get<MenuItem>(form, "saveMenuItem").PerformClick();

				Assert.Equal(versionOne, DataInterfaceDefinition.IsDidVersionOne(path));
				DataInterfaceDefinition saved = new DataInterfaceDefinition();
				saved.Load(path);
				Assert.Equal("Edited", ((DataInterfaceDefinition.QueryRow)saved.Query.Rows[0]).category);
			});
		}

		[Fact]
		public void SaveAsWritesTheChosenVersionAndAVersionOneNameTakesHyphens()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm("Scores"));
				Open(form, Ui.WriteSampleDid("Scores", false));
				// DidFolder is resolved against the working folder that Ui.Run made.
				string folder = Path.GetFullPath(DataInterfaceDefinition.DidFolder);

				// The Save As dialog's filter index 1 is version 1, index 2 version 2.
				Ui.Set(form, "filePath", Path.Combine(folder, "My Feed.did"));
				// SaveChanges(false) saves as version 1 and replaces the space, so "My Feed.did"
				// becomes "My-Feed.did" and filePath follows the new name.
				Assert.True((bool)Ui.Call(form, "SaveChanges", false));
				Assert.Equal(Path.Combine(folder, "My-Feed.did"), Ui.Get<string>(form, "filePath"));
				Assert.True(DataInterfaceDefinition.IsDidVersionOne(Path.Combine(folder, "My-Feed.did")));

				Ui.Set(form, "filePath", Path.Combine(folder, "Other Feed.did"));
				// SaveChanges(true) writes version 2 and keeps the name with its space.
				Assert.True((bool)Ui.Call(form, "SaveChanges", true));
				Assert.False(DataInterfaceDefinition.IsDidVersionOne(Path.Combine(folder, "Other Feed.did")));
			});
		}

		[Fact]
		public void ClosingTheWindowWithNoDefinitionOpenAsksNothing()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm(null));
				bool closed = false;
				// Close raising Closed shows that nothing stopped or held up the close.
				form.Closed += delegate { closed = true; };

				form.Close();

				Assert.True(closed);
			});
		}

		[Fact]
		public void ANamedDefinitionOpensFromTheDidFolder()
		{
			Ui.Run(delegate
			{
				Ui.WriteSampleDid("Scores", false);

				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm("Scores"));

				Assert.Equal(TitleBarText + " - Scores.did", form.Text);
				// These are the sample's two queries, so the file was loaded rather than a new
				// definition.
				Assert.Equal(2, Ui.Get<DataInterfaceDefinition>(form, "did").Query.Rows.Count);
			});
		}

		/// <summary>
		/// Clicks each query's row in the Queries grid, then checks that the grid and the definition
		/// hold just these queries.
		/// </summary>
		internal static void AssertJustTheseQueries(DidEditorMainForm form, params string[] names)
		{
			// Rows are clicked before the checks, with DoEvents after each, so every row's
			// selection handlers run; a grid with fewer rows than names throws on Rows[row].
			DataGridView queries = Ui.Get<DataGridView>(form, "queriesGrid");
			for (int row = 0; row < names.Length; row++)
			{
				queries.CurrentCell = queries.Rows[row].Cells[0];
				Application.DoEvents();
			}
			DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
			// Names are compared in order, both in the dataset and in the grid, so extra, missing
			// or reordered queries fail.
			Assert.Equal(names.Length, did.Query.Rows.Count);
			for (int row = 0; row < names.Length; row++)
			{
				Assert.Equal(names[row], ((DataInterfaceDefinition.QueryRow)did.Query.Rows[row]).name);
				Assert.Equal(names[row], queries.Rows[row].Cells[0].Value);
			}
		}

		/// <summary>
		/// What File > Open does with the file chosen in its dialog, once the open definition's
		/// save prompt is answered.
		/// </summary>
		internal static void Open(DidEditorMainForm form, string path)
		{
			// CloseDidFile comes first, so the definition already open is closed before filePath
			// is replaced; OpenDidFile then loads from that path, and DoEvents lets the grids'
			// queued handlers run.
			Ui.Call(form, "CloseDidFile");
			Ui.Set(form, "filePath", path);
			Ui.Call(form, "OpenDidFile", true);
			Application.DoEvents();
		}
	}
}
