/*
 * Round-trips a DataInterfaceDefinition through its two file formats and reads a sparse file to
 * check defaults. The first test adds a parameter and a result to the Scores sample, saves the
 * definition with Save and with SaveAsDid1, loads both files back, and checks the values both
 * formats keep and those only the newer one keeps; IsDidVersionOne tells the two files apart. The
 * second test writes a file naming just a query and one result and checks that absent values read
 * as zero, false or null, with the result still under its query.
 */
using System.IO;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	public class DataInterfaceDefinitionTests
	{
		[Fact]
		public void VersionTwoKeepsEveryValueAndVersionOneWhatItHasColumnsFor()
		{
			Ui.Run(delegate
			{
				DataInterfaceDefinition did = new DataInterfaceDefinition();
				did.Load(Ui.WriteSampleDid("Scores", false));
				DataInterfaceDefinition.QueryRow query = (DataInterfaceDefinition.QueryRow)did.Query.Rows[1];
				// The base offset, the description and the sample data are set so that the version
				// one file can be seen to drop them.
				query.baseoffset = 8;
				DataInterfaceDefinition.ParameterRow parameter = did.AddParameterRow(query, "Week");
				parameter.description = "Week of the season";
				// ValuesTable and ValuesFormat are set by column name, and both formats keep them.
				parameter["ValuesTable"] = "Weeks";
				DataInterfaceDefinition.ResultRow result = did.AddResultRow(query, "AWAY_SCORE");
				result.sampleData = "21";
				result.offset = 12;
				result["ValuesFormat"] = "0";
				did.Save("two.did");
				did.SaveAsDid1("one.did");

				DataInterfaceDefinition two = new DataInterfaceDefinition();
				two.Load("two.did");
				DataInterfaceDefinition one = new DataInterfaceDefinition();
				one.Load("one.did");

				// The checks in this loop hold for both files; those after it differ between them.
				foreach (DataInterfaceDefinition loaded in new DataInterfaceDefinition[] { two, one })
				{
					Assert.Equal(2, loaded.Query.Rows.Count);
					// The sample's four parameters and four results, plus the one of each added
					// above.
					Assert.Equal(5, loaded.Parameter.Rows.Count);
					Assert.Equal(5, loaded.Result.Rows.Count);
					DataInterfaceDefinition.ParameterRow week = (DataInterfaceDefinition.ParameterRow)loaded.Parameter.Rows[4];
					DataInterfaceDefinition.ResultRow away = (DataInterfaceDefinition.ResultRow)loaded.Result.Rows[4];
					Assert.Equal("uspGetTeams", week.ParametersRow.QueryRow.name);
					Assert.Equal("uspGetTeams", away.ResultsRow.QueryRow.name);
					Assert.Equal("Weeks", week["ValuesTable"]);
					Assert.Equal(12u, away.offset);
					Assert.Equal("0", away["ValuesFormat"]);
					Assert.Equal(30u, ((DataInterfaceDefinition.QueryRow)loaded.Query.Rows[0]).interval);
					Assert.True(((DataInterfaceDefinition.ParameterRow)loaded.Parameter.Rows[1]).optional);
				}
				Assert.Equal(8u, ((DataInterfaceDefinition.QueryRow)two.Query.Rows[1]).baseoffset);
				Assert.Equal("Week of the season", ((DataInterfaceDefinition.ParameterRow)two.Parameter.Rows[4]).description);
				Assert.Equal("21", ((DataInterfaceDefinition.ResultRow)two.Result.Rows[4]).sampleData);
				// Version one reads the base offset back as 0 and the dropped strings as null.
				Assert.Equal(0u, ((DataInterfaceDefinition.QueryRow)one.Query.Rows[1]).baseoffset);
				Assert.Null(((DataInterfaceDefinition.ParameterRow)one.Parameter.Rows[4]).description);
				Assert.Null(((DataInterfaceDefinition.ResultRow)one.Result.Rows[4]).sampleData);
				Assert.True(DataInterfaceDefinition.IsDidVersionOne("one.did"));
				Assert.False(DataInterfaceDefinition.IsDidVersionOne("two.did"));
			});
		}

		[Fact]
		public void AValueMissingFromTheFileReadsAsItsDefault()
		{
			Ui.Run(delegate
			{
				// No interval, dynamic, category, length or show element is given.
				File.WriteAllText("sparse.did", "<DataInterfaceDefinition><DataSource><Query><name>Q</name>"
					+ "<Results><Result><name>R</name></Result></Results></Query></DataSource></DataInterfaceDefinition>");
				DataInterfaceDefinition did = new DataInterfaceDefinition();

				did.Load("sparse.did");

				DataInterfaceDefinition.QueryRow query = (DataInterfaceDefinition.QueryRow)did.Query.Rows[0];
				DataInterfaceDefinition.ResultRow result = (DataInterfaceDefinition.ResultRow)did.Result.Rows[0];
				Assert.Equal(0u, query.interval);
				Assert.False(query.dynamic);
				Assert.Null(query.category);
				Assert.Equal(0u, result.length);
				Assert.False(result.show);
				// The result is linked to the query it is nested in.
				Assert.Same(query, result.ResultsRow.QueryRow);
			});
		}
	}
}
