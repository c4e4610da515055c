/*
 * Dialog that writes one constant text into a chosen values column of each query parameter row,
 * query result row, or both, that has a chosen name, limited to queries whose name contains the
 * prefix. Ticking a Query Parameter or Query Result box fills the name combo from the matching
 * rows of the definition dataset. Picking a name fills the values-column list, and typing the
 * constant rebuilds a plain-English translation. Apply then walks the Result and Parameter tables,
 * changes matching rows in place and reports how many changed. Nothing is cached: each step
 * re-reads the checkboxes, prefix and selections when it runs.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Privifen.Library.Data.Did;

namespace Privifen.Did.Editor
{
    public partial class SetFieldConstants : Form
    {
        #region variables

        /// <summary>
        /// Supplies the column-name strings shown in the values list; SetValuesColumn uses the
        /// selected string as the row indexer, so these strings must equal the dataset's column
        /// names.
        /// </summary>
        private Common datasetColumnNames;
        /// <summary>
        /// Dataset whose Parameter and Result rows are read to fill the name combo and are changed
        /// in place by Apply.
        /// </summary>
        private DataInterfaceDefinition did;

        #endregion variables

        #region SetFieldConstants

        /// <summary>
        /// Both references are stored as given; the name combo stays empty until InitFieldValues or
        /// a checkbox change fills it.
        /// </summary>
        public SetFieldConstants(Common theStrings, DataInterfaceDefinition theDID)
        {
            InitializeComponent();

            datasetColumnNames = theStrings;
            did = theDID;
        }

        #endregion SetFieldConstants

        #region Interface

        /// <summary>
        /// Fills the name combo for the current checkbox state; with neither box ticked it only
        /// empties the combo.
        /// </summary>
        public void InitFieldValues()
        {
            PopulateAvailableFieldsCombo();
        }

        #endregion Interface
        #region populate

        #region PopulateValueTypes

        /// <summary>
        /// Parameters get four values columns and results get three, without ValuesTable. When both
        /// boxes are ticked, the done flag skips the result branch, so the list holds the four
        /// parameter columns; ValuesTable can then be picked, and SetValuesColumn skips any row
        /// whose table lacks that column.
        /// </summary>
        private void PopulateValueTypes()
        {
            bool done = false;

            valuesType.Items.Clear();

            if (QueryParameterCheckbox.Checked)
            {
                done = true;
                // query, format, filter, table
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValueQuery);
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValuesFormat);
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValuesFilter);
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValuesTable);
            }

            if (QueryResultCheckbox.Checked && done == false)
            {
                // query, format, filter
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValueQuery);
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValuesFormat);
                valuesType.Items.Add(datasetColumnNames.QueriesParamsColNames.ValuesFilter);
            }
        }

        #endregion PopulateValueTypes

        #region PopulateAvailableFieldsCombo

        // pulls param/column names from parameters and results tables.
        private void PopulateAvailableFieldsCombo()
        {
            this.Cursor = Cursors.WaitCursor;

            string temp = null;
            string qname = null;

            // The prefix box has no change handler, so the combo is rebuilt only here; a prefix
            // typed later takes effect only when Apply runs.
            fieldName.Items.Clear();

            if (QueryParameterCheckbox.Checked) 
            {
                foreach (DataInterfaceDefinition.ParameterRow p in did.Parameter.Rows)
                {
                    DataInterfaceDefinition.ParametersRow c = p.ParametersRow;
                    DataInterfaceDefinition.QueryRow q = c.QueryRow;
                    qname = q.name;
                    // An empty prefix matches every query, because Contains with an empty string
                    // is true; the match is case-sensitive, so prefix usp does not match query
                    // USPGetData.
                    if (qname.Contains(queryPreFix.Text))
                    {

                        temp = p.name;
                        // FindStringExact ignores case, so a name already listed, in any casing or
                        // from the other table, is added only once; the combo's Sorted setting
                        // orders the shown list.
                        if (fieldName.FindStringExact(temp) == -1)
                        {
                            fieldName.Items.Add(temp);
                        }
                    }
                } // end of foreach
            } // end of parms

            if (QueryResultCheckbox.Checked) 
            {

                foreach (DataInterfaceDefinition.ResultRow r in did.Result.Rows)
                {
                    DataInterfaceDefinition.ResultsRow c = r.ResultsRow;
                    DataInterfaceDefinition.QueryRow q = c.QueryRow;
                    qname = q.name;
                    if (qname.Contains(queryPreFix.Text))
                    {

                        temp = r.name;
                        if (fieldName.FindStringExact(temp) == -1)
                        {
                            fieldName.Items.Add(temp);
                        }
                    }
                }
            }

            this.Cursor = Cursors.Default;
        } // end of Available Fields

        #endregion PopulateAvailableFieldsCombo

        #region BuildTranslation

        /// <summary>
        /// Runs only from fieldConstantText_TextChanged, so the sentence reflects the other
        /// controls as they were at the last keystroke, and it leaves the old text in place when no
        /// name or column is selected. Example: name CustId, only Query Parameter ticked, prefix
        /// usp and constant N0 give: For every parameter/column named CustId from QueryParameters
        /// with a query name that contains usp make column, then the selected column, then equal
        /// N0.
        /// </summary>
        private void BuildTranslation()
        {
            if (fieldName.SelectedItem == null || valuesType.SelectedItem == null)
            {
                return;
            }

            StringBuilder build = new StringBuilder();
            build.Capacity = 200;

            bool query_started = false;

            build.Append("For every parameter/column named ");
            build.Append(fieldName.SelectedItem.ToString());
            build.Append(" from ");

            if (QueryParameterCheckbox.Checked)
            {
                query_started = true;
                build.Append("QueryParameters");
            }

            if (QueryResultCheckbox.Checked)
            {
                if (query_started)
                {
                    build.Append(" and ");
                }
                build.Append("QueryResults");
                if (query_started)
                {
                    build.Append(", ");
                }
            }
            build.Append(" with a query name that contains ");
            build.Append(queryPreFix.Text);
            build.Append(" make column ");
            build.Append(valuesType.SelectedItem.ToString());
            build.Append(" equal ");
            build.Append(fieldConstantText.Text);

            TranslationTextRTF.Text = build.ToString();
        }

        #endregion BuildTranslation

        #endregion populate

        #region ApplyButton_Click

        /// <summary>
        /// Results are processed before parameters and the two counts are summed; each Replace
        /// method checks its own checkbox, so an unticked table adds zero. Example: 3 matching
        /// results and 2 matching parameters show 5 changes have been made. With no values column
        /// selected both counts are 0.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if ((this.fieldName != null) && (this.fieldName.SelectedItem != null))
            {
                int updates = 0;

                this.Cursor = Cursors.WaitCursor;
                string fldName = fieldName.SelectedItem.ToString();

                updates = ReplaceQueryResults(fldName);
                updates += ReplaceQueryParameters(fldName);

                this.Cursor = Cursors.Default;
                
                StringBuilder message = new StringBuilder();
                message.Append(updates.ToString());
                message.Append(" changes have been made.");

                MessageBox.Show(message.ToString(), "Results", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("Enter a field name.", "Error", MessageBoxButtons.OK);
            }
        }

        #endregion ApplyButton_Click

        #region Replace

        /// <summary>
        /// Sets the chosen values column to the constant text on every result with the field name,
        /// in a query whose name contains the prefix, when Query Result is ticked.
        /// </summary>
        /// <returns>How many results changed.</returns>
        private int ReplaceQueryResults(string fldName)
        {
            int updates = 0;
            foreach (DataInterfaceDefinition.ResultRow r in did.Result.Rows)
            {
                // The && chain tests the checkbox and the name first, so SetValuesColumn, which
                // edits the row, is reached only for rows that pass both.
                if (QueryResultCheckbox.Checked && r.name == fldName && SetValuesColumn(r, r.ResultsRow.QueryRow))
                {
                    updates++;
                }
            }
            return updates;
        }

        /// <summary>
        /// Sets the chosen values column to the constant text on every parameter with the field
        /// name, in a query whose name contains the prefix, when Query Parameter is ticked.
        /// </summary>
        /// <returns>How many parameters changed.</returns>
        private int ReplaceQueryParameters(string fldName)
        {
            int updates = 0;
            foreach (DataInterfaceDefinition.ParameterRow p in did.Parameter.Rows)
            {
                if (QueryParameterCheckbox.Checked && p.name == fldName && SetValuesColumn(p, p.ParametersRow.QueryRow))
                {
                    updates++;
                }
            }
            return updates;
        }

        /// <summary>
        /// Sets the chosen values column of the row, where its query's name contains the prefix and
        /// its table has that column (results have no ValuesTable).
        /// </summary>
        private bool SetValuesColumn(System.Data.DataRow row, DataInterfaceDefinition.QueryRow query)
        {
            // The prefix, the selection and the column's presence are read again for every row; a
            // false return leaves the row untouched and is not counted.
            if (!query.name.Contains(queryPreFix.Text) || valuesType.SelectedItem == null
                || !row.Table.Columns.Contains(valuesType.SelectedItem.ToString()))
            {
                return false;
            }
            // The text is assigned as a string, so an empty box writes an empty string rather than
            // DBNull.
            row[valuesType.SelectedItem.ToString()] = fieldConstantText.Text;
            return true;
        }

        #endregion Replace

        #region CloseButton_Click

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Under Mono a modal form disposed without Close leaves its owner disabled.
            this.Close();
            this.Dispose();
        }

        #endregion CloseButton_Click

        #region QueryParameterCheckbox_CheckedChanged

        /// <summary>
        /// Ticking or unticking rebuilds the name combo; clearing its items drops any selected
        /// name.
        /// </summary>
        private void QueryParameterCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            PopulateAvailableFieldsCombo();
        }

        #endregion QueryParameterCheckbox_CheckedChanged

        #region QueryResultCheckbox_Click

        /// <summary>
        /// Same rebuild as the parameter checkbox, so the combo always reflects both boxes at once.
        /// </summary>
        private void QueryResultCheckbox_Click(object sender, EventArgs e)
        {
            PopulateAvailableFieldsCombo();
        }

        #endregion QueryResultCheckbox_Click

        #region valuesType_SelectedIndexChanged

        private void valuesType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearFields();
        }

        #endregion valuesType_SelectedIndexChanged

        #region ClearFields

        /// <summary>
        /// When the constant box held text, clearing it raises TextChanged, which rebuilds the
        /// translation; the translation box is cleared after that so both end up empty.
        /// </summary>
        private void ClearFields()
        {
            fieldConstantText.Clear();
            TranslationTextRTF.Clear();
        }

        #endregion ClearFields

        #region fieldName_SelectedIndexChanged

        /// <summary>
        /// Picking a name rebuilds the values list, which drops any earlier column choice.
        /// </summary>
        private void fieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateValueTypes();
        }

        #endregion fieldName_SelectedIndexChanged

        #region fieldConstantText_TextChanged

        /// <summary>
        /// Each keystroke rebuilds the whole translation sentence from scratch.
        /// </summary>
        private void fieldConstantText_TextChanged(object sender, EventArgs e)
        {
            BuildTranslation();
        }

        #endregion fieldConstantText_TextChanged

        #region SetFieldConstants_Load

        private void SetFieldConstants_Load(object sender, EventArgs e)
        {
        }

        #endregion SetFieldConstants_Load

    } // end of SetFieldConstants
} // end of namespace
