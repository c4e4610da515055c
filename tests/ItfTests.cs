using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	public class ItfTests
	{
		// Its line AWAY_SCORE 7 3 is malformed, and skipped.
		private const string Itf = "; scores feed\n[Scores]\nTEAM_ID=0,4\nHOME_SCORE = 4, 3\nAWAY_SCORE 7 3\n\n[Teams]\nTEAM_NAME=0,30\n";

		/// <summary>
		/// An import names the definition after the .itf and puts it in the DID folder, but writes
		/// nothing until it is saved.
		/// </summary>
		[Fact]
		public void ImportOpensTheDefinitionNamedAfterTheItfWithoutWritingIt()
		{
			Ui.Run(delegate
			{
				string itf = Path.GetFullPath("Feed.itf");
				File.WriteAllText(itf, Itf);
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());

				// What File > Import from ITF does with the file chosen in its dialog, once the
				// open definition's save prompt is answered.
				Ui.Call(form, "CloseDidFile");
				Ui.Set(form, "filePath", Path.Combine(DataInterfaceDefinition.DidFolder, "Feed.did"));
				Ui.Set(form, "did", DataInterfaceDefinition.CreateFromItf(itf));
				// With false, the form shows the definition already set in did rather than reading
				// filePath, which has no file yet.
				Ui.Call(form, "OpenDidFile", false);

				Assert.Equal("Data Interface Definition Editor Beta 2.2 - Feed.did", form.Text);
				DataInterfaceDefinition did = Ui.Get<DataInterfaceDefinition>(form, "did");
				DataInterfaceDefinition.DataSourceRow source = (DataInterfaceDefinition.DataSourceRow)did.DataSource.Rows[0];
				Assert.Equal("ITF", source.provider);
				Assert.Equal("Feed.itf", source.description);
				Assert.Equal("Scores", ((DataInterfaceDefinition.QueryRow)did.Query.Rows[0]).name);
				Assert.Equal("Teams", ((DataInterfaceDefinition.QueryRow)did.Query.Rows[1]).name);
				// HOME_SCORE = 4, 3 gives offset 4 and length 3 despite its spaces. With
				// AWAY_SCORE skipped, result row 2 is TEAM_NAME under Teams.
				DataInterfaceDefinition.ResultRow homeScore = (DataInterfaceDefinition.ResultRow)did.Result.Rows[1];
				Assert.Equal("HOME_SCORE", homeScore.name);
				Assert.Equal(4u, homeScore.offset);
				Assert.Equal(3u, homeScore.length);
				Assert.True(homeScore.show);
				Assert.Same(did.Query.Rows[1], ((DataInterfaceDefinition.ResultRow)did.Result.Rows[2]).ResultsRow.QueryRow);
				Assert.Empty(Directory.GetFiles(DataInterfaceDefinition.DidFolder));
			});
		}

		/// <summary>
		/// A field before any section, an empty name, a non-number offset and a missing length each
		/// skip their line. Only AWAY_SCORE=8,3 becomes a result.
		/// </summary>
		[Fact]
		public void ALineThatIsNeitherASectionNorAFieldInOneIsSkipped()
		{
			Ui.Run(delegate
			{
				string itf = Path.GetFullPath("Bad.itf");
				File.WriteAllText(itf, "TEAM_ID=0,4\n[Scores]\n=0,4\nTEAM_ID=zero,4\nHOME_SCORE=4\nAWAY_SCORE=8,3\n");

				DataInterfaceDefinition did = DataInterfaceDefinition.CreateFromItf(itf);

				Assert.Equal(1, did.Query.Rows.Count);
				DataInterfaceDefinition.ResultRow away = (DataInterfaceDefinition.ResultRow)Assert.Single(did.Result.Rows);
				Assert.Equal("AWAY_SCORE", away.name);
				Assert.Equal(8u, away.offset);
			});
		}

		/// <summary>
		/// Each .itf gives 2 queries and 3 results: TEAM_ID, HOME_SCORE and TEAM_NAME.
		/// </summary>
		[Fact]
		public void ConvertWritesADidBesideEachItfAndShowsEachName()
		{
			Ui.Run(delegate
			{
				Exception error;
				List<string> shown = Convert(new string[] { "Feed", "Other" }, false, out error);

				Assert.Contains("Feed", shown);
				Assert.Contains("Other", shown);
				DataInterfaceDefinition did = new DataInterfaceDefinition();
				did.Load(Path.GetFullPath("itfs/Other.did"));
				Assert.Equal(2, did.Query.Rows.Count);
				Assert.Equal(3, did.Result.Rows.Count);
				Assert.True(File.Exists("itfs/Feed.did"));
				Assert.Null(error);
			});
		}

		[Fact]
		public void ASaveThatFailsEndsTheConversionWithItsErrorKeptForTheForm()
		{
			Ui.Run(delegate
			{
				// A folder stands where Feed.did would be written.
				Directory.CreateDirectory("itfs/Feed.did");
				Exception error;
				Convert(new string[] { "Feed" }, false, out error);

				Assert.NotNull(error);
			});
		}

		/// <summary>
		/// Cancel is clicked before the run starts, yet the first file is still converted, so one
		/// .did is written.
		/// </summary>
		[Fact]
		public void CancelStopsAfterTheFileBeingConverted()
		{
			Ui.Run(delegate
			{
				Exception error;
				Convert(new string[] { "Feed", "Other", "Third" }, true, out error);

				Assert.Single(Directory.GetFiles("itfs", "*.did"));
			});
		}

		/// <summary>
		/// What File > Convert ITF Directory does with the folder chosen in its dialog, with the
		/// progress form shown but not modal. Gives the texts the form showed, and the error that
		/// the conversion kept for the form.
		/// </summary>
		private static List<string> Convert(string[] names, bool cancel, out Exception error)
		{
			Directory.CreateDirectory("itfs");
			foreach (string name in names)
				File.WriteAllText(Path.Combine("itfs", name + ".itf"), Itf);
			DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());
			DataInterfaceDefinition open = Ui.Get<DataInterfaceDefinition>(form, "did");
			ProgressForm progress = Ui.Shown(new ProgressForm());
			List<string> shown = new List<string>();
			foreach (Control control in progress.Controls)
			{
				// Each change of a label's text is recorded, so every name the form showed is
				// kept.
				if (control is Label)
					control.TextChanged += delegate { shown.Add(control.Text); };
			}
			if (cancel)
			{
				foreach (Control control in progress.Controls)
				{
					if (control is Button)
						((Button)control).PerformClick();
				}
			}

			// The procedure takes the folder, the progress form and a slot at index 2 where it
			// leaves its error.
			object[] info = new object[] { Path.GetFullPath("itfs"), progress, null };
			// The conversion runs off the UI thread while this thread pumps messages for the
			// progress form.
			ThreadPool.QueueUserWorkItem(delegate { Ui.Call(form, "ConvertItfDirectoryProc", new object[] { info }); });

			// The progress form hides when the conversion ends, whether it finishes, is cancelled
			// or fails.
			Ui.PumpUntil(delegate { return !progress.Visible; });
			// The open definition is not the one converted last.
			Assert.Same(open, Ui.Get<DataInterfaceDefinition>(form, "did"));
			error = (Exception)info[2];
			return shown;
		}
	}
}
