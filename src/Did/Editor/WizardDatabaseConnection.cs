/*
 * A wizard dialog that collects a connection type and the provider, driver, server and database
 * names, then validates whichever fields the chosen type enables. Load fills the fields from the
 * editor's stored ConnectionInfo, the combo box handler decides which fields are editable, and
 * Next runs CheckForErrors before building a ConnectionInfo. In full mode it opens a connection,
 * hands the filled DataSet and the connection info to the main form and moves its WizardPageCount.
 * Settings-only mode changes nothing on the main form and exposes the result through
 * NewConnection. Back and Cancel always close the form; Next closes it only after validation
 * passes.
 */
namespace Privifen.Did.Editor {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using System.Data.Odbc;
	using Privifen.Sports.About;
	using System.Data;
	using System.Xml.Serialization;

	public class WizardDatabaseConnection : System.Windows.Forms.Form {
		#region Global member fields
		DidEditorMainForm					didEditor = null;
		DatabaseConnect						databaseConnection = null;
		DataSet								tempDataSet = null;
		/// <summary>
		/// When true, no handler writes to didEditor. The form only reads the stored connection on
		/// load and returns its result through NewConnection.
		/// </summary>
		bool								getConnectionInfoOnly = false;
		/// <summary>
		/// Stays at its default until Next passes validation and builds it. Callers should read
		/// NewConnection only after a successful Next.
		/// </summary>
		ConnectionInfo						newConnection;
		#endregion

		#region Windows Designer Generated Code: vars and methods
        private System.Windows.Forms.Label		serverLabel;
        private System.Windows.Forms.TextBox	serverTextBox;
        private System.Windows.Forms.Label		databaseLabel;
        private System.Windows.Forms.TextBox	databaseTextBox;
		private System.Windows.Forms.Button		nextButton;
		private System.Windows.Forms.Button		backButton;
		private System.Windows.Forms.StatusBarPanel statusBarPanel;
		private System.Windows.Forms.Label		titleLabel;
        private System.Windows.Forms.Label		descLabel;
		private System.Windows.Forms.StatusBar	statusBar;
		private System.Windows.Forms.Button		cancelButton;
        private System.Windows.Forms.Label		connectionLabel;
		private System.Windows.Forms.ComboBox	connectionComboBox;
		private System.Windows.Forms.Label		providerLabel;
		private System.Windows.Forms.TextBox	providerTextBox;
		private System.Windows.Forms.Label		driverLabel;
		private System.Windows.Forms.TextBox	driverTextBox;
		private System.Windows.Forms.GroupBox	connectionSetupGroupBox;
		private RadioButton						databaseRadio;
		private RadioButton						storedProcRadio;

		private System.ComponentModel.Container components;

		/// <summary>
		/// In settings-only mode there is no previous page, so Back is disabled and Next is
		/// relabelled to end the dialog.
		/// </summary>
		public WizardDatabaseConnection(DidEditorMainForm mainForm, bool connectionInfoOnly) {
			InitializeComponent();

			didEditor = mainForm;
			getConnectionInfoOnly = connectionInfoOnly;
			tempDataSet = new DataSet();
			databaseConnection = new DatabaseConnect();

			if (getConnectionInfoOnly) {
				backButton.Enabled = false;
				nextButton.Text = "Finish";
			}
		}

		public ConnectionInfo NewConnection {
			get {
				return (newConnection);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.descLabel = new System.Windows.Forms.Label();
			this.serverLabel = new System.Windows.Forms.Label();
			this.serverTextBox = new System.Windows.Forms.TextBox();
			this.databaseLabel = new System.Windows.Forms.Label();
			this.databaseTextBox = new System.Windows.Forms.TextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.backButton = new System.Windows.Forms.Button();
			this.titleLabel = new System.Windows.Forms.Label();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.connectionLabel = new System.Windows.Forms.Label();
			this.connectionComboBox = new System.Windows.Forms.ComboBox();
			this.providerLabel = new System.Windows.Forms.Label();
			this.providerTextBox = new System.Windows.Forms.TextBox();
			this.driverLabel = new System.Windows.Forms.Label();
			this.driverTextBox = new System.Windows.Forms.TextBox();
			this.connectionSetupGroupBox = new System.Windows.Forms.GroupBox();
			this.databaseRadio = new System.Windows.Forms.RadioButton();
			this.storedProcRadio = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).BeginInit();
			this.connectionSetupGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// descLabel
			// 
			this.descLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.descLabel.Location = new System.Drawing.Point(6, 17);
			this.descLabel.Name = "descLabel";
			this.descLabel.Size = new System.Drawing.Size(272, 48);
			this.descLabel.TabIndex = 0;
			this.descLabel.Text = "Please enter a connection type and the appropriate provider, driver, server, and" +
				" database names if they are available for input.";
			// 
			// serverLabel
			// 
			this.serverLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.serverLabel.Location = new System.Drawing.Point(6, 201);
			this.serverLabel.Name = "serverLabel";
			this.serverLabel.Size = new System.Drawing.Size(100, 23);
			this.serverLabel.TabIndex = 7;
			this.serverLabel.Text = "Server name:";
			// 
			// serverTextBox
			// 
			this.serverTextBox.Enabled = false;
			this.serverTextBox.Location = new System.Drawing.Point(102, 201);
			this.serverTextBox.Name = "serverTextBox";
			this.serverTextBox.Size = new System.Drawing.Size(176, 20);
			this.serverTextBox.TabIndex = 8;
			this.serverTextBox.Tag = "server";
			this.serverTextBox.Text = "(local)";
			// 
			// databaseLabel
			// 
			this.databaseLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.databaseLabel.Location = new System.Drawing.Point(6, 241);
			this.databaseLabel.Name = "databaseLabel";
			this.databaseLabel.Size = new System.Drawing.Size(100, 23);
			this.databaseLabel.TabIndex = 9;
			this.databaseLabel.Text = "Database name:";
			// 
			// databaseTextBox
			// 
			this.databaseTextBox.Enabled = false;
			this.databaseTextBox.Location = new System.Drawing.Point(102, 241);
			this.databaseTextBox.Name = "databaseTextBox";
			this.databaseTextBox.Size = new System.Drawing.Size(176, 20);
			this.databaseTextBox.TabIndex = 10;
			this.databaseTextBox.Tag = "database";
			this.databaseTextBox.Text = "TSN";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(408, 432);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nextButton.Location = new System.Drawing.Point(320, 432);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 4;
			this.nextButton.Text = "&Next >";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// backButton
			// 
			this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backButton.Location = new System.Drawing.Point(240, 432);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 3;
			this.backButton.Text = "< &Back";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// titleLabel
			// 
			this.titleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.titleLabel.Location = new System.Drawing.Point(16, 16);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(192, 32);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Connection Setup";
			// 
			// statusBar
			// 
			this.statusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.statusBar.Location = new System.Drawing.Point(0, 392);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(496, 22);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 2;
			// 
			// statusBarPanel
			// 
			this.statusBarPanel.Name = "statusBarPanel";
			// 
			// connectionLabel
			// 
			this.connectionLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.connectionLabel.Location = new System.Drawing.Point(6, 81);
			this.connectionLabel.Name = "connectionLabel";
			this.connectionLabel.Size = new System.Drawing.Size(100, 23);
			this.connectionLabel.TabIndex = 1;
			this.connectionLabel.Text = "Connection type:";
			// 
			// connectionComboBox
			// 
			this.connectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.connectionComboBox.Items.AddRange(new object[] {
            "SQL",
            "OLE DB",
            "ODBC",
            "CUSTOM"});
			this.connectionComboBox.Location = new System.Drawing.Point(102, 81);
			this.connectionComboBox.Name = "connectionComboBox";
			this.connectionComboBox.Size = new System.Drawing.Size(176, 21);
			this.connectionComboBox.TabIndex = 2;
			this.connectionComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionComboBox_SelectedIndexChanged);
			// 
			// providerLabel
			// 
			this.providerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.providerLabel.Location = new System.Drawing.Point(6, 121);
			this.providerLabel.Name = "providerLabel";
			this.providerLabel.Size = new System.Drawing.Size(100, 23);
			this.providerLabel.TabIndex = 3;
			this.providerLabel.Text = "Provider name:";
			// 
			// providerTextBox
			// 
			this.providerTextBox.Enabled = false;
			this.providerTextBox.Location = new System.Drawing.Point(102, 121);
			this.providerTextBox.Name = "providerTextBox";
			this.providerTextBox.Size = new System.Drawing.Size(176, 20);
			this.providerTextBox.TabIndex = 4;
			this.providerTextBox.Tag = "provider";
			// 
			// driverLabel
			// 
			this.driverLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.driverLabel.Location = new System.Drawing.Point(6, 161);
			this.driverLabel.Name = "driverLabel";
			this.driverLabel.Size = new System.Drawing.Size(100, 23);
			this.driverLabel.TabIndex = 5;
			this.driverLabel.Text = "Driver name:";
			// 
			// driverTextBox
			// 
			this.driverTextBox.Enabled = false;
			this.driverTextBox.Location = new System.Drawing.Point(102, 161);
			this.driverTextBox.Name = "driverTextBox";
			this.driverTextBox.Size = new System.Drawing.Size(176, 20);
			this.driverTextBox.TabIndex = 6;
			this.driverTextBox.Tag = "driver";
			// 
			// connectionSetupGroupBox
			// 
			this.connectionSetupGroupBox.Controls.Add(this.databaseRadio);
			this.connectionSetupGroupBox.Controls.Add(this.storedProcRadio);
			this.connectionSetupGroupBox.Controls.Add(this.driverTextBox);
			this.connectionSetupGroupBox.Controls.Add(this.providerTextBox);
			this.connectionSetupGroupBox.Controls.Add(this.databaseTextBox);
			this.connectionSetupGroupBox.Controls.Add(this.serverTextBox);
			this.connectionSetupGroupBox.Controls.Add(this.driverLabel);
			this.connectionSetupGroupBox.Controls.Add(this.providerLabel);
			this.connectionSetupGroupBox.Controls.Add(this.connectionComboBox);
			this.connectionSetupGroupBox.Controls.Add(this.connectionLabel);
			this.connectionSetupGroupBox.Controls.Add(this.databaseLabel);
			this.connectionSetupGroupBox.Controls.Add(this.serverLabel);
			this.connectionSetupGroupBox.Controls.Add(this.descLabel);
			this.connectionSetupGroupBox.Location = new System.Drawing.Point(10, 47);
			this.connectionSetupGroupBox.Name = "connectionSetupGroupBox";
			this.connectionSetupGroupBox.Size = new System.Drawing.Size(369, 329);
			this.connectionSetupGroupBox.TabIndex = 1;
			this.connectionSetupGroupBox.TabStop = false;
			this.connectionSetupGroupBox.Text = "Settings";
			// 
			// databaseRadio
			// 
			this.databaseRadio.AutoSize = true;
			this.databaseRadio.Checked = true;
			this.databaseRadio.Location = new System.Drawing.Point(48, 291);
			this.databaseRadio.Name = "databaseRadio";
			this.databaseRadio.Size = new System.Drawing.Size(106, 17);
			this.databaseRadio.TabIndex = 11;
			this.databaseRadio.TabStop = true;
			this.databaseRadio.Text = "Database Tables";
			this.databaseRadio.UseVisualStyleBackColor = true;
			// 
			// storedProcRadio
			// 
			this.storedProcRadio.AutoSize = true;
			this.storedProcRadio.Location = new System.Drawing.Point(212, 291);
			this.storedProcRadio.Name = "storedProcRadio";
			this.storedProcRadio.Size = new System.Drawing.Size(108, 17);
			this.storedProcRadio.TabIndex = 12;
			this.storedProcRadio.Text = "Stored Procedure";
			this.storedProcRadio.UseVisualStyleBackColor = true;
			// 
			// WizardDatabaseConnection
			// 
			this.AcceptButton = this.nextButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(494, 468);
			this.ControlBox = false;
			this.Controls.Add(this.connectionSetupGroupBox);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.backButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "WizardDatabaseConnection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import From Database Wizard";
			this.Load += new System.EventHandler(this.DatabaseConnection_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).EndInit();
			this.connectionSetupGroupBox.ResumeLayout(false);
			this.connectionSetupGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Events
		private void backButton_Click(object sender, EventArgs e) {
			if (!getConnectionInfoOnly) {
				// Steps the main form's wizard back one page, but only in full mode.
				didEditor.WizardPageCount -= 1;
			}
			
			this.Close();
			this.Dispose();
		}
		private void nextButton_Click(object sender, EventArgs e) {
			string connectionString = null;
			string connectionType = Convert.ToString(connectionComboBox.SelectedItem);
			bool hadErrors = this.CheckForErrors();
			QueryType qType = QueryType.DatabaseTable;
			
			if (!hadErrors) {
				try {
					statusBarPanel.Text = "Connecting...";

					if (databaseRadio.Checked) {
						qType = QueryType.DatabaseTable;
					} else {
						qType = QueryType.StoredProcedure;
					}
					
					// Settings-only mode opens no connection, so the connection string passed to
					// ConnectionInfo is null.
					if (getConnectionInfoOnly) {
						// No connection is opened here, so the connection string stays null.
						newConnection = new ConnectionInfo(
							providerTextBox.Text, 
							driverTextBox.Text, 
							serverTextBox.Text, 
							databaseTextBox.Text,
							connectionType, 
							null,
							qType);
					}else {
						databaseConnection.SetConnectionInfo(qType, providerTextBox.Text, driverTextBox.Text, serverTextBox.Text, databaseTextBox.Text, connectionComboBox.Text);
						// The returned string is stored in ConnectionInfo, and the same
						// tempDataSet that was passed in is handed to the main form below.
						connectionString = databaseConnection.OpenAppropriateConnection(tempDataSet);

						#region Save the connection info and tempDataSet
						didEditor.TempDataSet = tempDataSet;
						newConnection = new ConnectionInfo(
							providerTextBox.Text, 
							driverTextBox.Text, 
							serverTextBox.Text, 
							databaseTextBox.Text,
							connectionType, 
							connectionString,
							qType);
						didEditor.ConnectionInfo = newConnection;
						#endregion
						
						// The page count advances only if opening the connection did not throw. On
						// an exception the message is shown, the count is unchanged and the
						// finally block still closes the form.
						didEditor.WizardPageCount += 1;
					}
				}catch (Exception ex) {
					MessageBox.Show(ex.Message, "Error");
				}finally {
					this.Close();
					this.Dispose();
				}
			}
		}
		private void cancelButton_Click(object sender, EventArgs e) {
			if (!getConnectionInfoOnly) {
				// Cancel sets the count to -1 instead of decrementing it, which distinguishes
				// cancelling from going back one page.
				didEditor.WizardPageCount = -1;
			}
			
			this.Close();
			this.Dispose();
		}
		private void DatabaseConnection_Load(object sender, EventArgs e) {
			// The combo box is set first: on a drop-down list this selects the matching item and
			// fires SelectedIndexChanged, which clears the provider and driver boxes. The saved
			// values are then written after that clearing.
			if (didEditor != null && didEditor.ConnectionInfo.connectionType != null) {
				connectionComboBox.Text = didEditor.ConnectionInfo.connectionType;
				providerTextBox.Text = didEditor.ConnectionInfo.provider;
				driverTextBox.Text = didEditor.ConnectionInfo.driver;
				serverTextBox.Text = didEditor.ConnectionInfo.server;
				databaseTextBox.Text = didEditor.ConnectionInfo.database;
			}else {
				// Clearing replaces the designer defaults "(local)" and "TSN". All text boxes stay
				// disabled until a connection type is chosen.
				providerTextBox.Text = System.String.Empty;
				driverTextBox.Text = System.String.Empty;
				serverTextBox.Text = System.String.Empty;
				databaseTextBox.Text = System.String.Empty;

				databaseRadio.Checked = true;
			}

			statusBarPanel.Text = "No Connection";
			connectionComboBox.Focus();
		}
		private void connectionComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			string selectedItem = connectionComboBox.SelectedItem.ToString();
			Common common = new Common();
			
			serverTextBox.Enabled = true;
			databaseTextBox.Enabled = true;

			// SQL enables only the server and database boxes, and OLE DB also enables the provider
			// box. Any other item, such as ODBC or CUSTOM, enables the driver box instead. Boxes
			// that are disabled are cleared so that stale values are not saved.
			if (selectedItem == common.SQL) {
				providerTextBox.Enabled = false;
				providerTextBox.Clear();
				driverTextBox.Enabled = false;
				driverTextBox.Clear();

				serverTextBox.Focus();
			}else if (selectedItem == common.OLE_DB) {
				providerTextBox.Enabled = true;
				providerTextBox.Focus();
				driverTextBox.Enabled = false;
				driverTextBox.Clear();
			}else {
				providerTextBox.Enabled = false;
				providerTextBox.Clear();
				driverTextBox.Enabled = true;
				driverTextBox.Focus();
			}
		}
		#endregion

		#region Common functions
		/// <summary>
		/// Returns true at the first problem, after showing one message and focusing the offending
		/// control. Boxes are checked in the order provider, driver, server, database, and only
		/// enabled ones count. For example, OLE DB with an empty provider gives "Invalid provider
		/// name." because the Tag supplies the word.
		/// </summary>
		private bool CheckForErrors() {
			bool hasErrors = false;

			if (connectionComboBox.SelectedIndex == -1) {
				MessageBox.Show("Invalid connection type.", "Error");
				connectionComboBox.Focus();
				hasErrors = true;
			}
			if (hasErrors) {
				return (hasErrors);
			}
			TextBox[] textBoxes = { providerTextBox, driverTextBox, serverTextBox, databaseTextBox };
			foreach (TextBox currentTextBox in textBoxes) {
				if (currentTextBox.Enabled) {
					// Only a zero length fails; a value of spaces passes.
					if ((currentTextBox.Text == null) || (currentTextBox.TextLength < 1)) {
						MessageBox.Show("Invalid " + currentTextBox.Tag.ToString() + " name.", "Error");
						currentTextBox.Focus();
						hasErrors = true;
					}
				}

				if (hasErrors) {
					return (hasErrors);
				}
			}

			return (hasErrors);
		}
		#endregion
	}
}
