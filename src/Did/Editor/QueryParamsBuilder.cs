using System.Data;
using System.Windows.Forms;

using Privifen.Library.Data.Did;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// Summary description for QueryParamsBuilder.
	/// </summary>
	public class QueryParamsBuilder
	{
		DidEditorMainForm didEditor;

		// constructor
		public QueryParamsBuilder(DidEditorMainForm mainForm)
		{
			didEditor = mainForm;
		}

		/// <summary>
		/// Adds to the wizard's did the parameters of each stored procedure, from the parameter rows
		/// that the query selection page read for it, then moves the wizard on one page.
		/// </summary>
		public void PopulateParametersTable()
		{
			Common common = didEditor.CommonStrings;
			if (didEditor.ConnectionInfo.queryType == QueryType.StoredProcedure)
			{
				foreach (DataInterfaceDefinition.QueryRow query in didEditor.DatabaseDid.Query)
				{
					DataTable table = didEditor.DatabaseDataSet.Tables[query.name];
					if (table == null || !table.Columns.Contains(common.ParameterNameCapitals))
					{
						continue;
					}

					foreach (DataRow row in table.Rows)
					{
						string name = row[common.ParameterNameCapitals].ToString().TrimStart(common.StoredProcAtSign);
						DataInterfaceDefinition.ParameterRow parameter = didEditor.DatabaseDid.AddParameterRow(query, name);
						parameter.type = AddQuery.GetSystemType(row[common.DataType].ToString());
					}
				}
			}

			didEditor.WizardPageCount++;
		}
	}
}
