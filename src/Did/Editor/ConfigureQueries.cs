using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Privifen.Library.Data.Did;

namespace Privifen.Did.Editor
{
    /// <summary>
    /// This class is intended to allow users of the did editor to configure
    /// queries that are defined in the data interface definition.
    /// </summary>
    public class ConfigureQueries : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Contains a list of all the queries. The user can select one to look at.
        /// </summary>
        private ListBox QueriesListBox;
        
        /// <summary>
        /// The name is disabled for editing because it identifies the query. The parameter and
        /// result editors are opened with it as the key.
        /// </summary>
        private TextBox QueryNameText;
        private TextBox CategoryText;
        private TextBox DescriptionText;
        private TextBox QueryTextText;
        private TextBox QueryTypeText;
        private TextBox QueryIntervalText;
        private CheckBox DynamicCheckBox;

        private Label QueryNameLabel;
        private Label CategoryLabel;
        private Label DescriptionLabel;
        private Label QueryTextLabel;
        private Label QueryTypeLabel;
        private Label QueryIntervalLabel;

        // This was added to handle the new values query column in a did.
        private Label ValuesQueryLabel;
        
        private CheckBox ShowCheckBox;
        private GroupBox QueriesGroupBox;

        // These buttons allow the user to configure parameters and results.
        private Button ConfigureResultsButton;
        private Button ConfigureParametersButton;

        private GroupBox queryMetaDataGroupBox;

        // These buttons are enabled and disabled as needed.
        private Button saveButton;
        private Button closeButton;

        // This is the class the loads this form.
        private DidEditorMainForm didEditor;

        // This is the did that has been read in. It's holds all of the queries
        // and informaton about all of the queries. It's supposed to be synced
        // with the did and the entire form.
        private DataInterfaceDefinition did;

        // This is set true when a query is selected from the query list box
        // and a user edits a field. This is used to determine if they want
        // to save the did before they leave.
        private bool fieldsChanged;

        // This will allow the code to keep track of the index of the most
        // recently viewed query. It can then get the query by searching with
        // this index and ask the user if they would like to save.
        private int selectedQueryIndex;

        /// <summary>
        /// This button lets users fill the values query combo box with the
        /// queries available in the database.
        /// </summary>
        private Button valuesQueryButton;

        /// <summary>
        /// This is a combo box that contains the avaialbe values queries
        /// that are associated with the did.
        /// </summary>
        private ComboBox valuesQueryCombo;
        private TextBox BaseOffsetText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.QueriesListBox = new System.Windows.Forms.ListBox();
            this.QueryNameText = new System.Windows.Forms.TextBox();
            this.CategoryText = new System.Windows.Forms.TextBox();
            this.DescriptionText = new System.Windows.Forms.TextBox();
            this.QueryTextText = new System.Windows.Forms.TextBox();
            this.QueryTypeText = new System.Windows.Forms.TextBox();
            this.QueryIntervalText = new System.Windows.Forms.TextBox();
            this.DynamicCheckBox = new System.Windows.Forms.CheckBox();
            this.QueryNameLabel = new System.Windows.Forms.Label();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.QueryTextLabel = new System.Windows.Forms.Label();
            this.QueryTypeLabel = new System.Windows.Forms.Label();
            this.QueryIntervalLabel = new System.Windows.Forms.Label();
            this.ValuesQueryLabel = new System.Windows.Forms.Label();
            this.ShowCheckBox = new System.Windows.Forms.CheckBox();
            this.QueriesGroupBox = new System.Windows.Forms.GroupBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.queryMetaDataGroupBox = new System.Windows.Forms.GroupBox();
            this.valuesQueryCombo = new System.Windows.Forms.ComboBox();
            this.valuesQueryButton = new System.Windows.Forms.Button();
            this.ConfigureResultsButton = new System.Windows.Forms.Button();
            this.ConfigureParametersButton = new System.Windows.Forms.Button();
            this.BaseOffsetText = new System.Windows.Forms.TextBox();
            Label BaseOffsetLabel = new Label();
            this.QueriesGroupBox.SuspendLayout();
            this.queryMetaDataGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // QueriesListBox
            // 
            this.QueriesListBox.FormattingEnabled = true;
            this.QueriesListBox.Location = new System.Drawing.Point(6, 27);
            this.QueriesListBox.Name = "QueriesListBox";
            this.QueriesListBox.Size = new System.Drawing.Size(273, 446);
            this.QueriesListBox.TabIndex = 0;
            this.QueriesListBox.SelectedIndexChanged += new System.EventHandler(this.QueriesListBox_SelectedIndexChanged);
            // 
            // QueryNameText
            // 
            this.QueryNameText.Enabled = false;
            this.QueryNameText.Location = new System.Drawing.Point(90, 19);
            this.QueryNameText.Name = "QueryNameText";
            this.QueryNameText.Size = new System.Drawing.Size(326, 20);
            this.QueryNameText.TabIndex = 1;
            this.QueryNameText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryNameText_KeyDown);
            // 
            // CategoryText
            // 
            this.CategoryText.Location = new System.Drawing.Point(90, 58);
            this.CategoryText.Name = "CategoryText";
            this.CategoryText.Size = new System.Drawing.Size(326, 20);
            this.CategoryText.TabIndex = 3;
            this.CategoryText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CategoryText_KeyDown);
            // 
            // DescriptionText
            // 
            this.DescriptionText.Location = new System.Drawing.Point(90, 97);
            this.DescriptionText.Name = "DescriptionText";
            this.DescriptionText.Size = new System.Drawing.Size(326, 20);
            this.DescriptionText.TabIndex = 5;
            this.DescriptionText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DescriptionText_KeyDown);
            // 
            // QueryTextText
            // 
            this.QueryTextText.Location = new System.Drawing.Point(90, 136);
            this.QueryTextText.Name = "QueryTextText";
            this.QueryTextText.Size = new System.Drawing.Size(326, 20);
            this.QueryTextText.TabIndex = 7;
            this.QueryTextText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryTextText_KeyDown);
            // 
            // QueryTypeText
            // 
            this.QueryTypeText.Location = new System.Drawing.Point(90, 175);
            this.QueryTypeText.Name = "QueryTypeText";
            this.QueryTypeText.Size = new System.Drawing.Size(326, 20);
            this.QueryTypeText.TabIndex = 9;
            this.QueryTypeText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryTypeText_KeyDown);
            // 
            // QueryIntervalText
            // 
            this.QueryIntervalText.Location = new System.Drawing.Point(90, 214);
            this.QueryIntervalText.Name = "QueryIntervalText";
            this.QueryIntervalText.Size = new System.Drawing.Size(326, 20);
            this.QueryIntervalText.TabIndex = 11;
            this.QueryIntervalText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryIntervalText_KeyDown);
            // 
            // DynamicCheckBox
            // 
            this.DynamicCheckBox.AutoSize = true;
            this.DynamicCheckBox.Location = new System.Drawing.Point(90, 320);
            this.DynamicCheckBox.Name = "DynamicCheckBox";
            this.DynamicCheckBox.Size = new System.Drawing.Size(67, 17);
            this.DynamicCheckBox.TabIndex = 14;
            this.DynamicCheckBox.Text = "Dynamic";
            this.DynamicCheckBox.UseVisualStyleBackColor = true;
            this.DynamicCheckBox.Click += new System.EventHandler(this.DynamicCheckBox_Click);
            // 
            // QueryNameLabel
            // 
            this.QueryNameLabel.AutoSize = true;
            this.QueryNameLabel.Location = new System.Drawing.Point(11, 22);
            this.QueryNameLabel.Name = "QueryNameLabel";
            this.QueryNameLabel.Size = new System.Drawing.Size(69, 13);
            this.QueryNameLabel.TabIndex = 0;
            this.QueryNameLabel.Text = "Query Name:";
            // 
            // CategoryLabel
            // 
            this.CategoryLabel.AutoSize = true;
            this.CategoryLabel.Location = new System.Drawing.Point(11, 61);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.Size = new System.Drawing.Size(52, 13);
            this.CategoryLabel.TabIndex = 2;
            this.CategoryLabel.Text = "Category:";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Location = new System.Drawing.Point(11, 100);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(63, 13);
            this.DescriptionLabel.TabIndex = 4;
            this.DescriptionLabel.Text = "Description:";
            // 
            // QueryTextLabel
            // 
            this.QueryTextLabel.AutoSize = true;
            this.QueryTextLabel.Location = new System.Drawing.Point(11, 139);
            this.QueryTextLabel.Name = "QueryTextLabel";
            this.QueryTextLabel.Size = new System.Drawing.Size(59, 13);
            this.QueryTextLabel.TabIndex = 6;
            this.QueryTextLabel.Text = "QueryText:";
            // 
            // QueryTypeLabel
            // 
            this.QueryTypeLabel.AutoSize = true;
            this.QueryTypeLabel.Location = new System.Drawing.Point(11, 178);
            this.QueryTypeLabel.Name = "QueryTypeLabel";
            this.QueryTypeLabel.Size = new System.Drawing.Size(65, 13);
            this.QueryTypeLabel.TabIndex = 8;
            this.QueryTypeLabel.Text = "Query Type:";
            // 
            // QueryIntervalLabel
            // 
            this.QueryIntervalLabel.AutoSize = true;
            this.QueryIntervalLabel.Location = new System.Drawing.Point(11, 217);
            this.QueryIntervalLabel.Name = "QueryIntervalLabel";
            this.QueryIntervalLabel.Size = new System.Drawing.Size(76, 13);
            this.QueryIntervalLabel.TabIndex = 10;
            this.QueryIntervalLabel.Text = "Query Interval:";
            // 
            // ValuesQueryLabel
            // 
            this.ValuesQueryLabel.AutoSize = true;
            this.ValuesQueryLabel.Location = new System.Drawing.Point(10, 288);
            this.ValuesQueryLabel.Name = "ValuesQueryLabel";
            this.ValuesQueryLabel.Size = new System.Drawing.Size(70, 13);
            this.ValuesQueryLabel.TabIndex = 12;
            this.ValuesQueryLabel.Text = "Values Query";
            // 
            // ShowCheckBox
            // 
            this.ShowCheckBox.AutoSize = true;
            this.ShowCheckBox.Location = new System.Drawing.Point(190, 320);
            this.ShowCheckBox.Name = "ShowCheckBox";
            this.ShowCheckBox.Size = new System.Drawing.Size(53, 17);
            this.ShowCheckBox.TabIndex = 15;
            this.ShowCheckBox.Text = "Show";
            this.ShowCheckBox.UseVisualStyleBackColor = true;
            this.ShowCheckBox.Click += new System.EventHandler(this.ShowCheckBox_Click);
            // 
            // QueriesGroupBox
            // 
            this.QueriesGroupBox.Controls.Add(this.closeButton);
            this.QueriesGroupBox.Controls.Add(this.saveButton);
            this.QueriesGroupBox.Controls.Add(this.QueriesListBox);
            this.QueriesGroupBox.Controls.Add(this.queryMetaDataGroupBox);
            this.QueriesGroupBox.Location = new System.Drawing.Point(1, 5);
            this.QueriesGroupBox.Name = "QueriesGroupBox";
            this.QueriesGroupBox.Size = new System.Drawing.Size(753, 494);
            this.QueriesGroupBox.TabIndex = 0;
            this.QueriesGroupBox.TabStop = false;
            this.QueriesGroupBox.Text = "Queries Information";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(562, 443);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(147, 30);
            this.closeButton.TabIndex = 20;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(325, 443);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(147, 30);
            this.saveButton.TabIndex = 21;
            this.saveButton.Text = "&Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // queryMetaDataGroupBox
            // 
            this.queryMetaDataGroupBox.Controls.Add(this.valuesQueryCombo);
            this.queryMetaDataGroupBox.Controls.Add(this.valuesQueryButton);
            this.queryMetaDataGroupBox.Controls.Add(this.ValuesQueryLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.ConfigureResultsButton);
            this.queryMetaDataGroupBox.Controls.Add(BaseOffsetLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryIntervalLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.ConfigureParametersButton);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryTypeLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.ShowCheckBox);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryTextLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.DescriptionLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.CategoryLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.DynamicCheckBox);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryNameLabel);
            this.queryMetaDataGroupBox.Controls.Add(this.BaseOffsetText);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryIntervalText);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryTypeText);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryTextText);
            this.queryMetaDataGroupBox.Controls.Add(this.DescriptionText);
            this.queryMetaDataGroupBox.Controls.Add(this.CategoryText);
            this.queryMetaDataGroupBox.Controls.Add(this.QueryNameText);
            this.queryMetaDataGroupBox.Location = new System.Drawing.Point(293, 16);
            this.queryMetaDataGroupBox.Name = "queryMetaDataGroupBox";
            this.queryMetaDataGroupBox.Size = new System.Drawing.Size(431, 409);
            this.queryMetaDataGroupBox.TabIndex = 1;
            this.queryMetaDataGroupBox.TabStop = false;
            this.queryMetaDataGroupBox.Text = "Query Metadata";
            // 
            // valuesQueryCombo
            // 
            this.valuesQueryCombo.FormattingEnabled = true;
            this.valuesQueryCombo.Location = new System.Drawing.Point(90, 281);
            this.valuesQueryCombo.Name = "valuesQueryCombo";
            this.valuesQueryCombo.Size = new System.Drawing.Size(303, 21);
            this.valuesQueryCombo.Sorted = true;
            this.valuesQueryCombo.TabIndex = 19;
            this.valuesQueryCombo.SelectedIndexChanged += new System.EventHandler(this.valuesQueryCombo_SelectedIndexChanged);
            this.valuesQueryCombo.TextChanged += new System.EventHandler(this.valuesQueryCombo_TextChanged);
            // 
            // valuesQueryButton
            // 
            this.valuesQueryButton.Location = new System.Drawing.Point(399, 281);
            this.valuesQueryButton.Name = "valuesQueryButton";
            this.valuesQueryButton.Size = new System.Drawing.Size(24, 21);
            this.valuesQueryButton.TabIndex = 18;
            this.valuesQueryButton.Text = "...";
            this.valuesQueryButton.UseVisualStyleBackColor = true;
            this.valuesQueryButton.Click += new System.EventHandler(this.valuesQueryButton_Click);
            // 
            // ConfigureResultsButton
            // 
            this.ConfigureResultsButton.Location = new System.Drawing.Point(269, 365);
            this.ConfigureResultsButton.Name = "ConfigureResultsButton";
            this.ConfigureResultsButton.Size = new System.Drawing.Size(147, 30);
            this.ConfigureResultsButton.TabIndex = 17;
            this.ConfigureResultsButton.Text = "Configure &Results";
            this.ConfigureResultsButton.UseVisualStyleBackColor = true;
            this.ConfigureResultsButton.Click += new System.EventHandler(this.ConfigureResultsButton_Click);
            // 
            // ConfigureParametersButton
            // 
            this.ConfigureParametersButton.Location = new System.Drawing.Point(32, 365);
            this.ConfigureParametersButton.Name = "ConfigureParametersButton";
            this.ConfigureParametersButton.Size = new System.Drawing.Size(147, 30);
            this.ConfigureParametersButton.TabIndex = 16;
            this.ConfigureParametersButton.Text = "Configure &Parameters";
            this.ConfigureParametersButton.UseVisualStyleBackColor = true;
            this.ConfigureParametersButton.Click += new System.EventHandler(this.ConfigureParametersButton_Click);
            // 
            // BaseOffsetText
            // 
            this.BaseOffsetText.Location = new System.Drawing.Point(90, 248);
            this.BaseOffsetText.Name = "BaseOffsetText";
            this.BaseOffsetText.Size = new System.Drawing.Size(326, 20);
            this.BaseOffsetText.TabIndex = 11;
            this.BaseOffsetText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryIntervalText_KeyDown);
            // 
            // BaseOffsetLabel
            // 
            BaseOffsetLabel.AutoSize = true;
            BaseOffsetLabel.Location = new System.Drawing.Point(11, 251);
            BaseOffsetLabel.Name = "label1";
            BaseOffsetLabel.Size = new System.Drawing.Size(65, 13);
            BaseOffsetLabel.TabIndex = 10;
            BaseOffsetLabel.Text = "Base Offset:";

            // 
            // ConfigureQueries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 511);
            this.Controls.Add(this.QueriesGroupBox);
            this.Name = "ConfigureQueries";
            this.Text = "Queries Information";
            this.QueriesGroupBox.ResumeLayout(false);
            this.queryMetaDataGroupBox.ResumeLayout(false);
            this.queryMetaDataGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="theEditor">Reference to did editor form.</param>
        /// <param name="newDid">This is the did data type loaded from 
        /// a file.</param>
        public ConfigureQueries(DidEditorMainForm theEditor,
            DataInterfaceDefinition newDid)
        {
            InitializeComponent();
            // The metadata controls stay disabled until a query is selected. Without a selection
            // there is no row for edits or for the parameter and result editors to target.
            queryMetaDataGroupBox.Enabled = false;
            // The save button is enabled only by FieldsChanged and disabled again after a save or
            // a new selection.
            saveButton.Enabled = false;
            didEditor = theEditor;
            did = newDid;
        }

        /// <summary>
        /// This method will simply initialize the instance members of the 
        /// class and fill in the queries list.
        /// </summary>
        public void InitDialogMembers()
        {
            // Items are appended and never cleared here, so calling this a second time lists every
            // query twice.
            PopulateQueriesListBox();
            fieldsChanged = false;
            // Index 0 is only a starting value. The first selection overwrites it before any save
            // can use it.
            selectedQueryIndex = 0;
        }

        /// <summary>
        /// This will allow the user to determine which type of database to
        /// connect to during a first time opening. It will update the value
        /// of connectData to the new connection.
        /// </summary>
        /// <param name="connectData">Contains information about the database
        /// setup.</param>
        public static void OpenDatabaseConnection(ref ConnectionInfo connectData)
        {
            // The wizard only appears when no connection type has been chosen yet. A type that is
            // set, even an empty one, skips it, and the caller checks for that separately.
            if (connectData.connectionType == null)
            {
                WizardDatabaseConnection dbOpenWizard =
                    new WizardDatabaseConnection(null, true);

                // Bring up a dialog asking the user to choose a database to
                // use.
                dbOpenWizard.ShowDialog();

                // Whatever the wizard returns replaces the caller's connection through the ref
                // parameter, even if the user closed the wizard without choosing anything.
                connectData = dbOpenWizard.NewConnection;
            }
        }

        /// <summary>
        /// This method allows the program to get all queries and 
        /// populate the input control.
        /// </summary>
        /// <param name="connectData">This has all of the information about the
        /// database connectivity.</param>
        /// <param name="valueQueryCombo">The control to populate with the 
        /// queries.</param>
        public static void PopulateValuesQueryComboBox(ConnectionInfo connectData,
                                                       ComboBox valueQueryCombo)
        {
            // The Dataset class is a collection class for datatables.
            DataSet tempDataset = new DataSet();

            // Puts all of the values queries into tempDataset.
            GetAllQueries(tempDataset, connectData);

            // Fill in the combo with the queries that were read.
            PopulateAControl.ComboBoxQueries(valueQueryCombo,
                                             tempDataset,
                                             null,
                                             true,
                                             connectData.queryType);
        }
        
        /// <summary>
        /// This method connects to a query table and stores all values queries
        /// in the input dataset.
        /// </summary>
        /// <param name="tempDataset">All of the query information will be stored here.</param>
        /// <param name="connectData">This has all of the information about the
        /// database connectivity.</param>
        public static void GetAllQueries(DataSet tempDataset, ConnectionInfo connectData)
        {
            DatabaseConnect dbConnect = new DatabaseConnect();

            dbConnect.SetConnectionInfo(connectData);

            // The dataset is filled inside the connect call. The caller owns tempDataset and reads
            // the query table from it afterwards.
            dbConnect.OpenAppropriateConnection(tempDataset);
        }

        /// <summary>
        /// This is the method to call when the user selects an item from
        /// the queries list box.
        /// </summary>
        /// <param name="sender">This is the object that triggered this method call.</param>
        /// <param name="e">This object contains information about the triggered event.</param>
        private void QueriesListBox_SelectedIndexChanged(object sender,
            EventArgs e)
        {
            queryMetaDataGroupBox.Enabled = true;
            saveButton.Enabled = false;

            // This must run before PopulateTextBoxes. selectedQueryIndex still holds the
            // previously shown query, so pending edits are written to that row rather than to the
            // newly selected one.
            if ((QueryNameText.Text != null)
                && (QueryNameText.Text != string.Empty)
                && DataEntryQueryData.SaveAskUser(fieldsChanged))
            {
                // SaveNewEntries checks fieldsChanged again, so a confirmed prompt with nothing
                // changed writes nothing.
                SaveNewEntries();
            }

            // The list and did.Query.Rows share the same order because PopulateQueriesListBox adds
            // names in row order. That is why the list index can be used directly as the row
            // index.
            PopulateTextBoxes();
        }

        /// <summary>
        /// This will take the current index and use it to update the text
        /// boxes to be consistent with the new query selected.
        /// </summary>
        private void PopulateTextBoxes()
        {
            // This assumes that the queries list box is in correspondance
            // with the did.
            selectedQueryIndex = QueriesListBox.SelectedIndex;

            // If SelectedIndex is -1 or past the row count, the Rows indexer throws before the
            // null check below is reached.
            DataInterfaceDefinition.QueryRow query =
                (DataInterfaceDefinition.QueryRow)
                    (did.Query.Rows[selectedQueryIndex]);

            if (query != null)
            {
                QueryNameText.Text = query.name;
                CategoryText.Text = query.category;
                DescriptionText.Text = query.description;
                QueryTextText.Text = query.text;
                QueryTypeText.Text = query.type;
                QueryIntervalText.Text = query.interval.ToString();
                valuesQueryCombo.Text = query.valuesquery;
                BaseOffsetText.Text = query.baseoffset.ToString();

                if (query.dynamic)
                {
                    DynamicCheckBox.Checked = true;
                }
                else
                {
                    DynamicCheckBox.Checked = false;
                }

                if (query.show)
                {
                    ShowCheckBox.Checked = true;
                }
                else
                {
                    ShowCheckBox.Checked = false;
                }

                // Assigning Text to valuesQueryCombo above raises its TextChanged event, which
                // calls FieldsChanged. The flag is cleared here, after every assignment, so that
                // loading a query does not count as a user edit.
                fieldsChanged = false;
            }
        }

        /// <summary>
        /// This method will simply save the meta data changes that have
        /// occured since the last save.
        /// </summary>
        private void SaveNewEntries()
        {
            if (fieldsChanged)
            {
                DataInterfaceDefinition.QueryRow query =
                    (DataInterfaceDefinition.QueryRow)
                        did.Query.Rows[selectedQueryIndex];

                if (query != null)
                {
                    // uint.Parse throws on empty, non-numeric or negative text. Both numbers are
                    // read before any field is written, so such text leaves the row unchanged.
                    uint interval = uint.Parse(QueryIntervalText.Text);
                    uint baseOffset = uint.Parse(BaseOffsetText.Text);
                    // The name can't be edited, so it will remain the same.
                    query.category = CategoryText.Text;
                    query.description = DescriptionText.Text;
                    query.text = QueryTextText.Text;
                    query.type = QueryTypeText.Text;
                    query.interval = interval;
                    query.baseoffset = baseOffset;
                    query.valuesquery = valuesQueryCombo.Text;
                    query.dynamic = DynamicCheckBox.Checked;
                    query.show = ShowCheckBox.Checked;

                    fieldsChanged = false;
                    // After a successful save the button stays disabled until the next edit calls
                    // FieldsChanged.
                    saveButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This method will take the did's query cache and populate
        /// the list of queries. This method is syncing the user interface
        /// with the did and eliminating the intermediary step of passing
        /// a queries list to the constructor.
        /// </summary>
        private void PopulateQueriesListBox()
        {
            foreach (DataInterfaceDefinition.QueryRow query in did.Query.Rows)
            {
                // Only the name is shown. Row order in the did is the only link between a list
                // entry and its row.
                QueriesListBox.Items.Add(query.name);
            }
        }

        ///Each one of these methods corresponds to a single field. Each field
        ///is designed sot that as soon as a user presses a key when they are
        ///in a text box, then the form will set fieldsChanged to true and 
        ///enable the save button. This is turned off when fields are saved.

        private void QueryNameText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        private void CategoryText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        private void DescriptionText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        private void QueryTextText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        private void QueryTypeText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        /// <summary>
        /// BaseOffsetText is wired to this handler too, so typing in it also marks the fields as
        /// changed.
        /// </summary>
        private void QueryIntervalText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        private void ValuesQueryText_KeyDown(object sender, KeyEventArgs e)
        {
            FieldsChanged();
        }

        /// <summary>
        /// Whenever the check box is clicked, the form will need to know.
        /// </summary>
        /// <param name="sender">Object that triggers the method call.</param>
        /// <param name="e">Contains information about the method call.</param>
        private void DynamicCheckBox_Click(object sender, EventArgs e)
        {
            FieldsChanged();
        }

        /// <summary>
        /// This methods flags the fields as modified and allows a user to 
        /// save the meta data contents by clicking the save button.
        /// </summary>
        /// <param name="sender">Object that triggers the method call.</param>
        /// <param name="e">Contains information about the method call.</param>
        private void ShowCheckBox_Click(object sender, EventArgs e)
        {
            FieldsChanged();
        }

        /// <summary>
        /// This will only be called by the change of fields.
        /// </summary>
        private void FieldsChanged()
        {
            // Every edit handler goes through this method, which keeps the flag and the save
            // button's enabled state in step.
            fieldsChanged = true;
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Allows the user to configure the parameters for this specific query.
        /// </summary>
        /// <param name="sender">Object that triggers the method call.</param>
        /// <param name="e">Contains information about the method call.</param>
        private void ConfigureParametersButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The true argument opens the editor for parameters. The results button passes
                // false to the same dialog.
                DataEntryQueryData showParams = new DataEntryQueryData(
                    didEditor.CommonStrings,
                    didEditor,
                    did,
                    // Name of the query selected in this list.
                    QueriesListBox.SelectedItems[0].ToString(),
                    true,
                    didEditor.ConnectionInfo
                    );

                // Init runs before ShowDialog so the dialog's controls are filled before it
                // becomes visible.
                showParams.Init();
                showParams.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the dialog is shown to the user, and this
                // form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Allows the user to configure the results for this specific query.
        /// </summary>
        /// <param name="sender">Object that triggers the method call.</param>
        /// <param name="e">Contains information about the method call.</param>
        private void ConfigureResultsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The false argument opens the results side of the dialog that the parameters
                // button also uses.
                DataEntryQueryData showResults = new DataEntryQueryData(
                    didEditor.CommonStrings,
                    didEditor,
                    did,
                    // Name of the query selected in this list.
                    QueriesListBox.SelectedItems[0].ToString(),
                    false,
                    didEditor.ConnectionInfo
                    );
                showResults.Init();
                showResults.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes the form, offering to save any changed fields first.
        /// </summary>
        /// <param name="sender">Object that triggers the method call.</param>
        /// <param name="e">Contains information about the method call.</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // This checks to see if fields changed.
            if (DataEntryQueryData.SaveAskUser(fieldsChanged))
            {
                SaveNewEntries();
            }

            // Under Mono a modal form disposed without Close leaves its owner disabled.
            Close();
            Dispose();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // This has no effect unless something has been edited since the last save or
            // selection.
            SaveNewEntries();
        }

        private void valuesQueryButton_Click(object sender, EventArgs e)
        {
            // Before anything, try opening the database if need be:
            ConnectionInfo connectData = didEditor.ConnectionInfo;

            OpenDatabaseConnection(ref connectData);

            // Only proceed if the connection is not closed or could be successfully
            // opened.
            if (connectData.connectionType != null
                && connectData.connectionType.Length != 0)
            {
                // The combo is sorted, so filled queries appear alphabetically rather than in
                // table order.
                PopulateValuesQueryComboBox(connectData, valuesQueryCombo);
            }

            // This saves any opens made to the database.
            didEditor.ConnectionInfo = connectData;
        }

        /// <summary>
        /// If the user selects something new from the combo box, then we have
        /// to flag a fields changed event.
        /// </summary>
        /// <param name="sender">This is the object that triggered this method call.</param>
        /// <param name="e">This object contains information about the triggered event.</param>
        private void valuesQueryCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an entry from the list and typing text both mark the query as changed,
            // because either one alters the stored values query.
            FieldsChanged();
        }

        /// <summary>
        /// If the user type something in the combo box, then we have to flag
        /// a fields changed event as well.
        /// </summary>
        /// <param name="sender">This is the object that triggered this method call.</param>
        /// <param name="e">This object contains information about the triggered event.</param>
        private void valuesQueryCombo_TextChanged(object sender, EventArgs e)
        {
            FieldsChanged();
        }
    }
}
