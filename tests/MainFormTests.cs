using System.IO;
using System.Windows.Forms;
using Privifen.Library.Data.Did;
using Xunit;

namespace Privifen.Did.Editor.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void StartOpensANewDefinitionUnderTheFirstFreeNameWithItsGridsShowing()
		{
			Ui.Run(delegate
			{
				DidEditorMainForm form = Ui.Shown(new DidEditorMainForm());

				Assert.Equal("Data Interface Definition Editor Beta 2.2 - DataInterfaceDefinition1.did", form.Text);
				Assert.True(Ui.Get<DataGridView>(form, "dataSourceGrid").Visible);
				Assert.True(Ui.Get<DataGridView>(form, "queriesGrid").Visible);
				Assert.True(Ui.Get<DataGrid>(form, "tablesGrid").Visible);
				Assert.True(Ui.Get<DataGrid>(form, "dataResultsGrid").Visible);
				Assert.Equal(1, Ui.Get<DataInterfaceDefinition>(form, "did").DataSource.Rows.Count);
			});
		}
	}
}
