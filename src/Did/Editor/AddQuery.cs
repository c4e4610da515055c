/*
 * Lets the user connect to a database through SqlClient, OLE DB or ODBC, list its tables or stored
 * procedures, tick the ones wanted and add them as query rows to a DataInterfaceDefinition.
 * Procedures also get parameter rows. Connect checks the setup fields, builds connectionString and
 * fills two DataSets: one with the table list and one with the procedure list. The radio buttons
 * and the filter refill both sets and redraw the left list. Selecting a procedure refetches its
 * parameters into procedureDataSet for the right list, and parameter unticks are kept per query in
 * unCheckedParameters. OK then calls AddQueryToDid, which fetches each ticked procedure's
 * parameters again and leaves out the unticked ones.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using Privifen.Library.Data.Did;

namespace Privifen.Did.Editor
{
    // This is the form used to add queries to the projectMapping for the current project.
    public partial class AddQuery : Form
    {
        /// <summary>
        /// One record per query holding the names of the parameters the user has unticked for it.
        /// The struct is copied out of the ArrayList, but theParameters is a reference, so edits to
        /// that list through a copy still reach the stored entry.
        /// </summary>
        public struct DisabledParameters
        {
            /// <summary>
            /// The text of the queries list item this entry belongs to. It is compared with exact
            /// string equality.
            /// </summary>
            public string queryName;
            /// <summary>
            /// The unticked parameter names, stored as strings with any leading StoredProcAtSign
            /// characters already trimmed.
            /// </summary>
            public ArrayList theParameters;
        }

        /// <summary>
        /// parametersListView_ItemChecked adds an entry only when no entry for the selected query
        /// exists, so each query name has at most one DisabledParameters entry here.
        /// </summary>
        ArrayList unCheckedParameters; // For keeping track of the unchecked parameters. None are stored in the Project, hence the need to save these.
        // These are stored until either the user no selects that query from the left hand list box or commits the change.

        bool populatingListViewItems; //to prevent excessive events

        DidEditorMainForm didEditor; //so we can use the editor's shared strings from within the form.
        /// <summary>
        /// The definition that AddQueryToDid writes query and parameter rows into. The form does
        /// not create it.
        /// </summary>
        DataInterfaceDefinition didDataSet;
        /// <summary>
        /// The DataSetName values "Database" and "Procedure" set in the constructor decide which
        /// select command AddSqlTable, AddOleDbTable and AddOdbcTable build, so the names must stay
        /// as they are.
        /// </summary>
        DataSet databaseDataSet;
        /// <summary>
        /// Holds the procedure list after a connect. ParamsListViewUpdate and AddQueryToDid replace
        /// that content with one procedure's parameter rows.
        /// </summary>
        DataSet procedureDataSet;
        /// <summary>
        /// These keep the last values read from the text boxes when a connection string was built.
        /// </summary>
        String providerName, driverName, serverName, databaseName;
        /// <summary>
        /// The text of the selected combo item. It is compared with didEditor.CommonStrings values
        /// to pick the data provider.
        /// </summary>
        String connectionType;
        /// <summary>
        /// Built by the Set*ConnectionString methods during each Open* call, then reused unchanged
        /// by AddSqlTable, AddOleDbTable and AddOdbcTable. A connect must therefore happen before
        /// any parameter fetch.
        /// </summary>
        String connectionString;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox driverTextBox;
        private System.Windows.Forms.Label driverLabel;
        private System.Windows.Forms.TextBox providerTextBox;
        private System.Windows.Forms.Label providerLabel;
        private System.Windows.Forms.ComboBox connectionComboBox;
        private System.Windows.Forms.Label connectionLabel;
        private System.Windows.Forms.TextBox databaseTextBox;
        private System.Windows.Forms.Label databaseLabel;
        private System.Windows.Forms.TextBox serverTextBox;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.GroupBox connectionGroupBox;
        private System.Windows.Forms.GroupBox databaseGroupBox;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.ListView parametersListView;
        private System.Windows.Forms.ColumnHeader parameterHeader;
        private System.Windows.Forms.ColumnHeader queriesHeader;
        private System.Windows.Forms.RadioButton databaseRadioButton;
        private System.Windows.Forms.RadioButton procedureRadioButton;
        private System.Windows.Forms.ListView queriesListView;
        private System.Windows.Forms.Label parametersLabel;
        private System.Windows.Forms.Label filterQueryLabel;
        private System.Windows.Forms.TextBox filterStringTextBox;
        private System.Windows.Forms.Button filterQueriesButton;
        private ProgressBar progressBar;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Stores the definition to edit and the main editor, whose CommonStrings provide the
        /// provider names, column names and SQL commands used throughout. The connection fields
        /// start null, so nothing can be fetched until a connection type is chosen and Connect
        /// succeeds.
        /// </summary>
        public AddQuery(DataInterfaceDefinition did, DidEditorMainForm didMainEditor)
        {
            InitializeComponent();
            unCheckedParameters = new ArrayList();
            didDataSet = did;
            databaseDataSet = new DataSet();
            databaseDataSet.DataSetName = "Database";
            procedureDataSet = new DataSet();
            procedureDataSet.DataSetName = "Procedure";
            providerName = null;
            driverName = null;
            serverName = null;
            databaseName = null;
            connectionType = null;
            connectionString = null;

            populatingListViewItems = false;

            didEditor = didMainEditor;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout. The lookup group box, both radio buttons, the OK button and the
        /// parameters list start disabled, and Connect enables them later. Enter triggers Connect
        /// through AcceptButton. The window has no control box, so OK and Cancel are the only ways
        /// to close it. Server and database default to "(local)" and "TSN", and every setup text
        /// box carries a Tag used in CheckForErrors messages.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.driverTextBox = new System.Windows.Forms.TextBox();
            this.driverLabel = new System.Windows.Forms.Label();
            this.providerTextBox = new System.Windows.Forms.TextBox();
            this.providerLabel = new System.Windows.Forms.Label();
            this.connectionComboBox = new System.Windows.Forms.ComboBox();
            this.connectionLabel = new System.Windows.Forms.Label();
            this.databaseTextBox = new System.Windows.Forms.TextBox();
            this.databaseLabel = new System.Windows.Forms.Label();
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.serverLabel = new System.Windows.Forms.Label();
            this.connectionGroupBox = new System.Windows.Forms.GroupBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.databaseGroupBox = new System.Windows.Forms.GroupBox();
            this.filterQueriesButton = new System.Windows.Forms.Button();
            this.filterQueryLabel = new System.Windows.Forms.Label();
            this.filterStringTextBox = new System.Windows.Forms.TextBox();
            this.parametersLabel = new System.Windows.Forms.Label();
            this.queriesListView = new System.Windows.Forms.ListView();
            this.queriesHeader = new System.Windows.Forms.ColumnHeader();
            this.parametersListView = new System.Windows.Forms.ListView();
            this.parameterHeader = new System.Windows.Forms.ColumnHeader();
            this.procedureRadioButton = new System.Windows.Forms.RadioButton();
            this.databaseRadioButton = new System.Windows.Forms.RadioButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.connectionGroupBox.SuspendLayout();
            this.databaseGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(222, 562);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(104, 23);
            this.okButton.TabIndex = 22;
            this.okButton.Text = "&OK ";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(342, 562);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 23);
            this.cancelButton.TabIndex = 23;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // driverTextBox
            // 
            this.driverTextBox.Enabled = false;
            this.driverTextBox.Location = new System.Drawing.Point(112, 65);
            this.driverTextBox.Name = "driverTextBox";
            this.driverTextBox.Size = new System.Drawing.Size(112, 20);
            this.driverTextBox.TabIndex = 6;
            this.driverTextBox.Tag = "driver";
            // 
            // driverLabel
            // 
            this.driverLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.driverLabel.Location = new System.Drawing.Point(16, 65);
            this.driverLabel.Name = "driverLabel";
            this.driverLabel.Size = new System.Drawing.Size(96, 16);
            this.driverLabel.TabIndex = 5;
            this.driverLabel.Text = "Driver name:";
            // 
            // providerTextBox
            // 
            this.providerTextBox.Enabled = false;
            this.providerTextBox.Location = new System.Drawing.Point(326, 30);
            this.providerTextBox.Name = "providerTextBox";
            this.providerTextBox.Size = new System.Drawing.Size(112, 20);
            this.providerTextBox.TabIndex = 4;
            this.providerTextBox.Tag = "provider";
            // 
            // providerLabel
            // 
            this.providerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.providerLabel.Location = new System.Drawing.Point(240, 30);
            this.providerLabel.Name = "providerLabel";
            this.providerLabel.Size = new System.Drawing.Size(80, 18);
            this.providerLabel.TabIndex = 3;
            this.providerLabel.Text = "Provider name:";
            // 
            // connectionComboBox
            // 
            this.connectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionComboBox.Items.AddRange(new object[] {
                                                                    "SQL",
                                                                    "OLE DB",
                                                                    "ODBC"});
            this.connectionComboBox.Location = new System.Drawing.Point(112, 32);
            this.connectionComboBox.Name = "connectionComboBox";
            this.connectionComboBox.Size = new System.Drawing.Size(112, 21);
            this.connectionComboBox.TabIndex = 2;
            this.connectionComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionComboBox_SelectedIndexChanged);
            // 
            // connectionLabel
            // 
            this.connectionLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.connectionLabel.Location = new System.Drawing.Point(16, 32);
            this.connectionLabel.Name = "connectionLabel";
            this.connectionLabel.Size = new System.Drawing.Size(96, 16);
            this.connectionLabel.TabIndex = 1;
            this.connectionLabel.Text = "Connection type:";
            // 
            // databaseTextBox
            // 
            this.databaseTextBox.Enabled = false;
            this.databaseTextBox.Location = new System.Drawing.Point(112, 94);
            this.databaseTextBox.Name = "databaseTextBox";
            this.databaseTextBox.Size = new System.Drawing.Size(112, 20);
            this.databaseTextBox.TabIndex = 10;
            this.databaseTextBox.Tag = "database";
            this.databaseTextBox.Text = "TSN";
            // 
            // databaseLabel
            // 
            this.databaseLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.databaseLabel.Location = new System.Drawing.Point(16, 100);
            this.databaseLabel.Name = "databaseLabel";
            this.databaseLabel.Size = new System.Drawing.Size(96, 14);
            this.databaseLabel.TabIndex = 9;
            this.databaseLabel.Text = "Database name:";
            // 
            // serverTextBox
            // 
            this.serverTextBox.Enabled = false;
            this.serverTextBox.Location = new System.Drawing.Point(326, 65);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new System.Drawing.Size(112, 20);
            this.serverTextBox.TabIndex = 8;
            this.serverTextBox.Tag = "server";
            this.serverTextBox.Text = "(local)";
            // 
            // serverLabel
            // 
            this.serverLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.serverLabel.Location = new System.Drawing.Point(240, 65);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(82, 20);
            this.serverLabel.TabIndex = 7;
            this.serverLabel.Text = "Server name:";
            // 
            // connectionGroupBox
            // 
            this.connectionGroupBox.Controls.Add(this.connectButton);
            this.connectionGroupBox.Controls.Add(this.serverLabel);
            this.connectionGroupBox.Controls.Add(this.serverTextBox);
            this.connectionGroupBox.Controls.Add(this.databaseLabel);
            this.connectionGroupBox.Controls.Add(this.databaseTextBox);
            this.connectionGroupBox.Controls.Add(this.connectionLabel);
            this.connectionGroupBox.Controls.Add(this.connectionComboBox);
            this.connectionGroupBox.Controls.Add(this.providerLabel);
            this.connectionGroupBox.Controls.Add(this.providerTextBox);
            this.connectionGroupBox.Controls.Add(this.driverLabel);
            this.connectionGroupBox.Controls.Add(this.driverTextBox);
            this.connectionGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.connectionGroupBox.Location = new System.Drawing.Point(16, 8);
            this.connectionGroupBox.Name = "connectionGroupBox";
            this.connectionGroupBox.Size = new System.Drawing.Size(454, 136);
            this.connectionGroupBox.TabIndex = 0;
            this.connectionGroupBox.TabStop = false;
            this.connectionGroupBox.Text = "Connection Setup";
            // 
            // connectButton
            // 
            this.connectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.connectButton.Location = new System.Drawing.Point(336, 100);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 11;
            this.connectButton.Text = "&Connect";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // databaseGroupBox
            // 
            this.databaseGroupBox.Controls.Add(this.filterQueriesButton);
            this.databaseGroupBox.Controls.Add(this.filterQueryLabel);
            this.databaseGroupBox.Controls.Add(this.filterStringTextBox);
            this.databaseGroupBox.Controls.Add(this.parametersLabel);
            this.databaseGroupBox.Controls.Add(this.queriesListView);
            this.databaseGroupBox.Controls.Add(this.parametersListView);
            this.databaseGroupBox.Controls.Add(this.procedureRadioButton);
            this.databaseGroupBox.Controls.Add(this.databaseRadioButton);
            this.databaseGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.databaseGroupBox.Enabled = false;
            this.databaseGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.databaseGroupBox.Location = new System.Drawing.Point(14, 164);
            this.databaseGroupBox.Name = "databaseGroupBox";
            this.databaseGroupBox.Size = new System.Drawing.Size(454, 392);
            this.databaseGroupBox.TabIndex = 12;
            this.databaseGroupBox.TabStop = false;
            this.databaseGroupBox.Text = "Database or Stored Procedure Lookup";
            // 
            // filterQueriesButton
            // 
            this.filterQueriesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.filterQueriesButton.Location = new System.Drawing.Point(314, 50);
            this.filterQueriesButton.Name = "filterQueriesButton";
            this.filterQueriesButton.Size = new System.Drawing.Size(116, 19);
            this.filterQueriesButton.TabIndex = 25;
            this.filterQueriesButton.Text = "&Filter Queries";
            this.filterQueriesButton.UseVisualStyleBackColor = true;
            this.filterQueriesButton.Click += new System.EventHandler(this.filterQueriesButton_Click);
            // 
            // filterQueryLabel
            // 
            this.filterQueryLabel.AutoSize = true;
            this.filterQueryLabel.Location = new System.Drawing.Point(28, 53);
            this.filterQueryLabel.Name = "filterQueryLabel";
            this.filterQueryLabel.Size = new System.Drawing.Size(32, 13);
            this.filterQueryLabel.TabIndex = 24;
            this.filterQueryLabel.Text = "Filter:";
            // 
            // filterStringTextBox
            // 
            this.filterStringTextBox.Location = new System.Drawing.Point(66, 50);
            this.filterStringTextBox.Name = "filterStringTextBox";
            this.filterStringTextBox.Size = new System.Drawing.Size(232, 20);
            this.filterStringTextBox.TabIndex = 23;
            // 
            // parametersLabel
            // 
            this.parametersLabel.Location = new System.Drawing.Point(28, 254);
            this.parametersLabel.Name = "parametersLabel";
            this.parametersLabel.Size = new System.Drawing.Size(152, 16);
            this.parametersLabel.TabIndex = 21;
            this.parametersLabel.Text = "Query Parameters";
            // 
            // queriesListView
            // 
            this.queriesListView.CheckBoxes = true;
            this.queriesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                this.queriesHeader});
            this.queriesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.queriesListView.Location = new System.Drawing.Point(31, 82);
            this.queriesListView.MultiSelect = false;
            this.queriesListView.Name = "queriesListView";
            this.queriesListView.Size = new System.Drawing.Size(400, 169);
            this.queriesListView.TabIndex = 20;
            this.queriesListView.UseCompatibleStateImageBehavior = false;
            this.queriesListView.View = System.Windows.Forms.View.Details;
            this.queriesListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.queriesListView_ItemChecked);
            this.queriesListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.queriesListView_ItemSelectionChanged);
            // 
            // queriesHeader
            // 
            this.queriesHeader.Text = "Available Queries";
            this.queriesHeader.Width = 353;
            // 
            // parametersListView
            // 
            this.parametersListView.CheckBoxes = true;
            this.parametersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                  this.parameterHeader});
            this.parametersListView.Enabled = false;
            this.parametersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.parametersListView.Location = new System.Drawing.Point(28, 273);
            this.parametersListView.MultiSelect = false;
            this.parametersListView.Name = "parametersListView";
            this.parametersListView.Size = new System.Drawing.Size(403, 107);
            this.parametersListView.TabIndex = 16;
            this.parametersListView.UseCompatibleStateImageBehavior = false;
            this.parametersListView.View = System.Windows.Forms.View.Details;
            this.parametersListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.parametersListView_ItemChecked);
            // 
            // parameterHeader
            // 
            this.parameterHeader.Text = "Columns";
            this.parameterHeader.Width = 187;
            // 
            // procedureRadioButton
            // 
            this.procedureRadioButton.Enabled = false;
            this.procedureRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.procedureRadioButton.Location = new System.Drawing.Point(159, 24);
            this.procedureRadioButton.Name = "procedureRadioButton";
            this.procedureRadioButton.Size = new System.Drawing.Size(120, 16);
            this.procedureRadioButton.TabIndex = 18;
            this.procedureRadioButton.Text = "Stored Procedure";
            this.procedureRadioButton.Click += new System.EventHandler(this.procedureRadioButton_Click);
            // 
            // databaseRadioButton
            // 
            this.databaseRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.databaseRadioButton.Checked = true;
            this.databaseRadioButton.Enabled = false;
            this.databaseRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.databaseRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.databaseRadioButton.Location = new System.Drawing.Point(23, 24);
            this.databaseRadioButton.Name = "databaseRadioButton";
            this.databaseRadioButton.Size = new System.Drawing.Size(104, 16);
            this.databaseRadioButton.TabIndex = 13;
            this.databaseRadioButton.TabStop = true;
            this.databaseRadioButton.Text = "Database Table";
            this.databaseRadioButton.UseVisualStyleBackColor = false;
            this.databaseRadioButton.Click += new System.EventHandler(this.databaseRadioButton_Click);
            this.databaseRadioButton.CheckedChanged += new System.EventHandler(this.databaseRadioButton_CheckedChanged);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 566);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(178, 12);
            this.progressBar.TabIndex = 24;
            this.progressBar.Visible = false;
            // 
            // AddQuery
            // 
            this.AcceptButton = this.connectButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 590);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.connectionGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.databaseGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AddQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Query(s)";
            this.connectionGroupBox.ResumeLayout(false);
            this.connectionGroupBox.PerformLayout();
            this.databaseGroupBox.ResumeLayout(false);
            this.databaseGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #region form events
        // Event handler for connectButton.
        private void connectButton_Click(object sender, EventArgs e)
        {
            // CheckForErrors has already shown a message and focused the bad field when it returns
            // true, so nothing else is needed here.
            bool errorsExist = CheckForErrors();

            if (!errorsExist)
            {
                try
                {
                    // This routes by connectionType, then fills both DataSets and the queries
                    // list. It shows its own message boxes for failures instead of rethrowing
                    // them.
                    CallAppropriateDatabaseConnection();

                    // The radio buttons stay disabled until a connect attempt is made, which stops
                    // a list refresh before connectionString exists.
                    databaseRadioButton.Enabled = true; // Enable the stored procedure and table radio buttons.
                    procedureRadioButton.Enabled = true;

                    databaseGroupBox.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error connecting to database server");
                }
            }
        }

        // Event handler for okButton.
        private void okButton_Click(object sender, EventArgs e)
        {
            // The wait cursor and progress bar cover the round trips AddQueryToDid makes, one per
            // ticked procedure.
            Cursor = Cursors.WaitCursor;
            progressBar.Visible = true;

            // Both branches run the same check. A dialog with nothing ticked only gets a message.
            if (databaseGroupBox.Enabled)
            {
                if (queriesListView.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Please check a query or cancel.", "Error");
                }
                else
                {
                    AddQueryToDid();
                }
            }
            else
            {
                if (queriesListView.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Please check a query or cancel.", "Error");
                }
                else
                {
                    AddQueryToDid();
                }
            }
            // After the "please check a query" message the dialog stays open for a query to be
            // checked or for Cancel.
            if (queriesListView.CheckedItems.Count != 0)
            {
                // Close followed by Dispose releases the form right away. The caller must not
                // touch it after OK has added the queries.
                Close();
                Dispose(true);
            }
            Cursor = Cursors.Default;
        }

        // Event handler for cancelButton.
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel discards everything, including the unCheckedParameters entries, and adds
            // nothing to the definition.
            Close();
            Dispose(true);
        }

        // Event handler for databaseRadioButton.
        private void databaseRadioButton_Click(object sender, EventArgs e)
        {
            // This only enables the lookup controls the first time, while the group box is still
            // disabled. Refetching the list is left to the CheckedChanged handler.
            if (!databaseGroupBox.Enabled)
            {
                databaseGroupBox.Enabled = true; // Enables the Database and Parameters group box.
                okButton.Enabled = true; // Enables the OK button.
            }
        }

        // Event handler for procedureRadioButton.
        private void procedureRadioButton_Click(object sender, EventArgs e)
        {
            // This enables the lookup controls and OK when the procedure button's Checked value
            // reads false at the time the click is handled. Reloading the list is handled by the
            // database button's CheckedChanged event.
            if (!procedureRadioButton.Checked)
            {
                databaseGroupBox.Enabled = true; // Enables the Database and Parameters group box.
                okButton.Enabled = true; // Enables the OK button.
            }
        }

        // Event handler for filterQueriesButton's filter.
        private void filterQueriesButton_Click(object sender, EventArgs e)
        {
            // run refresh on the form, filter the results.
            CallAppropriateDatabaseConnection();
        }

        // Event handler for databaseRadioButton's checked parameter.
        private void databaseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes the database list to get a listing of the desired type of queries (table or stored procedure).
            RadioButtonChange();
        }

        // Event handler for queriesListView's select parameter.
        private void queriesListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Deselection also raises this event. Only a newly selected item refreshes the
            // parameters, so the list keeps the last procedure's parameters while nothing is
            // selected.
            if (e.IsSelected)
            {
                ParamsListViewUpdate(e.Item.Text);
            }
        }

        // Event handler for connectionComboBox's select parameter.
        private void connectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ToString of the chosen item. This becomes the key for every later provider branch.
            connectionType = connectionComboBox.SelectedItem.ToString();

            // enable server name and database name
            serverTextBox.Enabled = true;
            // Server and database are needed by every type. Provider is enabled only for OLE DB
            // and driver only for ODBC, and a disabled box is cleared so CheckForErrors skips it
            // and no stale value gets in. If the text matches none of the CommonStrings values,
            // provider and driver keep their previous state.
            databaseTextBox.Enabled = true;

            // Enables and Disables appropriate connection setup fields depending on connection type.
            if (connectionType == didEditor.CommonStrings.SQL)
            {
                // SQL needs neither provider nor driver, so both are cleared and disabled.
                providerTextBox.Enabled = false;
                providerTextBox.Clear();
                driverTextBox.Enabled = false;
                driverTextBox.Clear();
                serverTextBox.Focus();
            }
            else if (connectionType == didEditor.CommonStrings.OLE_DB)
            {
                // OLE DB needs a provider but no driver.
                providerTextBox.Enabled = true;
                providerTextBox.Focus();
                driverTextBox.Enabled = false;
                driverTextBox.Clear();
            }
            else if (connectionType == didEditor.CommonStrings.ODBC)
            {
                // ODBC needs a driver but no provider.
                providerTextBox.Enabled = false;
                providerTextBox.Clear();
                driverTextBox.Enabled = true;
                driverTextBox.Focus();
            }
        }
        #endregion

        #region non-event methods
        /// <summary>
        /// Checks for empty or invalid entries in the connection set up boxes.
        /// </summary>
        /// <returns>True if any invalid entries, false if not</returns>
        private bool CheckForErrors()
        {
            // Check for a valid connection type.
            if (connectionComboBox.SelectedIndex == -1)
            {
                // No type has been chosen yet. Returning true stops connectButton_Click before a
                // connection is attempted.
                MessageBox.Show("Invalid connection type.", "Error");
                connectionComboBox.Focus();
                return true;
            }

            // Check provider, driver, server and database boxes for valid parameters.
            TextBox[] textToCheck =
				{
					providerTextBox, driverTextBox,
					serverTextBox, databaseTextBox
				};

            // Check appropriate text boxes to see if parameters are empty.
            foreach (TextBox t in textToCheck)
            {
                // Only enabled boxes count. The connection type decides which of provider and
                // driver are enabled, so one of them is always skipped when the type is SQL, OLE
                // DB or ODBC.
                if (t.Enabled)
                {
                    // An empty box fails, but a box of spaces passes. Boxes are checked in array
                    // order and only the first failure is reported. For example, OLE DB with an
                    // empty provider shows "Invalid provider name." using the box's Tag.
                    if (t.Text == null || t.TextLength < 1)
                    {
                        MessageBox.Show("Invalid " + t.Tag.ToString() + " name.", "Error");
                        t.Focus();
                        return true;
                    }
                }
            }
            // All enabled boxes are non-empty.
            return false;
        }

        // Sets the connection string to be used for the connection.
        private void SetConnectionString()
        {
            // The raw box text is pasted into the string as is. A ';' in a name would start a new
            // key.
            serverName = serverTextBox.Text;
            databaseName = databaseTextBox.Text;

            // This uses Windows integrated authentication. With the defaults it gives
            // "server=(local);database=TSN;Integrated Security=SSPI".
            connectionString = "server=" + serverName + ";database=" + databaseName + ";Integrated Security=SSPI";
        }

        // Sets the connection string to be used for the connection for OLE DB.
        private void SetOleDbConnectionString()
        {
            providerName = providerTextBox.Text;
            // The base string is built first and then prefixed, so the order of these two lines
            // matters.
            SetConnectionString();

            // For example, provider X gives "Provider=X;server=(local);database=TSN;Integrated
            // Security=SSPI".
            connectionString = "Provider=" + providerName + ";" + connectionString;
        }

        // Sets the connection string to be used for the connection for ODBC.
        private void SetOdbcConnectionString()
        {
            driverName = driverTextBox.Text;
            // This also builds the base string first, then adds the driver in front.
            SetConnectionString();

            // Braces wrap the driver name, so a name with spaces stays one value. Driver X gives
            // "Driver={X};server=...".
            connectionString = "Driver={" + driverName + "};" + connectionString;
        }

        // Doubles single quotes so a name can be placed inside a quoted SQL literal.
        private static string EscapeSqlLiteral(string value)
        {
            // For example, it's becomes it''s. Null is passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// Opens a SQL connection to the database set up in the connection set up group box.
        /// This ends in populating the QUERY/Procedure list with all the appropriate queries.
        /// Called by the COnnect button and the radio buttons on some events.
        /// </summary>
        private void OpenSqlConnection()
        {
            // Rebuilds connectionString from the current boxes, so edits made after an earlier
            // connect take effect here.
            SetConnectionString();
            SqlConnection myConnection = new SqlConnection(connectionString);

            try
            {
                myConnection.Open();
                // The sets are cleared only after Open succeeds. A failed open leaves the previous
                // lists in place.
                databaseDataSet.Clear();
                procedureDataSet.Clear();

                // TableSelectCommand fills databaseDataSet and StoredProcedureSelectCommand fills
                // procedureDataSet. Both lists are fetched on every call, whatever the radio
                // button, so switching modes always has data.
                SqlDataAdapter myAdapter = new SqlDataAdapter(myConnection.CreateCommand());
                myAdapter.SelectCommand.CommandText = didEditor.CommonStrings.TableSelectCommand;
                myAdapter.Fill(databaseDataSet);

                SqlDataAdapter procedureAdapter = new SqlDataAdapter(myConnection.CreateCommand());
                procedureAdapter.SelectCommand.CommandText =
                    didEditor.CommonStrings.StoredProcedureSelectCommand;
                procedureAdapter.Fill(procedureDataSet);

                // Builds the left list from whichever set matches the radio button.
                PopulateQueriesListBox();
            }
            catch
            {
                // Any failure is replaced by this one generic message, including failures inside
                // PopulateQueriesListBox. The original exception's text is not kept.
                throw new InvalidOperationException("Could not connect to the database.");
            }
            finally
            {
                // Runs whether or not the fetch succeeded. The adapters work on the already open
                // connection and leave it for this Close.
                myConnection.Close();
            }
        }

        /// <summary>
        /// Open an OLE DB connection to the database set up in the connection set up group box.
        /// This ends in populating the QUERY/Procedure list with all the appropriate queries.
        /// Called by the COnnect button and the radio buttons on some events.
        /// </summary>
        private void OpenOleDbConnection()
        {
            // Same flow as OpenSqlConnection, but with the provider-prefixed string and OleDb
            // types.
            SetOleDbConnectionString();
            OleDbConnection myConnection = new OleDbConnection(connectionString);

            try
            {
                myConnection.Open();
                // The sets are cleared only once the connection is open.
                databaseDataSet.Clear();
                procedureDataSet.Clear();

                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myConnection.CreateCommand());
                myAdapter.SelectCommand.CommandText = didEditor.CommonStrings.TableSelectCommand;
                myAdapter.Fill(databaseDataSet);

                OleDbDataAdapter procedureAdapter = new OleDbDataAdapter(myConnection.CreateCommand());
                procedureAdapter.SelectCommand.CommandText =
                    didEditor.CommonStrings.StoredProcedureSelectCommand;
                procedureAdapter.Fill(procedureDataSet);

                // Redraws the left list from the freshly filled sets.
                PopulateQueriesListBox();
            }
            catch
            {
                // Like the SQL variant, this replaces any error with a generic one.
                throw new InvalidOperationException("Could not connect to the database.");
            }
            finally
            {
                myConnection.Close();
            }
        }

        /// <summary>
        /// Opens an ODBC connection to the database set up in the connection set up group box.
        /// This ends in populating the QUERY/Procedure list with all the appropriate queries.
        /// Called by the COnnect button and the radio buttons on some events.
        /// </summary>
        private void OpenOdbcConnection()
        {
            // Same flow as OpenSqlConnection, but with the driver-prefixed string and Odbc types.
            SetOdbcConnectionString();
            OdbcConnection myConnection = new OdbcConnection(connectionString);

            try
            {
                myConnection.Open();
                // The sets are cleared only once the connection is open.
                databaseDataSet.Clear();
                procedureDataSet.Clear();

                OdbcDataAdapter myAdapter = new OdbcDataAdapter(myConnection.CreateCommand());
                myAdapter.SelectCommand.CommandText = didEditor.CommonStrings.TableSelectCommand;
                myAdapter.Fill(databaseDataSet);

                OdbcDataAdapter procedureAdapter = new OdbcDataAdapter(myConnection.CreateCommand());
                procedureAdapter.SelectCommand.CommandText =
                    didEditor.CommonStrings.StoredProcedureSelectCommand;
                procedureAdapter.Fill(procedureDataSet);

                // Redraws the left list from the freshly filled sets.
                PopulateQueriesListBox();
            }
            catch
            {
                // Like the SQL variant, this replaces any error with a generic one.
                throw new InvalidOperationException("Could not connect to the database.");
            }
            finally
            {
                myConnection.Close();
            }
        }

        /// <summary>
        /// Method for filling the Queries list box
        /// </summary>
        private void PopulateQueriesListBox()
        {
            // parametersListView_ItemChecked reads this flag; queriesListView_ItemChecked does
            // not. Each tick set below therefore still raises UpdateOKButtonStatus.
            populatingListViewItems = true;
            queriesListView.Items.Clear();
            //for filtering
            try
            {
                string temp;
                // The radio button picks the source. Only the first table of each DataSet is read.
                if (databaseRadioButton.Checked)
                {
                    if (databaseDataSet.Tables.Count > 0)
                    {
                        foreach (DataRow row in databaseDataSet.Tables[0].Rows)
                        {
                            temp = row[didEditor.CommonStrings.Table_Name].ToString();
                            // Contains is ordinal and case-sensitive, and an empty filter matches
                            // every name. For example, filter "Ord" keeps "Orders" but drops
                            // "orders".
                            if ((temp.Contains(filterStringTextBox.Text)) || filterStringTextBox.Text == null)
                            {
                                queriesListView.Items.Add(temp);
                                // Every listed entry starts ticked, so OK would add all matching
                                // entries unless the user unticks some.
                                queriesListView.Items[queriesListView.Items.Count - 1].Checked = true;
                            }

                        }
                    }
                }
                else
                {
                    if (procedureDataSet.Tables.Count > 0)
                    {
                        foreach (DataRow row in procedureDataSet.Tables[0].Rows)
                        {
                            // Procedure names are read from the "ROUTINE_NAME" column, not from a
                            // CommonStrings name.
                            temp = row["ROUTINE_NAME"].ToString();
                            if ((temp.Contains(filterStringTextBox.Text)) || filterStringTextBox.Text == null)
                            {
                                queriesListView.Items.Add(temp);
                                queriesListView.Items[queriesListView.Items.Count - 1].Checked = true;
                            }
                        }
                    }
                }

                // The flag is reset and the OK state recomputed only on success.
                populatingListViewItems = false;
                UpdateOKButtonStatus();
            }
            catch (Exception ex)
            {
                // A missing column or similar error leaves an empty list rather than a partial
                // one.
                queriesListView.Items.Clear();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds each ticked table or procedure as a query of the did. In procedure mode the
        /// procedure's parameters join it, but for those the user unticked.
        /// </summary>
        private void AddQueryToDid()
        {
            // Each ticked item gets a query row. In table mode that row is all that is added.
            foreach (ListViewItem item in queriesListView.CheckedItems)
            {
                DataInterfaceDefinition.QueryRow query = didDataSet.AddQueryRow(item.Text);
                if (procedureRadioButton.Checked)
                {
                    // Replaces procedureDataSet's content with this procedure's parameter rows.
                    // The procedure list is gone after this, which only matters because the form
                    // closes after OK.
                    AddTableToDataSet(ref procedureDataSet, item.Text);
                    // If the fetch produced no table, the query row already added stays without
                    // parameters.
                    if (procedureDataSet.Tables.Count == 0)
                        continue;
                    foreach (DataRow row in procedureDataSet.Tables[0].Rows)
                    {
                        // Leading StoredProcAtSign characters are trimmed, so "@id" is stored as
                        // "id". This matches how names were listed and recorded as unticked.
                        string name = row[didEditor.CommonStrings.ParameterNameCapitals].ToString()
                            .TrimStart(didEditor.CommonStrings.StoredProcAtSign);
                        // Parameters the user unticked for this procedure are left out. All others
                        // become parameter rows.
                        if (!SearchUncheckedParameters(item.Text, name))
                        {
                            DataInterfaceDefinition.ParameterRow parameter = didDataSet.AddParameterRow(query, name);
                            // An unknown database type name gives a null type string.
                            parameter.type = GetSystemType(row[didEditor.CommonStrings.DataType].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a table to the data set.
        /// </summary>
        /// <param name="dataSet">The DataSet to add the table to.</param>
        /// <param name="queryName">The query that the table is to contain.</param>
        private void AddTableToDataSet(ref DataSet dataSet, string queryName)
        {
            // Any type other than SQL or OLE DB goes to the ODBC branch, with no separate
            // unsupported case.
            if (connectionType == didEditor.CommonStrings.SQL)
            {
                AddSqlTable(ref dataSet, queryName);
            }
            else if (connectionType == didEditor.CommonStrings.OLE_DB)
            {
                AddOleDbTable(ref dataSet, queryName);
            }
            else
            {
                AddOdbcTable(ref dataSet, queryName);
            }
        }

        /// <summary>
        /// Method for filling params list box (right side)
        /// </summary>
        private void PopulateParametersListView(string newSelectionString)
        {
            try
            {
                // Expects procedureDataSet to hold parameter rows already, which
                // ParamsListViewUpdate fetches just before calling this.
                parametersListView.Items.Clear();
                if (procedureDataSet.Tables.Count > 0)
                {
                    string tempString;
                    foreach (DataRow row in procedureDataSet.Tables[0].Rows)
                    {
                        string name = row[didEditor.CommonStrings.ParameterNameCapitals].ToString();
                        tempString = name.TrimStart(new char[] { didEditor.CommonStrings.StoredProcAtSign });
                        // Each row becomes one item. Its tick shows whether the name is recorded
                        // as unticked for newSelectionString.
                        if (tempString != null)
                        {
                            parametersListView.Items.Add(tempString);
                            if (!SearchUncheckedParameters(newSelectionString, tempString))
                            {
                                // Setting Checked raises parametersListView_ItemChecked. The
                                // caller has set populatingListViewItems, so these ticks are not
                                // recorded as user changes.
                                parametersListView.Items[parametersListView.Items.Count - 1].Checked = true;
                            }
                            else
                            {
                                parametersListView.Items[parametersListView.Items.Count - 1].Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds a SQL table to the data set.
        /// </summary>
        /// <param name="dataSet">The DataSet to add the table to.</param>
        /// <param name="queryName">The query that the table is to contain.</param>
        private void AddSqlTable(ref DataSet dataSet, string queryName)
        {
            // Uses the connectionString stored by the last Open* call, so a connect must have
            // happened first.
            SqlConnection myConnection = new SqlConnection(connectionString);

            try
            {
                myConnection.Open();
                SqlDataAdapter myAdapter = new SqlDataAdapter(myConnection.CreateCommand());

                //Select the default selected item if the names is currently not known.
                //Used on connect when no item is selected.
                if (queryName == null)
                {
                    // With no selection this falls back to the last list item. If the list is
                    // empty, indexing throws, and the catch below shows that as a message.
                    if (queriesListView.SelectedItems.Count > 0)
                        queryName = queriesListView.SelectedItems[0].Text;
                    else
                        queryName = queriesListView.Items[queriesListView.Items.Count - 1].Text;
                }

                // The DataSetName set in the constructor picks between the two select commands.
                if (dataSet.DataSetName == "Database")
                {
                    // The name is appended to DefaultSelectCommand without escaping.
                    myAdapter.SelectCommand.CommandText = didEditor.CommonStrings.DefaultSelectCommand + queryName;
                }
                else
                {
                    // The name is escaped and followed by a closing quote, so it ends up inside a
                    // quoted literal.
                    myAdapter.SelectCommand.CommandText =
                        didEditor.CommonStrings.ParameterSelectCommand + EscapeSqlLiteral(queryName) + "'";
                }

                // Old rows are dropped only after the connection opens. Fill then adds tables for
                // the new result.
                dataSet.Clear();
                myAdapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                // Errors are shown here and not passed on. Callers see only an empty or unchanged
                // DataSet.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed whether or not the fetch succeeded.
                myConnection.Close();
            }
        }

        /// <summary>
        /// Adds an OLE DB table to the data set.
        /// </summary>
        /// <param name="dataSet">The DataSet to add the table to.</param>
        /// <param name="queryName">The query that the table is to add.</param>
        private void AddOleDbTable(ref DataSet dataSet, string queryName)
        {
            // Same flow as AddSqlTable, using the OLE DB string from the last connect.
            OleDbConnection myConnection = new OleDbConnection(connectionString);

            try
            {
                myConnection.Open();
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myConnection.CreateCommand());

                //Select the default selected item if the names is currently not known.
                //Used on connect when no item is selected.
                if (queryName == null)
                {
                    // If nothing is selected this falls back to the last item. Indexing an empty
                    // list throws into the catch below.
                    if (queriesListView.SelectedItems.Count > 0)
                        queryName = queriesListView.SelectedItems[0].Text;
                    else
                        queryName = queriesListView.Items[queriesListView.Items.Count - 1].Text;
                }

                // The DataSetName decides the table query versus the parameter query.
                if (dataSet.DataSetName == "Database")
                {
                    myAdapter.SelectCommand.CommandText = didEditor.CommonStrings.DefaultSelectCommand + queryName;
                }
                else
                {
                    myAdapter.SelectCommand.CommandText =
                        didEditor.CommonStrings.ParameterSelectCommand + EscapeSqlLiteral(queryName) + "'";
                }

                // Old content is cleared before the new result is filled in.
                dataSet.Clear();
                myAdapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                // Failures are shown here and not passed on.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed whether or not the fetch succeeded.
                myConnection.Close();
            }
        }

        /// <summary>
        /// Adds an ODBC table to the data set.
        /// </summary>
        /// <param name="dataSet">The DataSet to add the table to.</param>
        /// <param name="queryName">The query that the table is to contain.</param>
        private void AddOdbcTable(ref DataSet dataSet, string queryName)
        {
            // Same flow as AddSqlTable, using the ODBC string from the last connect.
            OdbcConnection myConnection = new OdbcConnection(connectionString);

            try
            {
                myConnection.Open();
                OdbcDataAdapter myAdapter = new OdbcDataAdapter(myConnection.CreateCommand());

                //Select the default selected item if the names is currently not known.
                //Used on connect when no item is selected.
                if (queryName == null)
                {
                    // Unlike the SQL and OLE DB variants, an empty list leaves queryName null. The
                    // concatenations below then treat it as empty text.
                    if (queriesListView.SelectedItems.Count > 0)
                        queryName = queriesListView.SelectedItems[0].Text;
                    else if (queriesListView.Items.Count > 0)
                        queryName = queriesListView.Items[queriesListView.Items.Count - 1].Text;
                }

                // The DataSetName decides the table query versus the parameter query.
                if (dataSet.DataSetName == "Database")
                {
                    myAdapter.SelectCommand.CommandText = didEditor.CommonStrings.DefaultSelectCommand + queryName;
                }
                else
                {
                    myAdapter.SelectCommand.CommandText =
                        didEditor.CommonStrings.ParameterSelectCommand + EscapeSqlLiteral(queryName) + "'";
                }

                // Old content is cleared before the new result is filled in.
                dataSet.Clear();
                myAdapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                // Failures are shown here and not passed on.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed whether or not the fetch succeeded.
                myConnection.Close();
            }
        }

        /// <summary>
        /// Calls the the appropriate connection method depending on the connection type.
        /// </summary>
        private void CallAppropriateDatabaseConnection()
        {
            // Shared by Connect, the filter button and RadioButtonChange. Every refresh is a full
            // new connection and refetch of both lists.
            try
            {
                // Makes a call to the appropriate SQL Connect Method.
                if (connectionType == didEditor.CommonStrings.SQL)
                {
                    OpenSqlConnection();
                }
                // Makes a call to the appropriate OLE DB Connect Method.
                else if (connectionType == didEditor.CommonStrings.OLE_DB)
                {
                    OpenOleDbConnection();
                }
                // Makes a call to the appropriate ODBC Connect Method.
                else if (connectionType == didEditor.CommonStrings.ODBC)
                {
                    OpenOdbcConnection();
                }
                else
                {
                    // A null or unmatched connectionType ends up in the message box below, like
                    // any connection failure.
                    throw new NotImplementedException("The current database connection type is not supported.");
                }
            }
            catch (Exception ex)
            {
                // Every exception is turned into a message here, so callers such as
                // connectButton_Click never receive one from this method.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Translate the database field type to the CLR type.
        /// </summary>
        /// <param name="dataType">The database field type to translate.</param>
        /// <returns>A string representing the CLR type.</returns>
        public static string GetSystemType(string dataType)
        {
            // Stays null when no case matches, and callers store that null as the parameter type.
            string returnType = null;

            // The match ignores case. For example, "NVarChar" becomes "nvarchar" and maps to
            // "System.String". A null dataType would throw here.
            switch (dataType.ToLower())
            {
                case ("bigint"): returnType = "System.Int64"; break;
                case ("binary"): returnType = "System.Byte[]"; break;
                case ("bit"): returnType = "System.Boolean"; break;
                case ("boolean"): returnType = "System.Boolean"; break;
                case ("bstr"): returnType = "System.String"; break;
                case ("char"): returnType = "System.String"; break;
                case ("currency"): returnType = "System.Decimal"; break;
                case ("date"): returnType = "System.DateTime"; break;
                case ("datetime"): returnType = "System.DateTime"; break;
                case ("dbdate"): returnType = "System.DateTime"; break;
                case ("dbtime"): returnType = "System.DateTime"; break;
                case ("dbtimestamp"): returnType = "System.DateTime"; break;
                case ("decimal"): returnType = "System.Decimal"; break;
                case ("double"): returnType = "System.Double"; break;
                case ("error"): returnType = "System.Exception"; break;
                case ("filetime"): returnType = "System.DateTime"; break;
                // A database float is double precision; "real" is the single-precision type.
                case ("float"): returnType = "System.Double"; break;
                case ("guid"): returnType = "System.Guid"; break;
                case ("image"): returnType = "System.Byte[]"; break;
                case ("int"): returnType = "System.Int32"; break;
                case ("integer"): returnType = "System.Int32"; break;
                case ("longvarbinary"): returnType = "System.Byte[]"; break;
                case ("longvarchar"): returnType = "System.String"; break;
                case ("longvarwchar"): returnType = "System.String"; break;
                case ("money"): returnType = "System.Decimal"; break;
                case ("nchar"): returnType = "System.String"; break;
                case ("ntext"): returnType = "System.String"; break;
                case ("numeric"): returnType = "System.Decimal"; break;
                case ("nvarchar"): returnType = "System.String"; break;
                case ("propvariant"): returnType = "System.Object"; break;
                case ("real"): returnType = "System.Single"; break;
                case ("single"): returnType = "System.Single"; break;
                case ("smalldatetime"): returnType = "System.DateTime"; break;
                case ("smallint"): returnType = "System.Int16"; break;
                case ("smallmoney"): returnType = "System.Decimal"; break;
                case ("text"): returnType = "System.String"; break;
                case ("time"): returnType = "System.DateTime"; break;
                // "timestamp" is a binary row-version type here, not a date, so it maps to a byte
                // array.
                case ("timestamp"): returnType = "System.Byte[]"; break;
                case ("tinyint"): returnType = "System.Byte"; break;
                case ("uniqueidentifier"): returnType = "System.Guid"; break;
                case ("unsignedbigint"): returnType = "System.UInt64"; break;
                case ("unsignedint"): returnType = "System.UInt32"; break;
                case ("unsignedsmallint"): returnType = "System.UInt16"; break;
                case ("unsignedtinyint"): returnType = "System.Byte"; break;
                case ("varbinary"): returnType = "System.Byte[]"; break;
                case ("varchar"): returnType = "System.String"; break;
                case ("variant"): returnType = "System.Object"; break;
                case ("varnumeric"): returnType = "System.Decimal"; break;
                case ("varwchar"): returnType = "System.String"; break;
                case ("wchar"): returnType = "System.String"; break;
            }

            return returnType;
        }

        /// <summary>
        /// If the user changes the radio button selection to populate from the queries (not stored procedures) or vice-versa, this 
        /// hits the database and populates accordingly.
        /// </summary>
        private void RadioButtonChange()
        {
            try
            {
                // The filter is cleared before the refetch, so the new mode lists every name.
                filterStringTextBox.Clear();
                // Both lists are emptied so no item from the other mode stays visible or ticked.
                parametersListView.SelectedItems.Clear();
                parametersListView.Items.Clear();
                queriesListView.SelectedItems.Clear();
                queriesListView.Items.Clear();

                //should parameters be enabled?
                if (!databaseRadioButton.Checked)
                    parametersListView.Enabled = true;
                else
                    parametersListView.Enabled = false;

                // Refetches both lists and fills the left list for the mode now checked.
                CallAppropriateDatabaseConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Updates the parameter list view when the user chooses a new item in the 
        /// query listView.
        /// </summary>
        private void ParamsListViewUpdate(string newSelectionString)
        {
            // Tables have no parameter list here. Only procedure mode fetches anything.
            if (procedureRadioButton.Checked)
            {
                // Suppresses parametersListView_ItemChecked while the list is rebuilt and its
                // ticks are set.
                populatingListViewItems = true;

                // Passing null makes the fetch methods read the name from the current selection,
                // which is the item that raised this update. The procedure list in
                // procedureDataSet is replaced with that procedure's parameter rows.
                AddTableToDataSet(ref procedureDataSet, null);
                PopulateParametersListView(newSelectionString);

                populatingListViewItems = false;
            }
            else
            {
                // In table mode the right list is simply cleared.
                parametersListView.Items.Clear();
            }
        }

        private void queriesListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Runs for user ticks and for each tick set by PopulateQueriesListBox.
            UpdateOKButtonStatus();
        }

        /// <summary>
        /// Enables OK exactly when at least one query is ticked.
        /// </summary>
        void UpdateOKButtonStatus()
        {
            if (queriesListView.Items.Count > 0)
            {
                // Each unticked item seen before the first ticked one sets false, and the first
                // ticked item sets true and ends the loop. For example, [off, on, off] gives
                // false, then true, then stops.
                for (int c = 0; c < queriesListView.Items.Count; c++)
                {
                    if (queriesListView.Items[c].Checked)
                    {
                        okButton.Enabled = true;
                        // Jumping c to Count ends the loop, so the true state is not overwritten
                        // by later unticked items.
                        c = queriesListView.Items.Count; // a checked query was found, stop searching.
                    }
                    else
                    {
                        okButton.Enabled = false;
                    }
                }
            }
            else
            {
                okButton.Enabled = false;
            }

        }

        #region Unchecked Parameter Stuff
        //This is for building a list of unchecked 
        //parameters that are not stored in the Project, so the selection will stay despite clicking
        //back and forth.  If the user cancels it is then deleted.

        private void parametersListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Each user tick change toggles the parameter's entry in the selected query's record.
            // A name already recorded is removed as re-ticked; otherwise it is added as unticked.
            bool found = false, foundQuery = false;
            // Changes made while lists are being rebuilt are ignored, so only real user clicks are
            // recorded.
            if (!populatingListViewItems)
            {
                if (unCheckedParameters.Count > 0)
                {
                    //search for query name in the string
                    for (int q = 0; q < unCheckedParameters.Count; q++)
                    {
                        DisabledParameters disabledQuery = (DisabledParameters)unCheckedParameters[q];
                        // Requires a selected query. Parameters are shown only for a selected
                        // procedure, so one normally exists when the user clicks.
                        if (disabledQuery.queryName == queriesListView.SelectedItems[0].Text)
                        {
                            foundQuery = true;

                            for (int i = 0; i < disabledQuery.theParameters.Count; i++)
                            {
                                string paramName = (string)disabledQuery.theParameters[i];
                                if (paramName == e.Item.Text)
                                {
                                    found = true;
                                    // For example, unticking "id" on a procedure records ["id"].
                                    // Ticking it again removes "id" here, the list becomes empty,
                                    // and the whole entry is dropped.
                                    disabledQuery.theParameters.Remove(paramName);
                                    if (disabledQuery.theParameters.Count == 0)
                                    {
                                        // Default struct equality matches this copy to the stored
                                        // entry, because both hold the same name and the same list
                                        // reference.
                                        unCheckedParameters.Remove(disabledQuery);
                                    }
                                }
                            }

                            if (!found)
                            {
                                // Not recorded yet, so this change is an untick and the name is
                                // added.
                                disabledQuery.theParameters.Add(e.Item.Text);
                            }
                        }
                    }
                    if (!foundQuery)
                    {
                        // No record exists for this query yet, so one is created.
                        addNewUnCheckedParameter(e.Item.Text);
                    }
                }

                else
                {
                    // The list is empty, so this change must be the first untick of this dialog.
                    addNewUnCheckedParameter(e.Item.Text);
                }
            }
        }

        /// <summary>
        /// Creates the record for the selected query with its first unticked parameter. Callers use
        /// it only when no record for that query exists.
        /// </summary>
        private void addNewUnCheckedParameter(string newParam)
        {
            DisabledParameters newDisabledQuery = new DisabledParameters();
            newDisabledQuery.queryName = queriesListView.SelectedItems[0].Text;

            newDisabledQuery.theParameters = new ArrayList();
            newDisabledQuery.theParameters.Add(newParam);
            unCheckedParameters.Add(newDisabledQuery);
        }

        /// <summary>
        /// Returns true when paramName is recorded as unticked for queryName, using exact string
        /// comparison. It is used both to restore ticks in the right list and to leave parameters
        /// out in AddQueryToDid.
        /// </summary>
        private bool SearchUncheckedParameters(string queryName, string paramName)
        {
            try
            {
                foreach (DisabledParameters disabledQuery in unCheckedParameters)
                {
                    if (disabledQuery.queryName == queryName)
                    {
                        foreach (string parameter in disabledQuery.theParameters)
                        {
                            if (parameter == paramName)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure during the search counts as not unticked, so the parameter would be
                // ticked and added.
                MessageBox.Show(ex.Message);
                return false;
            }
            return false;
        }

        #endregion

    }

    #endregion //non-event methods
}
