/*
 * Shows one page of an import wizard that lists the table or stored procedure names held in the
 * main form's temporary DataSet and lets the user check some. On Next it loads each checked name
 * into the database DataSet. Names are listed on load and each time Filter is pressed. Next needs
 * at least one checked item: it records the names in QueryNames and fills one DataTable per name
 * over a SQL Server, OLE DB or ODBC connection taken from the main form's connection info. Back,
 * Next and Cancel then move the main form's WizardPageCount by -1, by +1 or to -1, and close and
 * dispose the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;


namespace Privifen.Did.Editor
{
	public partial class QueryBuilder : System.Windows.Forms.Form
	{
		#region Private Properties

		private DidEditorMainForm didEditor;
		/// <summary>
		/// A new definition that receives the filled query tables and replaces the main form's one
		/// on Next.
		/// </summary>
		private Privifen.Library.Data.Did.DataInterfaceDefinition databaseDid;
		private DataSet databaseDataSet;
		private DataSet tempDataSet;
		private ArrayList queryNames;
		/// <summary>
		/// Compared case-insensitively as a prefix; only stored procedures whose names start with
		/// it are listed.
		/// </summary>
		private string userStoredProcNameCriteria = "usp";
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeader;
		private System.Windows.Forms.TextBox filterTextBox;
		private System.Windows.Forms.Button filterButton;
		private System.ComponentModel.Container components;

		#endregion

		#region Public Properties

		/// <summary>
		/// Null until Next has been pressed with at least one item checked.
		/// </summary>
		public ArrayList QueryNames
		{
			get { return this.queryNames; }
		}

		#endregion

		#region Constructor

		public QueryBuilder(DidEditorMainForm mainForm)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			this.didEditor = mainForm;
			this.databaseDid = new Privifen.Library.Data.Did.DataInterfaceDefinition();
			// The first table of tempDataSet must already hold the name list when the form loads,
			// because PopulateListView reads it.
			this.databaseDataSet = didEditor.DatabaseDataSet;
			this.tempDataSet = didEditor.TempDataSet;
		}

		#endregion

		#region Destroy

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.backButton = new System.Windows.Forms.Button();
			this.selectButton = new System.Windows.Forms.Button();
			this.clearButton = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeader = new System.Windows.Forms.ColumnHeader();
			this.filterTextBox = new System.Windows.Forms.TextBox();
			this.filterButton = new System.Windows.Forms.Button();
			Label instructionDescLabel = new System.Windows.Forms.Label();
			Label continueDescLabel = new System.Windows.Forms.Label();
			Label titleLabel = new System.Windows.Forms.Label();
			Label filterLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// instructionDescLabel
			// 
			instructionDescLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			instructionDescLabel.Location = new System.Drawing.Point(16, 64);
			instructionDescLabel.Name = "instructionDescLabel";
			instructionDescLabel.Size = new System.Drawing.Size(304, 40);
			instructionDescLabel.TabIndex = 1;
			instructionDescLabel.Text = "Please place a check mark next to the tables/queries that you wish to include as" +
				" queries in the Data Interface Definition.";
			// 
			// continueDescLabel
			// 
			continueDescLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			continueDescLabel.Location = new System.Drawing.Point(16, 104);
			continueDescLabel.Name = "continueDescLabel";
			continueDescLabel.Size = new System.Drawing.Size(304, 23);
			continueDescLabel.TabIndex = 2;
			continueDescLabel.Text = "At least one table/query must be selected to continue.";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(408, 432);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 11;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nextButton.Location = new System.Drawing.Point(320, 432);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 10;
			this.nextButton.Text = "&Next >";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// backButton
			// 
			this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backButton.Location = new System.Drawing.Point(240, 432);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 9;
			this.backButton.TabStop = false;
			this.backButton.Text = "< &Back";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// titleLabel
			// 
			titleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			titleLabel.Location = new System.Drawing.Point(16, 16);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new System.Drawing.Size(184, 32);
			titleLabel.TabIndex = 0;
			titleLabel.Text = "Query Selection";
			// 
			// selectButton
			// 
			this.selectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.selectButton.Location = new System.Drawing.Point(408, 355);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(75, 23);
			this.selectButton.TabIndex = 7;
			this.selectButton.Text = "&Select All";
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.clearButton.Location = new System.Drawing.Point(408, 384);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(75, 23);
			this.clearButton.TabIndex = 8;
			this.clearButton.Text = "&Clear All";
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// listView
			// 
			this.listView.CheckBoxes = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader });
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.Location = new System.Drawing.Point(16, 160);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(379, 248);
			this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView.TabIndex = 6;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader
			// 
			this.columnHeader.Text = "Tables";
			this.columnHeader.Width = 324;
			// 
			// filterTextBox
			// 
			this.filterTextBox.Location = new System.Drawing.Point(84, 134);
			this.filterTextBox.Name = "filterTextBox";
			this.filterTextBox.Size = new System.Drawing.Size(231, 20);
			this.filterTextBox.TabIndex = 4;
			// 
			// filterLabel
			// 
			filterLabel.AutoSize = true;
			filterLabel.Location = new System.Drawing.Point(15, 136);
			filterLabel.Name = "filterLabel";
			filterLabel.Size = new System.Drawing.Size(63, 13);
			filterLabel.TabIndex = 3;
			filterLabel.Text = "Query Filter:";
			// 
			// filterButton
			// 
			this.filterButton.Location = new System.Drawing.Point(321, 134);
			this.filterButton.Name = "filterButton";
			this.filterButton.Size = new System.Drawing.Size(75, 23);
			this.filterButton.TabIndex = 5;
			this.filterButton.Text = "Filter";
			this.filterButton.UseVisualStyleBackColor = true;
			this.filterButton.Click += new System.EventHandler(this.filterButton_Click);
			// 
			// QueryBuilder
			// 
			this.AcceptButton = this.nextButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(494, 468);
			this.ControlBox = false;
			this.Controls.Add(this.filterButton);
			this.Controls.Add(filterLabel);
			this.Controls.Add(this.filterTextBox);
			this.Controls.Add(continueDescLabel);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.selectButton);
			this.Controls.Add(titleLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(instructionDescLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "QueryBuilder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import From Database Wizard";
			this.Load += new System.EventHandler(this.AvailTables_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Events

		private void AvailTables_Load(object sender, EventArgs e)
		{
			this.PopulateListView();
		}

		private void filterButton_Click(object sender, EventArgs e)
		{
			this.PopulateListView();
		}

		private void backButton_Click(object sender, System.EventArgs e)
		{
			// Lets the main form step back one page after this one closes.
			this.didEditor.WizardPageCount--;
			this.Close();
			this.Dispose();
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			if (listView.CheckedItems.Count != 0)
			{
				this.Cursor = Cursors.WaitCursor;
				// Removes the tables from any earlier attempt, so each Next loads only the current
				// selection.
				this.databaseDataSet.Tables.Clear();
				CreateCheckedItemsList();
				AddQueryTables();
				// Reached only when every fill worked: the Add*QueryTables methods pass a failure on.
				this.databaseDid.FillQueriesDataTableFromDataset(databaseDataSet);
				this.didEditor.DatabaseDid = databaseDid;
				this.didEditor.DatabaseDataSet = databaseDataSet;
				this.didEditor.WizardPageCount++;
				this.Cursor = Cursors.Default;
				this.Close();
				this.Dispose();
			}
			else
			{
				MessageBox.Show("At least one table must be selected.", "Error");
			}
		}

		private void CreateCheckedItemsList()
		{
			queryNames = new ArrayList(listView.CheckedItems.Count);
			foreach(ListViewItem table in listView.CheckedItems)
				queryNames.Add(table.Text);
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Set to -1 rather than stepped down by one, which sets a cancel apart from Back.
			didEditor.WizardPageCount = -1;
			this.Close();
			this.Dispose();
		}

		private void selectButton_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem listItems in listView.Items)
				listItems.Checked = true;
		}

		private void clearButton_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem listItems in listView.CheckedItems)
				listItems.Checked = false;
		}

		private void PopulateListView()
		{
			string tableName = null;
			ListViewItem li = null;

			listView.Items.Clear();
			bool queryIsStoredProc = (this.didEditor.ConnectionInfo.queryType == QueryType.StoredProcedure);
			// The column that holds each name depends on the query type: Table_Name for tables,
			// SpecificName for stored procedures.
			string nameColumn = (this.didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable) ? didEditor.CommonStrings.Table_Name : didEditor.CommonStrings.SpecificName;
			// find the table names
			foreach(DataRow row in this.tempDataSet.Tables[0].Rows)
			{
				tableName = row[nameColumn].ToString();
				// Contains is ordinal and case-sensitive, and an empty filter matches every name.
				// For example, with filter "Ord" in stored procedure mode, uspOrders is listed but
				// uspords and spOrders are not.
				if (tableName.Contains(filterTextBox.Text))
				{
					if (queryIsStoredProc) // user is searching for stored procedures
					{
						if (tableName.StartsWith(this.userStoredProcNameCriteria, true, null))
						{
							li = listView.Items.Add(tableName);
							// Every listed name starts checked, so Next works at once unless the
							// user clears the checks.
							li.Checked = true;
						}
					}
					else // user is searching for a database table
					{
						li = listView.Items.Add(tableName);
						li.Checked = true;
					}
				}
			}
		}

		//copy tables from the stored datasets
		private void AddQueryTables()
		{
			// Picks the provider the same way DatabaseConnect does: any connection type other than
			// SQL or OLE_DB goes to ODBC.
			if (this.didEditor.ConnectionInfo.connectionType == this.didEditor.CommonStrings.SQL)
				{ AddSqlQueryTables(); }
			else if (this.didEditor.ConnectionInfo.connectionType == this.didEditor.CommonStrings.OLE_DB)
				{ AddOleDbQueryTables(); }
			else
				{ AddOdbcQueryTables(); }
		}

		private void AddSqlQueryTables()
		{
			// Uses the connection string stored in the main form's connection info rather than one
			// built on this page.
			using (SqlConnection sqlConn = new SqlConnection(didEditor.ConnectionInfo.connectionString))
			{
				try
				{
					sqlConn.Open();
					SqlDataAdapter adapter = new SqlDataAdapter(sqlConn.CreateCommand());

					//copy the requested tables into a new dataset
					for (int i=0; i < listView.CheckedItems.Count; i++)
					{
						string tableName = listView.CheckedItems[i].Text;
						// Each name gets its own DataTable named after it, which Fill then
						// targets; a name already in the set makes Add throw.
						this.databaseDataSet.Tables.Add(tableName);
						if (this.didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable)
							{ adapter.SelectCommand.CommandText = this.didEditor.CommonStrings.DefaultSelectCommand + tableName; }
						else
							{ adapter.SelectCommand.CommandText = this.didEditor.CommonStrings.ParameterSelectCommand + tableName.Replace("'", "''") + "'"; }
						adapter.Fill(this.databaseDataSet, tableName);
					}
				}
				catch
				{
					// Any failure clears all rows but keeps the added tables, and the error passes
					// on to be shown, so Next stays on this page.
					this.databaseDataSet.Clear();
					this.Cursor = Cursors.Default;
					throw;
				}
			}
		}

		private void AddOleDbQueryTables()
		{
			using (OleDbConnection adoConn = new OleDbConnection(didEditor.ConnectionInfo.connectionString))
			{
				try
				{
					adoConn.Open();
					OleDbDataAdapter adoAdapter = new OleDbDataAdapter(adoConn.CreateCommand());

					//copy the requested tables into a new dataset
					for (int i=0; i < listView.CheckedItems.Count; i++)
					{
						string tableName = listView.CheckedItems[i].Text;
						// Same per-name table and command choice as the SQL path, run over an OLE
						// DB connection.
						this.databaseDataSet.Tables.Add(tableName);
						if (this.didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable)
							{ adoAdapter.SelectCommand.CommandText = this.didEditor.CommonStrings.DefaultSelectCommand + tableName; }
						else
							{ adoAdapter.SelectCommand.CommandText = this.didEditor.CommonStrings.ParameterSelectCommand + tableName.Replace("'", "''") + "'"; }
						adoAdapter.Fill(this.databaseDataSet, tableName);
					}
				}
				catch
				{
					// Same as the SQL path: rows are cleared, tables stay, the error passes on.
					this.databaseDataSet.Clear();
					this.Cursor = Cursors.Default;
					throw;
				}
			}
		}

		private void AddOdbcQueryTables()
		{
			using (OdbcConnection odbcConn = new OdbcConnection(didEditor.ConnectionInfo.connectionString))
			{
				try
				{
					odbcConn.Open();
					OdbcDataAdapter odbcAdapter = new OdbcDataAdapter(odbcConn.CreateCommand());

					//copy the requested tables into a new dataset
					for (int i = 0; i < listView.CheckedItems.Count; i++)
					{
						string tableName = listView.CheckedItems[i].Text;
						// Same per-name table and command choice as the SQL path, run over an ODBC
						// connection.
						this.databaseDataSet.Tables.Add(tableName);
						if (this.didEditor.ConnectionInfo.queryType == QueryType.DatabaseTable)
							{ odbcAdapter.SelectCommand.CommandText = this.didEditor.CommonStrings.DefaultSelectCommand + tableName; }
						else
							{ odbcAdapter.SelectCommand.CommandText = this.didEditor.CommonStrings.ParameterSelectCommand + tableName.Replace("'", "''") + "'"; }
						odbcAdapter.Fill(this.databaseDataSet, tableName);
					}
				}
				catch
				{
					// Same as the SQL path: rows are cleared, tables stay, the error passes on.
					this.databaseDataSet.Clear();
					this.Cursor = Cursors.Default;
					throw;
				}
			}
		}

		#endregion
	}
}
