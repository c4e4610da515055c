using System;
using System.ComponentModel;
using System.Windows.Forms;

using Privifen.Library.Data.Did;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// This is the main GUI for the Data Entry Screen for the Query generation / 
	/// automation pieces.
	/// </summary>
	public partial class DataEntryQueryData : Form
	{
		private DidEditorMainForm didEditor;
		/// <summary>
		/// This DID object will be newly created instead of in the schema.
		/// </summary>
		private DataInterfaceDefinition did;

		private ConnectionInfo connectData;
		/// <summary>
		/// This is true when editing parameters and false when editing results. It decides which
		/// field panel, list contents and save path are used.
		/// </summary>
		private bool queryParamsWindow;
		/// <summary>
		/// Set by valuesQueryCombo_TextChanged and cleared after every populate or save. The saves
		/// themselves go by the field panels' own isDirty flags.
		/// </summary>
		private bool dirtyData;

		/// <summary>
		/// This decides whether the user is asked to save pending edits: true when the save would
		/// write the shown panel's edits to its selected row.
		/// </summary>
		private bool FieldsDirty
		{
			get
			{
				return dirtyData || (queryParamsWindow ? selectedParamsRow != null && queryParamsFields.isDirty
					: selectedResultsRow != null && queryResultsFields.isDirty);
			}
		}

		Common commonStrings;
		private string defaultQuerySelection;

		private DataInterfaceDefinition.ParameterRow selectedParamsRow;
		private DataInterfaceDefinition.ResultRow selectedResultsRow;
		public DataEntryQueryData(Common theStrings, DidEditorMainForm didEdit, DataInterfaceDefinition didSets, string defaultSelection,
									bool queryParamsDialog, ConnectionInfo connectionInfo)
		{
			this.InitializeComponent();

			didEditor = didEdit;
			did = didSets;
			commonStrings = theStrings;
			defaultQuerySelection = defaultSelection;
			selectedParamsRow = null;
			dirtyData = false;
			queryParamsWindow = queryParamsDialog;
			connectData = connectionInfo;
			queryParamsFields.Controls["valuesQueryButton"].Click += new EventHandler(valuesQueryButton_Click);
			queryResultsFields.Controls["valuesQueryButton"].Click += new EventHandler(valuesQueryButton_Click);
		}

		public void Init()
		{
			PopulateQueriesComboBox();
			// Value-query lists are filled only when a connection is already known. Otherwise they
			// stay empty until valuesQueryButton is used.
			if (connectData.connectionType != null)
			{
				ConfigureQueries.PopulateValuesQueryComboBox(connectData, queryParamsFields.GetValuesQueryCombo());
				ConfigureQueries.PopulateValuesQueryComboBox(connectData, queryResultsFields.GetValuesQueryCombo());
			}
		}

		/// <summary>
		/// Shows the meta-data section for parameters or results, as requested.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataEntryQueryData_Load(object sender, EventArgs e)
		{
			EnableQueryFields();
		}

		/// <summary>
		/// This populates the Query name combo-box when the screen loads.
		/// </summary>
		private void PopulateQueriesComboBox()
		{
			queryNameComboBox.Items.Clear();
			foreach (DataInterfaceDefinition.QueryRow row in did.Query)
			{
				queryNameComboBox.Items.Add(row.name);
				// A null defaultQuerySelection selects nothing and leaves the list box empty until
				// the user picks a query.
				if (defaultQuerySelection != null && row.name == defaultQuerySelection)
				{
					// Selecting here raises SelectedValueChanged, so the list box fills at once.
					// Clearing defaultQuerySelection makes only the first query with a matching
					// name get selected.
					queryNameComboBox.SelectedIndex = queryNameComboBox.Items.Count - 1;
					defaultQuerySelection = null;
				}
			}
		}

		/// <summary>
		/// This populates the first listbox with either the parameter or Result names
		/// from the selected Query.
		/// </summary>
		private void PopulateListBox()
		{
			queryListBox.Items.Clear();

			if (queryNameComboBox.SelectedItem != null)
			{
				string selectedText = queryNameComboBox.SelectedItem.ToString();
				if (null != selectedText && 0 != selectedText.Length)
				{
					if (queryParamsWindow)
						PopulateListBoxWithParams(selectedText);
					else
						PopulateListBoxWithResults(selectedText);
				}
			}
		}

		/// <summary>
		/// Populate with parameter Names
		/// </summary>
		/// <param name="selectedText">The selected parent Query.</param>
		private void PopulateListBoxWithParams(string selectedText)
		{
			foreach (DataInterfaceDefinition.ParameterRow row in did.Parameter)
			{
				// Parameters reach their query through a Parameters row. A parameter with no
				// parent row, or whose parent has no query, is never listed.
				DataInterfaceDefinition.ParametersRow parentRow = row.ParametersRow;
				if (parentRow != null)
				{
					DataInterfaceDefinition.QueryRow grandparentRow = parentRow.QueryRow;
					if (grandparentRow != null)
					{
						// Query names are compared with ordinal string equality, so they are
						// case-sensitive.
						if (grandparentRow.name == selectedText)
							queryListBox.Items.Add(row.name);
					}
				}
			}
		}

		/// <summary>
		/// Populate with result Names
		/// </summary>
		/// <param name="selectedText">The selected parent Query.</param>
		private void PopulateListBoxWithResults(string selectedText)
		{
			foreach (DataInterfaceDefinition.ResultRow row in did.Result)
			{
				// Results reach their query through a Results row. Orphaned results are skipped in
				// the same way.
				DataInterfaceDefinition.ResultsRow parentRow = row.ResultsRow;
				if (parentRow != null)
				{
					DataInterfaceDefinition.QueryRow grandparentRow = parentRow.QueryRow;
					if (grandparentRow != null)
					{
						if (grandparentRow.name == selectedText)
							queryListBox.Items.Add(row.name);
					}
				}
			}
		}

		/// <summary>
		/// When a new Query is selected from the combo-box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void queryNameComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			PopulateListBox();
		}

		/// <summary>
		/// Asks the user if he wants to save the new meta-data fields to the table.  Info is saved to the param table,
		/// but meta-data window is not updated --> the user is asked anyway for redundant save.
		/// </summary>
		/// <param name="dirtyInfo"></param>
		/// <returns></returns>
		public static bool SaveAskUser(bool dirtyInfo)
		{
			if (dirtyInfo)
			{
				DialogResult userResult = MessageBox.Show("Do you want to save the new meta-data?", "Save?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Only an explicit Yes saves; No, or no pending edits, returns false.
				if (userResult == DialogResult.Yes)
					return true;
			}
			return false;
		}

		/// <summary>
		/// This is for changing the parameter name in the 2nd list box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void queryListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This runs before the new selection is read. Pending edits are therefore written to
			// the previously selected row, which is still held in selectedParamsRow or
			// selectedResultsRow.
			if (SaveAskUser(FieldsDirty))
				SaveRoutine();

			if (queryListBox.SelectedItem == null)
				return;

			// populate fields - may be either params or results
			if (queryParamsWindow)
				PopulateParameterFields();
			else
				PopulateResultsFields();
		}

		/// <summary>
		/// Populate Paramter data
		/// </summary>
		private void PopulateParameterFields()
		{
			if (queryParamsWindow == false)
				return;

			selectedParamsRow = null;
			foreach (DataInterfaceDefinition.ParameterRow row in did.Parameter)
				if (row.name == queryListBox.SelectedItem.ToString()
					&& row.ParametersRow.QueryRow.name == queryNameComboBox.SelectedItem.ToString())
				{
					selectedParamsRow = row;
					break;
				}
			if (selectedParamsRow == null)
				return;
			if (selectedParamsRow != null)
			{
				queryParamsFields.SetName(selectedParamsRow.name);
				queryParamsFields.SetDescription(selectedParamsRow.description);
				// The values-query box is always cleared here. Its TextChanged handler may then
				// set the panel's isDirty, which is why the resets come after all the setters.
				queryParamsFields.SetValuesQuery("");
				queryParamsFields.SetType(selectedParamsRow.type);
				queryParamsFields.SetOptional(selectedParamsRow.optional);
				// Populating the fields may fire change events, so the clean state is set last.
				dirtyData = false;
				queryParamsFields.isDirty = false;
			}
		}

		/// <summary>
		/// Populate Results data
		/// </summary>
		private void PopulateResultsFields()
		{
			selectedResultsRow = null;
			foreach (DataInterfaceDefinition.ResultRow row in did.Result)
				if (row.name == queryListBox.SelectedItem.ToString()
					&& row.ResultsRow.QueryRow.name == queryNameComboBox.SelectedItem.ToString())
				{
					selectedResultsRow = row;
					break;
				}
			if (selectedResultsRow == null)
				return;
			if (selectedResultsRow != null)
			{
				queryResultsFields.SetName(selectedResultsRow.name);
				queryResultsFields.SetDescription(selectedResultsRow.description);
				queryResultsFields.SetSampleData(selectedResultsRow.sampleData);

				queryResultsFields.SetType(selectedResultsRow.type);
				queryResultsFields.SetOffset(selectedResultsRow.offset.ToString());
				queryResultsFields.SetLength(selectedResultsRow.length.ToString());
				queryResultsFields.SetShow(selectedResultsRow.show);

				queryResultsFields.SetRTDColorField(selectedResultsRow.rtdColorField);
				queryResultsFields.SetRTDFontField(selectedResultsRow.rtdFontField);
				queryResultsFields.SetRTDEffectField(selectedResultsRow.rtdEffectField);
				queryResultsFields.SetRTDJustification(selectedResultsRow.rtdJustification);

				dirtyData = false;
				queryResultsFields.isDirty = false;
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			SaveRoutine();
		}

		private void SaveRoutine()
		{
			if (queryParamsWindow)
				SaveParameters();
			else
				SaveResults();
		}

		/// <summary>
		/// Save Parameters
		/// </summary>
		private void SaveParameters()
		{
			if (selectedParamsRow != null && queryParamsFields.isDirty)
			{
				selectedParamsRow.name = queryParamsFields.GetName();
				selectedParamsRow.description = queryParamsFields.GetDescription();
				selectedParamsRow.type = queryParamsFields.GetParamType();
				selectedParamsRow.optional = queryParamsFields.GetOptional();

				dirtyData = false;
				queryParamsFields.isDirty = false;
			}
		}

		/// <summary>
		/// Save Results
		/// </summary>
		private void SaveResults()
		{
			// Like parameters, results use the control's own isDirty flag rather than dirtyData.
			if (selectedResultsRow != null && queryResultsFields.isDirty)
			{
				// Both numbers are read before any field is written, so text that is not a number
				// leaves the row unchanged.
				uint offset = queryResultsFields.GetOffset();
				uint length = queryResultsFields.GetLength();
				selectedResultsRow.name = queryResultsFields.GetName();
				selectedResultsRow.description = queryResultsFields.GetDescription();
				selectedResultsRow.sampleData = queryResultsFields.GetSampleData();

				selectedResultsRow.type = queryResultsFields.GetResultType();
				selectedResultsRow.offset = offset;
				selectedResultsRow.length = length;
				selectedResultsRow.show = queryResultsFields.GetShow();

				selectedResultsRow.rtdColorField = queryResultsFields.GetRTDColorField();
				selectedResultsRow.rtdFontField = queryResultsFields.GetRTDFontField();
				selectedResultsRow.rtdEffectField = queryResultsFields.GetRTDEffectField();
				selectedResultsRow.rtdJustification = queryResultsFields.GetRTDJustification();

				dirtyData = false;
				queryResultsFields.isDirty = false;
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			if (SaveAskUser(FieldsDirty))
				SaveRoutine();
			// Pending edits are offered for saving before the form closes. Declining discards them.
			// Under Mono a modal form disposed without Close leaves its owner disabled.
			Close();
			Dispose();
		}

		/// <summary>
		/// This enables the correct meta-data section of the form depending on 
		/// whether Query Params or Results was selected.
		/// </summary>
		private void EnableQueryFields()
		{
			if (queryParamsWindow)
			{
				configParamsRadio.Checked = true;
				queryParamsFields.Visible = true;
				queryResultsFields.Visible = false;
			}
			else
			{
				configResultsRadio.Checked = true;
				queryResultsFields.Visible = true;
				queryParamsFields.Visible = false;
			}
		}

		private void configParamsRadio_CheckedChanged(object sender, EventArgs e)
		{
			// first save fields do to screen refresh
			if (SaveAskUser(FieldsDirty))
				SaveRoutine();

			if (configParamsRadio.Checked)
				queryParamsWindow = true;
			else
				queryParamsWindow = false;

			EnableQueryFields();
			PopulateListBox();
		}

		private void valuesQueryButton_Click(object sender, EventArgs e)
		{
			// connectData is passed by ref, so the dialog may replace it. The shared copy on the
			// main form is updated even if no connection type was chosen.
			ConfigureQueries.OpenDatabaseConnection(ref connectData);
			// An empty connection type is treated as no connection, and the combos are left as
			// they were.
			if (connectData.connectionType != null && connectData.connectionType.Length > 0)
			{
				ConfigureQueries.PopulateValuesQueryComboBox(connectData, queryParamsFields.GetValuesQueryCombo());
				ConfigureQueries.PopulateValuesQueryComboBox(connectData, queryResultsFields.GetValuesQueryCombo());
			}
			didEditor.ConnectionInfo = connectData;
		}

		/// <summary>
		/// When the user changes something in the meta-data fields.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void valuesQueryCombo_TextChanged(object sender, EventArgs e)
		{
			dirtyData = true;
		}
	}
}
