namespace Privifen.Did.Editor
{
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// This class is simply a bundling of static functions that are called when controls need to be populated/filled.
    /// The goal of the class is primarily to separate all DID Editor specific coding from the general application.
    /// </summary>
    internal class PopulateAControl
    {
        /// <summary>
        /// This function is used to determine which rows are accepted in the filling of the query drop down box. Each row 
        /// returned from the database is passed to this function to see if it will be included in the list.
        /// </summary>
        /// <param name="rowName">This is the name of the stored procedure returned by the database.</param>
        /// <param name="filterName">This is the name that was passed into the data connection information dialog.</param>
        /// <returns>A value indicating whether the row is the diplay name of the associated query object.</returns>
        private static bool Filter(string rowName, string filterName)
        {
            // Depending on where the filter is being applied at, determine whether the row is the display name or the spcific name
            // Because the query drop down is named after the display name only those rows that contain a value in the display name
            // column will be added to the dorp down list.
            if (rowName == filterName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns the value pointing to the column name that should be referenced when adding query 
        /// names to a comboBox of queries.
        /// </summary>
        /// <param name="queryType">This is the queryType enumeration that can represent either 'DidQuery' or 'SQL'.</param>
        /// <returns></returns>
        private static string GetColumnReferenceName(QueryType queryType)
        {
            // The tables listing names its rows in Table_Name; the stored procedures listing in
            // SpecificName.
            Common common = new Common();
            if (queryType == QueryType.DatabaseTable)
                return common.Table_Name;
            else
                return common.SpecificName;
        }

        /// <summary>
        /// This function is used to fill a comboBox with the names of the queries supported by
        /// the DATA_SOURCE_QUERIES table.
        /// </summary>
        /// <param name="toFill">The combo box to fill with the values from the database.</param>
        /// <param name="dataSource">This is the dataset containing the tables that house the names of the queries being filled in to the combobox.</param>
        /// <param name="defaultSelection">The default selection to select in the function,
        ///                                if sent null there is no default selection.</param>
        /// <param name="clearComboFirst">Whether to clear the combo box prior to adding the query names.</param>
        ///<param name="queryType">This is the queryType enumeration that can represent either 'DidQuery' or 'SQL'.</param>
        public static void ComboBoxQueries(ComboBox toFill, DataSet dataSource,
            string defaultSelection, bool clearComboFirst, QueryType queryType)
        {
            // Only the first table of dataSource is read. It must exist and hold the column chosen
            // here, or the indexers throw.
            string columnReferenceName = GetColumnReferenceName(queryType);
            // Do we need to clear the combo box
            if (clearComboFirst)
            {
                toFill.Items.Clear();
                toFill.SelectedText = string.Empty;
            }

            foreach (DataRow row in dataSource.Tables[0].Rows)
            {
                // A null cell becomes an empty entry. Without clearing first, names are appended
                // after the existing items and may repeat.
                toFill.Items.Add(row[columnReferenceName].ToString());

                if (row[columnReferenceName].ToString() == defaultSelection)
                {
                    // Count - 1 is the new item's index only when the combo box appends, so this
                    // assumes an unsorted control.
                    toFill.SelectedIndex = toFill.Items.Count - 1;
                    // Clearing defaultSelection keeps the first matching row selected when later
                    // rows repeat the name. A null defaultSelection selects nothing.
                    defaultSelection = null;
                }
            }
        }

        /// <summary>
        /// Currently this function is only being used to fill in a listbox with the query names from the database.
        /// </summary>
        /// <param name="rowNames">This is the collection of columns names used to reference the query table</param>
        /// <param name="toFill">The control to populate</param>
        /// <param name="dataSource">The data source to populate from</param>
        /// <param name="defaultSelection">The selected index of the list</param>
        /// <param name="clearListFirst">Whether or not the list should be cleared prior to adding data to it</param>
        /// <param name="queryType">This is the queryType enumeration that can represent either 'DidQuery' or 'SQL'.</param>
        public static void ListControlQueries(Common.QueryColumnNames rowNames, ListBox toFill, DataSet dataSource,
            string defaultSelection, bool clearListFirst, QueryType queryType)
        {
            // Unlike ComboBoxQueries, the list holds the raw cell object rather than its string,
            // while matching against defaultSelection still uses the string form.
            string columnReferenceName = GetColumnReferenceName(queryType);
            // Clear the items in the query list.
            if (clearListFirst)
            {
                toFill.Items.Clear();
            }

            // Fill in the query table with all of the stored procedure names
            foreach (DataRow dataRow in dataSource.Tables[0].Rows)
            {
                // Cycle through the rows
                toFill.Items.Add(dataRow[columnReferenceName]);

                // Now select the default index
                if (dataRow[columnReferenceName].ToString() == defaultSelection)
                {
                    // Same rules as in ComboBoxQueries: the last index is the new item only for an
                    // unsorted list, and only the first match is selected.
                    toFill.SelectedIndex = toFill.Items.Count - 1;
                    defaultSelection = null;
                }
            }
        }
    }
}
