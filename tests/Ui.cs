using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Privifen.Did.Editor;
using Privifen.Library.Data.Did;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privifen.Did.Editor.Tests
{
	/// <summary>
	/// Runs test code on one UI thread, in a fresh working folder whose did folder exists, and
	/// reaches the forms' private members the way their own handlers do.
	/// </summary>
	internal static class Ui
	{
		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(delegate ()
			{
				foreach (Action action in work.GetConsumingEnumerable())
					action();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>
		/// Runs the test body on the UI thread, in a new empty working folder.
		/// </summary>
		public static void Run(Action body)
		{
			ExceptionDispatchInfo error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				work.Add(delegate
				{
					try
					{
						string folder = Path.Combine(Path.GetTempPath(), "did-tests-" + Guid.NewGuid().ToString("N"));
						Directory.CreateDirectory(folder);
						Environment.CurrentDirectory = folder;
						Directory.CreateDirectory(DataInterfaceDefinition.DidFolder);
						body();
					}
					catch (Exception e)
					{
						error = ExceptionDispatchInfo.Capture(e);
					}
					finally
					{
						foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
						{
							if (form is DidEditorMainForm)
								Set(form, "filePath", null);
							form.Dispose();
						}
						done.Set();
					}
				});
				done.Wait();
			}
			if (error != null)
				error.Throw();
		}

		/// <summary>
		/// Lets the form's queued messages run, until the condition holds or ten seconds pass.
		/// </summary>
		public static void PumpUntil(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(condition());
		}

		public static object Call(object target, string method, params object[] args)
		{
			try
			{
				return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		public static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
		}

		/// <summary>
		/// Shows the form without making it modal.
		/// </summary>
		public static T Shown<T>(T form) where T : Form
		{
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Clicks the menu item, which shows a modal dialog, and acts on that dialog as a user does.
		/// Should the dialog stay open after that, it is closed here so the test cannot hang, and
		/// the result is false.
		/// </summary>
		public static bool Modal(Form owner, MenuItem menuItem, Action<Form> act)
		{
			bool acted = false, closedHere = false;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 200;
				timer.Tick += delegate
				{
					foreach (Form dialog in new System.Collections.ArrayList(Application.OpenForms))
					{
						if (dialog == owner || !dialog.Visible)
							continue;
						if (acted)
						{
							closedHere = true;
							dialog.Close();
						}
						else
						{
							acted = true;
							act(dialog);
						}
					}
				};
				timer.Start();
				menuItem.PerformClick();
			}
			Assert.True(acted);
			return !closedHere;
		}

		/// <summary>
		/// Writes a definition of two queries, uspGetScores and uspGetTeams, each with two parameters
		/// and two results, to the did folder under the given name, and gives its path.
		/// </summary>
		public static string WriteSampleDid(string name, bool versionOne)
		{
			DataInterfaceDefinition did = DataInterfaceDefinition.LoadNewDid();
			foreach (string query in new string[] { "uspGetScores", "uspGetTeams" })
			{
				DataInterfaceDefinition.QueryRow row = did.AddQueryRow(query);
				row.category = "Sports";
				row.interval = 30;
				row.show = true;
				did.AddParameterRow(row, "Team").type = "System.Int32";
				did.AddParameterRow(row, "Season").optional = true;
				DataInterfaceDefinition.ResultRow result = did.AddResultRow(row, "TEAM_ID");
				result.offset = 0;
				result.length = 4;
				did.AddResultRow(row, "HOME_SCORE").description = "Home score";
			}
			string path = DataInterfaceDefinition.GetDidPath(name);
			if (versionOne)
				did.SaveAsDid1(path);
			else
				did.Save(path);
			return path;
		}
	}
}
