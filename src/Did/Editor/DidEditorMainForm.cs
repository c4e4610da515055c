using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Privifen.Library.Data.Did;

using Privifen.Sports.About;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// Main form of the data interface definition editor.
	/// </summary>
	public class DidEditorMainForm : System.Windows.Forms.Form
	{
		private const string TitleBarText = "Data Interface Definition Editor Beta 2.2";
		private Common commonStrings;		
		private DataInterfaceDefinition did;
		private string filePath;
		private int wizardPageCount;
		private DataInterfaceDefinition databaseDid;
		private System.Data.DataSet databaseDataSet;
		private System.Data.DataSet tempDataSet;
		private int currentTableIndex;

		/// <summary>
		/// Gets the strings determining what to display when a DID editor mode is offered
		/// </summary>
		public Common CommonStrings
		{
			get { return commonStrings; }
		}
		
		#region Controls

		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.DataGridView dataSourceGrid;
		private System.Windows.Forms.GroupBox dataSourceGroupBox;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem newMenuItem;
		private System.Windows.Forms.MenuItem openMenuItem;
		private System.Windows.Forms.MenuItem closeMenuItem;
		private System.Windows.Forms.MenuItem saveMenuItem;
		private System.Windows.Forms.MenuItem saveAsMenuItem;
		private System.Windows.Forms.MenuItem menuSeparator1;
		private System.Windows.Forms.MenuItem menuSeparator2;
		private System.Windows.Forms.MenuItem menuSeparator3;		
		private System.Windows.Forms.DataGridView queriesGrid;
		private System.Windows.Forms.GroupBox queriesGroupBox;
		private System.Windows.Forms.MenuItem showParamsMenuItem;
		private System.Windows.Forms.MenuItem showResultsMenuItem;
		private ConnectionInfo connectionInfo = new ConnectionInfo(null, null, null, null, null, null, QueryType.DatabaseTable);
		private System.Data.DataView dataQueryView;
		private System.Data.DataView dataResultsView;
		private System.Windows.Forms.MenuItem toolsMenuItem;
		private System.Windows.Forms.MenuItem addQueryMenuItem;
		private System.Windows.Forms.MenuItem importDatabaseMenuItem;
		private System.Windows.Forms.MenuItem importItfMenuItem;
		private System.Windows.Forms.ContextMenu queriesContextMenu;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelDataSource;
		private System.Windows.Forms.Panel panelQueries;
		private System.Windows.Forms.Panel panelQueryResults;
		private System.Windows.Forms.GroupBox queryResultsGroupBox;
		private System.Windows.Forms.DataGrid dataResultsGrid;
		private System.Windows.Forms.Splitter splitterTopVertical;
		private System.Windows.Forms.Panel panelQueryParameter;
		private System.Windows.Forms.GroupBox tablesGroupBox;
		private System.Windows.Forms.DataGrid tablesGrid;
		private System.Windows.Forms.Splitter splitterHorizontal;
		private System.Windows.Forms.Splitter splitterBottomVertical;
		private System.Windows.Forms.MenuItem configureQueriesMenuItem;
		private System.Windows.Forms.MenuItem configureParametersMenuItem;
		private System.Windows.Forms.MenuItem configureResultsMenuItem;
		private System.Windows.Forms.MenuItem massEditMenuItem;
		private System.Windows.Forms.MenuItem setConstantParamResultsMenuItem;
		private System.Windows.Forms.MenuItem setConstantQueryValuesMenuItem;
		private System.Windows.Forms.MenuItem aboutDIDMenu;
		private System.Windows.Forms.MenuItem aboutDIDEditorMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn intervalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dynamicDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valuesqueryDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn showDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn baseoffsetDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn providerDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
		private System.Windows.Forms.BindingSource dataSourceDataTableBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn providerDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.BindingSource queryDataTableBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn intervalDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dynamicDataGridViewCheckBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn valuesqueryDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn showDataGridViewCheckBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn baseoffsetDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataSourceIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataInterfaceDefinitionIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.MenuItem convertItfDirMenuItem;
		private System.ComponentModel.IContainer components;
		#endregion Controls

		#region Constructor / Destructor

		/// <summary>
		/// Initializes an empty DidEditorMainForm class.
		/// </summary>
		public DidEditorMainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeClass();
			newMenuItem_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Initializes a DidEditorMainForm class to work on the given did file
		/// </summary>
		/// <param name="didName">The name of the file to edit</param>
		public DidEditorMainForm(string didName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeClass();

			if (didName != null && didName.Length > 0)
			{
				filePath = DataInterfaceDefinition.GetDidPath(didName);
				OpenDidFile(true);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Constructor / Destructor

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DidEditorMainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.newMenuItem = new System.Windows.Forms.MenuItem();
			this.openMenuItem = new System.Windows.Forms.MenuItem();
			this.closeMenuItem = new System.Windows.Forms.MenuItem();
			this.menuSeparator1 = new System.Windows.Forms.MenuItem();
			this.saveMenuItem = new System.Windows.Forms.MenuItem();
			this.saveAsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuSeparator2 = new System.Windows.Forms.MenuItem();
			this.importDatabaseMenuItem = new System.Windows.Forms.MenuItem();
			this.importItfMenuItem = new System.Windows.Forms.MenuItem();
			this.menuSeparator3 = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.toolsMenuItem = new System.Windows.Forms.MenuItem();
			this.addQueryMenuItem = new System.Windows.Forms.MenuItem();
			this.configureQueriesMenuItem = new System.Windows.Forms.MenuItem();
			this.configureParametersMenuItem = new System.Windows.Forms.MenuItem();
			this.configureResultsMenuItem = new System.Windows.Forms.MenuItem();
			this.massEditMenuItem = new System.Windows.Forms.MenuItem();
			this.setConstantParamResultsMenuItem = new System.Windows.Forms.MenuItem();
			this.setConstantQueryValuesMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutDIDMenu = new System.Windows.Forms.MenuItem();
			this.aboutDIDEditorMenuItem = new System.Windows.Forms.MenuItem();
			this.dataSourceGrid = new System.Windows.Forms.DataGridView();
			this.providerDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataSourceIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataInterfaceDefinitionIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataSourceDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.queriesGrid = new System.Windows.Forms.DataGridView();
			this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.categoryDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.typeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.intervalDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dynamicDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.valuesqueryDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.showDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.baseoffsetDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.queryDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.queriesContextMenu = new System.Windows.Forms.ContextMenu();
			this.showParamsMenuItem = new System.Windows.Forms.MenuItem();
			this.showResultsMenuItem = new System.Windows.Forms.MenuItem();
			this.dataSourceGroupBox = new System.Windows.Forms.GroupBox();
			this.queriesGroupBox = new System.Windows.Forms.GroupBox();
			this.dataQueryView = new System.Data.DataView();
			this.dataResultsView = new System.Data.DataView();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelQueries = new System.Windows.Forms.Panel();
			this.splitterTopVertical = new System.Windows.Forms.Splitter();
			this.panelDataSource = new System.Windows.Forms.Panel();
			this.panelQueryResults = new System.Windows.Forms.Panel();
			this.queryResultsGroupBox = new System.Windows.Forms.GroupBox();
			this.dataResultsGrid = new System.Windows.Forms.DataGrid();
			this.splitterHorizontal = new System.Windows.Forms.Splitter();
			this.panelQueryParameter = new System.Windows.Forms.Panel();
			this.tablesGroupBox = new System.Windows.Forms.GroupBox();
			this.tablesGrid = new System.Windows.Forms.DataGrid();
			this.splitterBottomVertical = new System.Windows.Forms.Splitter();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.intervalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dynamicDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.valuesqueryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.showDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.baseoffsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.providerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.convertItfDirMenuItem = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataSourceGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSourceDataTableBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.queriesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.queryDataTableBindingSource)).BeginInit();
			this.dataSourceGroupBox.SuspendLayout();
			this.queriesGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataQueryView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataResultsView)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelQueries.SuspendLayout();
			this.panelDataSource.SuspendLayout();
			this.panelQueryResults.SuspendLayout();
			this.queryResultsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataResultsGrid)).BeginInit();
			this.panelQueryParameter.SuspendLayout();
			this.tablesGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tablesGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.fileMenuItem,
									this.toolsMenuItem,
									this.massEditMenuItem,
									this.aboutDIDMenu});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.newMenuItem,
									this.openMenuItem,
									this.closeMenuItem,
									this.menuSeparator1,
									this.saveMenuItem,
									this.saveAsMenuItem,
									this.menuSeparator2,
									this.importDatabaseMenuItem,
									this.importItfMenuItem,
					this.convertItfDirMenuItem,
									this.menuSeparator3,
									this.exitMenuItem});
			this.fileMenuItem.Text = "&File";
			// 
			// newMenuItem
			// 
			this.newMenuItem.Index = 0;
			this.newMenuItem.Text = "&New";
			this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
			// 
			// openMenuItem
			// 
			this.openMenuItem.Index = 1;
			this.openMenuItem.Text = "&Open...";
			this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
			// 
			// closeMenuItem
			// 
			this.closeMenuItem.Index = 2;
			this.closeMenuItem.Text = "&Close";
			this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
			// 
			// menuSeparator1
			// 
			this.menuSeparator1.Index = 3;
			this.menuSeparator1.Text = "-";
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Index = 4;
			this.saveMenuItem.Text = "&Save";
			this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
			// 
			// saveAsMenuItem
			// 
			this.saveAsMenuItem.Index = 5;
			this.saveAsMenuItem.Text = "Save As...";
			this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
			// 
			// menuSeparator2
			// 
			this.menuSeparator2.Index = 6;
			this.menuSeparator2.Text = "-";
			// 
			// importDatabaseMenuItem
			// 
			this.importDatabaseMenuItem.Index = 7;
			this.importDatabaseMenuItem.Text = "Import from Database...";
			this.importDatabaseMenuItem.Click += new System.EventHandler(this.importDatabaseMenuItem_Click);
			// 
			// importItfMenuItem
			// 
			this.importItfMenuItem.Index = 8;
			this.importItfMenuItem.Text = "Import from ITF...";
			this.importItfMenuItem.Click += new System.EventHandler(this.importItfMenuItem_Click);
			// 
			// menuSeparator3
			// 
			this.menuSeparator3.Index = 10;
			this.menuSeparator3.Text = "-";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 11;
			this.exitMenuItem.Text = "&Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.Index = 1;
			this.toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.addQueryMenuItem,
									this.configureQueriesMenuItem,
									this.configureParametersMenuItem,
									this.configureResultsMenuItem});
			this.toolsMenuItem.Text = "&Configure";
			// 
			// addQueryMenuItem
			// 
			this.addQueryMenuItem.Enabled = false;
			this.addQueryMenuItem.Index = 0;
			this.addQueryMenuItem.Text = "&Configure Database/Stored Procedure Query...";
			this.addQueryMenuItem.Click += new System.EventHandler(this.addQueryMenuItem_Click);
			// 
			// configureQueriesMenuItem
			// 
			this.configureQueriesMenuItem.Index = 1;
			this.configureQueriesMenuItem.Text = "Configure &Queries";
			this.configureQueriesMenuItem.Click += new System.EventHandler(this.configureQueriesMenuItem_Click);
			// 
			// configureParametersMenuItem
			// 
			this.configureParametersMenuItem.Index = 2;
			this.configureParametersMenuItem.Text = "Configure &Parameters";
			this.configureParametersMenuItem.Click += new System.EventHandler(this.configureParametersMenuItem_Click);
			// 
			// configureResultsMenuItem
			// 
			this.configureResultsMenuItem.Index = 3;
			this.configureResultsMenuItem.Text = "Configure &Results";
			this.configureResultsMenuItem.Click += new System.EventHandler(this.configureResultsMenuItem_Click);
			// 
			// massEditMenuItem
			// 
			this.massEditMenuItem.Index = 2;
			this.massEditMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.setConstantParamResultsMenuItem,
									this.setConstantQueryValuesMenuItem});
			this.massEditMenuItem.Text = "&Mass Edit";
			// 
			// setConstantParamResultsMenuItem
			// 
			this.setConstantParamResultsMenuItem.Index = 0;
			this.setConstantParamResultsMenuItem.Text = "&Set Constant Param/Result Values";
			this.setConstantParamResultsMenuItem.Click += new System.EventHandler(this.setConstantParamResultsMenuItem_Click);
			// 
			// setConstantQueryValuesMenuItem
			// 
			this.setConstantQueryValuesMenuItem.Index = 1;
			this.setConstantQueryValuesMenuItem.Text = "Set Constant Query Values";
			this.setConstantQueryValuesMenuItem.Click += new System.EventHandler(this.setConstantQueryValuesMenuItem_Click);
			// 
			// aboutDIDMenu
			// 
			this.aboutDIDMenu.Index = 3;
			this.aboutDIDMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.aboutDIDEditorMenuItem});
			this.aboutDIDMenu.Text = "About";
			// 
			// aboutDIDEditorMenuItem
			// 
			this.aboutDIDEditorMenuItem.Index = 0;
			this.aboutDIDEditorMenuItem.Text = "About DID Editor";
			this.aboutDIDEditorMenuItem.Click += new System.EventHandler(this.aboutDIDEditorMenuItem_Click);
			// 
			// dataSourceGrid
			// 
			this.dataSourceGrid.AutoGenerateColumns = false;
			this.dataSourceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.providerDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn2,
            this.dataSourceIdDataGridViewTextBoxColumn,
            this.dataInterfaceDefinitionIdDataGridViewTextBoxColumn});
			this.dataSourceGrid.DataSource = this.dataSourceDataTableBindingSource;
			this.dataSourceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataSourceGrid.Location = new System.Drawing.Point(3, 16);
			this.dataSourceGrid.Name = "dataSourceGrid";
			this.dataSourceGrid.Size = new System.Drawing.Size(194, 362);
			this.dataSourceGrid.TabIndex = 0;
			// 
			// providerDataGridViewTextBoxColumn1
			// 
			this.providerDataGridViewTextBoxColumn1.DataPropertyName = "provider";
			this.providerDataGridViewTextBoxColumn1.HeaderText = "provider";
			this.providerDataGridViewTextBoxColumn1.Name = "providerDataGridViewTextBoxColumn1";
			// 
			// descriptionDataGridViewTextBoxColumn2
			// 
			this.descriptionDataGridViewTextBoxColumn2.DataPropertyName = "description";
			this.descriptionDataGridViewTextBoxColumn2.HeaderText = "description";
			this.descriptionDataGridViewTextBoxColumn2.Name = "descriptionDataGridViewTextBoxColumn2";
			// 
			// dataSourceIdDataGridViewTextBoxColumn
			// 
			this.dataSourceIdDataGridViewTextBoxColumn.DataPropertyName = "DataSource_Id";
			this.dataSourceIdDataGridViewTextBoxColumn.HeaderText = "DataSource_Id";
			this.dataSourceIdDataGridViewTextBoxColumn.Name = "dataSourceIdDataGridViewTextBoxColumn";
			// 
			// dataInterfaceDefinitionIdDataGridViewTextBoxColumn
			// 
			this.dataInterfaceDefinitionIdDataGridViewTextBoxColumn.DataPropertyName = "DataInterfaceDefinition_Id";
			this.dataInterfaceDefinitionIdDataGridViewTextBoxColumn.HeaderText = "DataInterfaceDefinition_Id";
			this.dataInterfaceDefinitionIdDataGridViewTextBoxColumn.Name = "dataInterfaceDefinitionIdDataGridViewTextBoxColumn";
			// 
			// dataSourceDataTableBindingSource
			// 
			this.dataSourceDataTableBindingSource.DataSource = typeof(Privifen.Library.Data.Did.DataInterfaceDefinition.DataSourceDataTable);
			// 
			// queriesGrid
			// 
			this.queriesGrid.AutoGenerateColumns = false;
			this.queriesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.categoryDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn3,
            this.textDataGridViewTextBoxColumn1,
            this.typeDataGridViewTextBoxColumn1,
            this.intervalDataGridViewTextBoxColumn1,
            this.dynamicDataGridViewCheckBoxColumn1,
            this.valuesqueryDataGridViewTextBoxColumn1,
            this.showDataGridViewCheckBoxColumn1,
            this.baseoffsetDataGridViewTextBoxColumn1});
			this.queriesGrid.DataSource = this.queryDataTableBindingSource;
			this.queriesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queriesGrid.Location = new System.Drawing.Point(3, 16);
			this.queriesGrid.Name = "queriesGrid";
			this.queriesGrid.Size = new System.Drawing.Size(523, 362);
			this.queriesGrid.TabIndex = 0;
			this.queriesGrid.ContextMenu = this.queriesContextMenu;
			this.queriesGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.queriesGrid_CellContentClick);
			this.queriesGrid.CurrentCellChanged += new System.EventHandler(this.queriesGrid_CurrentCellChanged);
			this.queriesGrid.Click += new System.EventHandler(this.queriesGrid_Click);
			// 
			// nameDataGridViewTextBoxColumn1
			// 
			this.nameDataGridViewTextBoxColumn1.DataPropertyName = "name";
			this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
			// 
			// categoryDataGridViewTextBoxColumn1
			// 
			this.categoryDataGridViewTextBoxColumn1.DataPropertyName = "category";
			this.categoryDataGridViewTextBoxColumn1.HeaderText = "Category";
			this.categoryDataGridViewTextBoxColumn1.Name = "categoryDataGridViewTextBoxColumn1";
			// 
			// descriptionDataGridViewTextBoxColumn3
			// 
			this.descriptionDataGridViewTextBoxColumn3.DataPropertyName = "description";
			this.descriptionDataGridViewTextBoxColumn3.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn3.Name = "descriptionDataGridViewTextBoxColumn3";
			// 
			// textDataGridViewTextBoxColumn1
			// 
			this.textDataGridViewTextBoxColumn1.DataPropertyName = "text";
			this.textDataGridViewTextBoxColumn1.HeaderText = "Text";
			this.textDataGridViewTextBoxColumn1.Name = "textDataGridViewTextBoxColumn1";
			// 
			// typeDataGridViewTextBoxColumn1
			// 
			this.typeDataGridViewTextBoxColumn1.DataPropertyName = "type";
			this.typeDataGridViewTextBoxColumn1.HeaderText = "Type";
			this.typeDataGridViewTextBoxColumn1.Name = "typeDataGridViewTextBoxColumn1";
			// 
			// intervalDataGridViewTextBoxColumn1
			// 
			this.intervalDataGridViewTextBoxColumn1.DataPropertyName = "interval";
			this.intervalDataGridViewTextBoxColumn1.HeaderText = "Interval";
			this.intervalDataGridViewTextBoxColumn1.Name = "intervalDataGridViewTextBoxColumn1";
			// 
			// dynamicDataGridViewCheckBoxColumn1
			// 
			this.dynamicDataGridViewCheckBoxColumn1.DataPropertyName = "dynamic";
			this.dynamicDataGridViewCheckBoxColumn1.HeaderText = "Dynamic";
			this.dynamicDataGridViewCheckBoxColumn1.Name = "dynamicDataGridViewCheckBoxColumn1";
			// 
			// valuesqueryDataGridViewTextBoxColumn1
			// 
			this.valuesqueryDataGridViewTextBoxColumn1.DataPropertyName = "valuesquery";
			this.valuesqueryDataGridViewTextBoxColumn1.HeaderText = "Valuesquery";
			this.valuesqueryDataGridViewTextBoxColumn1.Name = "valuesqueryDataGridViewTextBoxColumn1";
			// 
			// showDataGridViewCheckBoxColumn1
			// 
			this.showDataGridViewCheckBoxColumn1.DataPropertyName = "show";
			this.showDataGridViewCheckBoxColumn1.HeaderText = "Show";
			this.showDataGridViewCheckBoxColumn1.Name = "showDataGridViewCheckBoxColumn1";
			// 
			// baseoffsetDataGridViewTextBoxColumn1
			// 
			this.baseoffsetDataGridViewTextBoxColumn1.DataPropertyName = "baseoffset";
			this.baseoffsetDataGridViewTextBoxColumn1.HeaderText = "Baseoffset";
			this.baseoffsetDataGridViewTextBoxColumn1.Name = "baseoffsetDataGridViewTextBoxColumn1";
			// 
			// queryDataTableBindingSource
			// 
			this.queryDataTableBindingSource.DataSource = typeof(Privifen.Library.Data.Did.DataInterfaceDefinition.QueryDataTable);
			// 
			// queriesContextMenu
			// 
			this.queriesContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.showParamsMenuItem,
									this.showResultsMenuItem});
			// 
			// showParamsMenuItem
			// 
			this.showParamsMenuItem.Index = 0;
			this.showParamsMenuItem.Text = "Show Query Parameters Table";
			this.showParamsMenuItem.Click += new System.EventHandler(this.paramsTableMenuItem_Click);
			// 
			// showResultsMenuItem
			// 
			this.showResultsMenuItem.Index = 1;
			this.showResultsMenuItem.Text = "Show Query Results Table";
			this.showResultsMenuItem.Click += new System.EventHandler(this.resultsTableMenuItem_Click);
			// 
			// dataSourceGroupBox
			// 
			this.dataSourceGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataSourceGroupBox.Controls.Add(this.dataSourceGrid);
			this.dataSourceGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dataSourceGroupBox.Location = new System.Drawing.Point(8, 16);
			this.dataSourceGroupBox.Name = "dataSourceGroupBox";
			this.dataSourceGroupBox.Size = new System.Drawing.Size(200, 381);
			this.dataSourceGroupBox.TabIndex = 0;
			this.dataSourceGroupBox.TabStop = false;
			this.dataSourceGroupBox.Text = "Data Source Table";
			// 
			// queriesGroupBox
			// 
			this.queriesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.queriesGroupBox.Controls.Add(this.queriesGrid);
			this.queriesGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.queriesGroupBox.Location = new System.Drawing.Point(16, 16);
			this.queriesGroupBox.Name = "queriesGroupBox";
			this.queriesGroupBox.Size = new System.Drawing.Size(529, 381);
			this.queriesGroupBox.TabIndex = 2;
			this.queriesGroupBox.TabStop = false;
			this.queriesGroupBox.Text = "Queries Table";
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.panelQueries);
			this.panelTop.Controls.Add(this.splitterTopVertical);
			this.panelTop.Controls.Add(this.panelDataSource);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(772, 416);
			this.panelTop.TabIndex = 5;
			// 
			// panelQueries
			// 
			this.panelQueries.Controls.Add(this.queriesGroupBox);
			this.panelQueries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelQueries.Location = new System.Drawing.Point(219, 0);
			this.panelQueries.Name = "panelQueries";
			this.panelQueries.Size = new System.Drawing.Size(553, 416);
			this.panelQueries.TabIndex = 2;
			// 
			// splitterTopVertical
			// 
			this.splitterTopVertical.BackColor = System.Drawing.SystemColors.WindowText;
			this.splitterTopVertical.Location = new System.Drawing.Point(216, 0);
			this.splitterTopVertical.Name = "splitterTopVertical";
			this.splitterTopVertical.Size = new System.Drawing.Size(3, 416);
			this.splitterTopVertical.TabIndex = 1;
			this.splitterTopVertical.TabStop = false;
			// 
			// panelDataSource
			// 
			this.panelDataSource.BackColor = System.Drawing.SystemColors.Control;
			this.panelDataSource.Controls.Add(this.dataSourceGroupBox);
			this.panelDataSource.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDataSource.Location = new System.Drawing.Point(0, 0);
			this.panelDataSource.Name = "panelDataSource";
			this.panelDataSource.Size = new System.Drawing.Size(216, 416);
			this.panelDataSource.TabIndex = 0;
			// 
			// panelQueryResults
			// 
			this.panelQueryResults.Controls.Add(this.queryResultsGroupBox);
			this.panelQueryResults.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelQueryResults.Location = new System.Drawing.Point(228, 419);
			this.panelQueryResults.Name = "panelQueryResults";
			this.panelQueryResults.Size = new System.Drawing.Size(544, 176);
			this.panelQueryResults.TabIndex = 7;
			// 
			// queryResultsGroupBox
			// 
			this.queryResultsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.queryResultsGroupBox.Controls.Add(this.dataResultsGrid);
			this.queryResultsGroupBox.Location = new System.Drawing.Point(8, 16);
			this.queryResultsGroupBox.Name = "queryResultsGroupBox";
			this.queryResultsGroupBox.Size = new System.Drawing.Size(528, 148);
			this.queryResultsGroupBox.TabIndex = 0;
			this.queryResultsGroupBox.TabStop = false;
			this.queryResultsGroupBox.Text = "Query Results";
			// 
			// dataResultsGrid
			// 
			this.dataResultsGrid.DataMember = "";
			this.dataResultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataResultsGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataResultsGrid.Location = new System.Drawing.Point(3, 16);
			this.dataResultsGrid.Name = "dataResultsGrid";
			this.dataResultsGrid.Size = new System.Drawing.Size(522, 129);
			this.dataResultsGrid.TabIndex = 0;
			// 
			// splitterHorizontal
			// 
			this.splitterHorizontal.BackColor = System.Drawing.SystemColors.WindowText;
			this.splitterHorizontal.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitterHorizontal.Location = new System.Drawing.Point(0, 416);
			this.splitterHorizontal.Name = "splitterHorizontal";
			this.splitterHorizontal.Size = new System.Drawing.Size(772, 3);
			this.splitterHorizontal.TabIndex = 9;
			this.splitterHorizontal.TabStop = false;
			// 
			// panelQueryParameter
			// 
			this.panelQueryParameter.BackColor = System.Drawing.SystemColors.Control;
			this.panelQueryParameter.Controls.Add(this.tablesGroupBox);
			this.panelQueryParameter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelQueryParameter.Location = new System.Drawing.Point(0, 419);
			this.panelQueryParameter.Name = "panelQueryParameter";
			this.panelQueryParameter.Size = new System.Drawing.Size(228, 176);
			this.panelQueryParameter.TabIndex = 10;
			// 
			// tablesGroupBox
			// 
			this.tablesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.tablesGroupBox.Controls.Add(this.tablesGrid);
			this.tablesGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.tablesGroupBox.Location = new System.Drawing.Point(8, 16);
			this.tablesGroupBox.Name = "tablesGroupBox";
			this.tablesGroupBox.Size = new System.Drawing.Size(204, 148);
			this.tablesGroupBox.TabIndex = 4;
			this.tablesGroupBox.TabStop = false;
			this.tablesGroupBox.Text = "Query Parameters";
			// 
			// tablesGrid
			// 
			this.tablesGrid.DataMember = "";
			this.tablesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablesGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tablesGrid.Location = new System.Drawing.Point(3, 16);
			this.tablesGrid.Name = "tablesGrid";
			this.tablesGrid.Size = new System.Drawing.Size(198, 129);
			this.tablesGrid.TabIndex = 5;
			// 
			// splitterBottomVertical
			// 
			this.splitterBottomVertical.BackColor = System.Drawing.SystemColors.WindowText;
			this.splitterBottomVertical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitterBottomVertical.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitterBottomVertical.Location = new System.Drawing.Point(225, 419);
			this.splitterBottomVertical.Name = "splitterBottomVertical";
			this.splitterBottomVertical.Size = new System.Drawing.Size(3, 176);
			this.splitterBottomVertical.TabIndex = 11;
			this.splitterBottomVertical.TabStop = false;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			// 
			// categoryDataGridViewTextBoxColumn
			// 
			this.categoryDataGridViewTextBoxColumn.DataPropertyName = "category";
			this.categoryDataGridViewTextBoxColumn.HeaderText = "Category";
			this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "description";
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			// 
			// textDataGridViewTextBoxColumn
			// 
			this.textDataGridViewTextBoxColumn.DataPropertyName = "text";
			this.textDataGridViewTextBoxColumn.HeaderText = "Text";
			this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
			// 
			// typeDataGridViewTextBoxColumn
			// 
			this.typeDataGridViewTextBoxColumn.DataPropertyName = "type";
			this.typeDataGridViewTextBoxColumn.HeaderText = "Type";
			this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
			// 
			// intervalDataGridViewTextBoxColumn
			// 
			this.intervalDataGridViewTextBoxColumn.DataPropertyName = "interval";
			this.intervalDataGridViewTextBoxColumn.HeaderText = "Interval";
			this.intervalDataGridViewTextBoxColumn.Name = "intervalDataGridViewTextBoxColumn";
			// 
			// dynamicDataGridViewCheckBoxColumn
			// 
			this.dynamicDataGridViewCheckBoxColumn.DataPropertyName = "dynamic";
			this.dynamicDataGridViewCheckBoxColumn.HeaderText = "Dynamic";
			this.dynamicDataGridViewCheckBoxColumn.Name = "dynamicDataGridViewCheckBoxColumn";
			// 
			// valuesqueryDataGridViewTextBoxColumn
			// 
			this.valuesqueryDataGridViewTextBoxColumn.DataPropertyName = "valuesquery";
			this.valuesqueryDataGridViewTextBoxColumn.HeaderText = "Valuesquery";
			this.valuesqueryDataGridViewTextBoxColumn.Name = "valuesqueryDataGridViewTextBoxColumn";
			// 
			// showDataGridViewCheckBoxColumn
			// 
			this.showDataGridViewCheckBoxColumn.DataPropertyName = "show";
			this.showDataGridViewCheckBoxColumn.HeaderText = "Show";
			this.showDataGridViewCheckBoxColumn.Name = "showDataGridViewCheckBoxColumn";
			// 
			// baseoffsetDataGridViewTextBoxColumn
			// 
			this.baseoffsetDataGridViewTextBoxColumn.DataPropertyName = "baseoffset";
			this.baseoffsetDataGridViewTextBoxColumn.HeaderText = "Baseoffset";
			this.baseoffsetDataGridViewTextBoxColumn.Name = "baseoffsetDataGridViewTextBoxColumn";
			// 
			// providerDataGridViewTextBoxColumn
			// 
			this.providerDataGridViewTextBoxColumn.DataPropertyName = "Provider";
			this.providerDataGridViewTextBoxColumn.HeaderText = "Provider";
			this.providerDataGridViewTextBoxColumn.Name = "providerDataGridViewTextBoxColumn";
			// 
			// descriptionDataGridViewTextBoxColumn1
			// 
			this.descriptionDataGridViewTextBoxColumn1.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn1.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn1.Name = "descriptionDataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "ListenerUri";
			this.dataGridViewTextBoxColumn1.HeaderText = "ListenerUri";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "ListenerUri";
			this.dataGridViewTextBoxColumn2.HeaderText = "ListenerUri";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// convertItfDirMenuItem
			// 
			this.convertItfDirMenuItem.Index = 9;
			this.convertItfDirMenuItem.Text = "Convert ITF Directory...";
			this.convertItfDirMenuItem.Click += new System.EventHandler(this.convertItfDirMenuItem_Click);
			// 
			// DidEditorMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(772, 595);
			this.Controls.Add(this.splitterBottomVertical);
			this.Controls.Add(this.panelQueryParameter);
			this.Controls.Add(this.panelQueryResults);
			this.Controls.Add(this.splitterHorizontal);
			this.Controls.Add(this.panelTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "DidEditorMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Data Interface Definition Editor Beta 2.0";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DidEditorMainForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.dataSourceGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSourceDataTableBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.queriesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.queryDataTableBindingSource)).EndInit();
			this.dataSourceGroupBox.ResumeLayout(false);
			this.queriesGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataQueryView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataResultsView)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelQueries.ResumeLayout(false);
			this.panelDataSource.ResumeLayout(false);
			this.panelQueryResults.ResumeLayout(false);
			this.queryResultsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataResultsGrid)).EndInit();
			this.panelQueryParameter.ResumeLayout(false);
			this.tablesGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablesGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main() 
		{
            Application.EnableVisualStyles();
			// Under Mono an exception that leaves an event handler ends the program unless this
			// event is handled; .NET shows it and goes on.
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { MessageBox.Show(e.Exception.Message); };
			Application.Run(new DidEditorMainForm());
		}	

		/// <summary>
		/// Gets or sets the number of migration pages that are currently displayed
		/// </summary>
		public int WizardPageCount
		{
			set { wizardPageCount = value; }
			get { return wizardPageCount; }
		}

		/// <summary>
		/// Gets or sets the connection Information of the database add to the did
		/// </summary>
		public ConnectionInfo ConnectionInfo
		{
			set { connectionInfo = value; }
			get { return connectionInfo; }
		}

		/// <summary>
		/// Gets or sets the database did
		/// </summary>
		public DataInterfaceDefinition DatabaseDid
		{
			set { databaseDid = value; }
			get { return databaseDid; }
		}

		/// <summary>
		/// Gets or sets the database data set
		/// </summary>
		public System.Data.DataSet DatabaseDataSet
		{
			set { databaseDataSet = value; }
			get { return databaseDataSet; }
		}
		
		/// <summary>
		/// Gets or sets a dataset of values from the database to create the did
		/// </summary>
		public System.Data.DataSet TempDataSet
		{
			set { tempDataSet = value; }
			get { return tempDataSet; }
		}

		/// <summary>
		/// Gets or sets the current index of the temp database tables.
		/// </summary>
		public int CurrentTableIndex
		{
			set { currentTableIndex = value; }
			get { return currentTableIndex; }
		}

		#region Event Handlers

		/// <summary>
		/// If user clicks File - New - a new did file will be displayed on screen.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void newMenuItem_Click(object sender, EventArgs e)
		{
			bool isClosed = CloseAnyOpenDidFile();
			if (!isClosed)
			{
				return;
			}
			
			DataInterfaceDefinition newDid = DataInterfaceDefinition.LoadNewDid();

			// The old definition is disposed and its changes accepted before it is replaced, so
			// nothing pending carries over into the new one.
			did.Dispose();
			did.AcceptChanges();
			did = newDid;
			did.AcceptChanges();

			// A new definition gets the first free numbered name in the did folder, so Save falls
			// back to Save As because that file does not exist yet.
			filePath = GenerateDefaultFileName();
			// Open empty did file
			OpenDidFile(false);
		}

		/// <summary>
		/// If user clicks File - Open - a dialog box is displayed to choose a did file to open.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void openMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = DataInterfaceDefinition.DidFolder;
			StringBuilder filter = new StringBuilder();
			filter.Append("did files (*.did)|*.did");
			dialog.Filter = filter.ToString();
			// Only one filter is defined, so index 2 has no entry of its own.
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				bool isClosed = CloseAnyOpenDidFile();
				if (!isClosed)
				{
					return;
				}

				filePath = dialog.FileName;
				OpenDidFile(true);
			}
		}

		/// <summary>
		/// If user clicks File - Close - open did file is saved and closed.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void closeMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result = SaveChangesMessageBox();

			if (result != DialogResult.Cancel)
			{
				CloseDidFile();
			}
		}

		/// <summary>
		/// If user clicks File - Save - did file is saved to original file directory name.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void saveMenuItem_Click(object sender, EventArgs e)
		{
			if (File.Exists(filePath))
			{
				// An existing file keeps its own format version: a version 1 file is saved as
				// version 1, anything else as version 2.
				SaveChanges(!DataInterfaceDefinition.IsDidVersionOne(filePath));
			}
			else
			{
				saveAsMenuItem_Click(sender, e);
			}
		}

		/// <summary>
		/// If user clicks File - SaveAs - did file is saved to user specified directory name.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void saveAsMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = DataInterfaceDefinition.DidFolder;
			dialog.FileName = Path.GetFileNameWithoutExtension(filePath);
			StringBuilder filter = new StringBuilder();
			filter.Append("Version 1 DID files |*.did");
			filter.Append("| Version 2 DID files |*.did");
			dialog.Filter = filter.ToString();
			dialog.RestoreDirectory = true;
			dialog.FilterIndex = 2;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// If the save as file type is version 2, then saveing the data interface will serialize the XML file; Otherwise, the file
				// will be saved as a version 1. This is inidcated by the dialog.FilterIndex value used below.
				bool serialize = dialog.FilterIndex == 2;
				filePath = dialog.FileName;
				if (SaveChanges(serialize))
				{
					this.Text = TitleBarText + " - " + Path.GetFileName(filePath);
				}
			}
		}

		/// <summary>
		/// If user clicks File - Import Database, launch migration wizard.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void importDatabaseMenuItem_Click(object sender, EventArgs e)
		{
			// The count rests at -1 between runs; lifting it to 0 starts the wizard at the intro
			// page. If the count is already 0 or more, the wizard goes on from that page.
			if (wizardPageCount == -1)
			{
				wizardPageCount++;
			}

			FlipWizardPage();
		}

		/// <summary>
		/// If user clicks File - Import ITF, create a did file based on the ITF format.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void importItfMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Privifen\Common\Input Templates");
			dialog.Filter = "ITF files (*.itf)|*.itf";
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				bool isClosed = CloseAnyOpenDidFile();
				if (!isClosed)
				{
					return;
				}

				// The imported definition is named after the ITF file and placed in the did
				// folder. Nothing is written until the user saves.
				string temp = Path.GetFileNameWithoutExtension(dialog.FileName) + ".did";
				filePath = Path.Combine(DataInterfaceDefinition.DidFolder, temp);			
				// Assigning did here replaces the instance that CloseAnyOpenDidFile just created,
				// without disposing that one.
				did = DataInterfaceDefinition.CreateFromItf(dialog.FileName);
				OpenDidFile(false);
			}
		}

		/// <summary>
		/// If user clicks Files - Convert ITF Directory, converts all .ITF files to .DID files.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void convertItfDirMenuItem_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.Description = "Select the directory where the ITFs are located";
			dialog.ShowNewFolderButton = false;
			dialog.SelectedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Privifen\Common\Input Templates");
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				ProgressForm form = new ProgressForm();
				object[] info = new object[] { dialog.SelectedPath, form, null };
				ThreadPool.QueueUserWorkItem(ConvertItfDirectoryProc, info);
				form.ShowDialog();
				// The worker keeps an error that stopped the conversion for this thread to show.
				if (info[2] != null)
				{
					MessageBox.Show(((Exception)info[2]).Message, "Error");
				}
			}
		}
		
		/// <summary>
		/// Runs on a thread-pool thread while the progress form is shown modally. info holds the
		/// folder path at index 0 and the progress form, used as IProgressCallback, at index 1;
		/// an error that stops the conversion is put at index 2. Each .itf file is written as a
		/// .did with the same name beside it, so an existing .did of that name is overwritten.
		/// </summary>
		private void ConvertItfDirectoryProc(object info)
		{
			object[] arr = info as object[];
			IProgressCallback callback = arr[1] as IProgressCallback;
			try
			{
				string[] files = Directory.GetFiles(arr[0] as string, "*.itf");
				// With no .itf files the range is 0 to 0 and the loop does nothing.
				callback.Begin(0, files.Length);
				foreach (string file in files)
				{
					callback.SetText(Path.GetFileNameWithoutExtension(file));
					callback.Increment(1);
					DataInterfaceDefinition did = DataInterfaceDefinition.CreateFromItf(file);
					string filePath = Path.ChangeExtension(file, "did");
					did.Save(filePath);
					// Abort is checked only after a file is saved, so the file being converted is
					// always finished first.
					if (callback.IsAborting)
					{
						break;
					}
				}
			}
			catch(ThreadAbortException)
			{
			}
			catch(ThreadInterruptedException)
			{
			}
			catch(Exception ex)
			{
				// An exception left on a thread-pool thread would end the program.
				arr[2] = ex;
			}
			finally
			{
				if (callback != null)
				{
					// End runs on every way out, including an empty folder or an error, so the
					// modal progress form can close.
					callback.End();
				}
			}
		}

		delegate void ConvertItfDirectoryCallback(string directoryPath, object status);


		/// <summary>
		/// If user clicks File - Exit, application closes.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result = SaveChangesMessageBox();
			
			if (result != DialogResult.Cancel)
			{
				// Application.Exit raises Closing; with no file path its save prompt is not shown
				// a second time.
				filePath = null;
				Application.Exit();
			}
		}

		/// <summary>
		/// If user clicks Parameters Table, view params, fill params table view or combination of both.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void paramsTableMenuItem_Click(object sender, EventArgs e)
		{
			UpdateTables();
		}

		/// <summary>
		/// If user clicks Results Table, view results, fill results table view or combination of both.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void resultsTableMenuItem_Click(object sender, EventArgs e)
		{
			UpdateTables();
		}
		

		/// <summary>
		/// Fills or updates the params and results table for the current query.
		/// </summary>
		private void UpdateTables()
		{
			int queryIndex = 0;
			if (queriesGrid.CurrentRow == null)
			{
				return;
			}
            
			// The index of the bound query row: a sorted grid's row index is not the table's.
			DataRowView currentQuery = queriesGrid.CurrentRow.DataBoundItem as DataRowView;
			queryIndex = currentQuery == null ? -1 : did.Query.Rows.IndexOf(currentQuery.Row);

			// Check empty table cases
			bool isEmptyTable = CheckIfEmptyTable(queryIndex, "Query Parameters");

			if (!isEmptyTable)
			{
				FilterTableByQueryName(queryIndex, "QueryParams");
			}

			isEmptyTable = CheckIfEmptyTable(queryIndex, "Query Results");
			
			if (!isEmptyTable)
			{
				FilterTableByQueryName(queryIndex, "QueryResults");
			}
		}

		#endregion Event Handlers

		#region Helpers

		/// <summary>
		/// If user clicks X on top right hand corner of did editor, popup a save changes message 
		/// box to keep form open or close.
		/// </summary>
		/// <param name="sender">The caller that originated the event.</param>
		/// <param name="e">The arguments to the event.</param>
		private void DidEditorMainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel in the save prompt keeps the form open. Yes or No let it close, and Yes saves
			// first.
			DialogResult result = SaveChangesMessageBox();
			if (result == DialogResult.Cancel)
			{
				e.Cancel = true;
			}			
		}		

		/// <summary>
		/// Initializes all members to null values - needed by the wizard.
		/// </summary>
		private void InitializeClass()
		{
			did = new DataInterfaceDefinition();
			filePath = null;
			// -1 is the idle wizard state that importDatabaseMenuItem_Click expects.
			wizardPageCount = -1;
			databaseDid = new DataInterfaceDefinition();
			commonStrings = new Common();
			databaseDataSet = new DataSet();		
			tempDataSet = new DataSet();
			currentTableIndex = 0;
		}

		/// <summary>
		/// Opens a new or existing did with the given filePath.
		/// </summary>
		/// <param name="openExistingFile">Sets to true if openeing an existing did file.</param>
		private void OpenDidFile(bool openExistingFile)
		{
			// Make group boxes visible	
			dataSourceGroupBox.Visible = true;
			queriesGroupBox.Visible = true;
			tablesGroupBox.Visible = true;
			queryResultsGroupBox.Visible = true;
			if (openExistingFile)
			{
				did.Dispose();
				did.AcceptChanges();
				
				try
				{
					// A file that fails to load closes the editor state without showing any
					// message, leaving no definition open.
					did.Load(filePath);
				}
				catch(Exception)
				{
					CloseDidFile();
					return;
				}

				did.AcceptChanges();
			}

			// Display Methods
			DisplayDataGrid(dataSourceGrid, "DataSource", dataSourceGroupBox);
			DisplayDataGrid(queriesGrid, "Query", queriesGroupBox);

			this.Text = TitleBarText + " - " + Path.GetFileName(filePath);
			
			EnableMenuItems(true);			
		}

		/// <summary>
		/// Gets called after closing a did file.  If a did file is currently being worked on, the
		/// did will ask if you want to save your changes before closing.
		/// </summary>
		/// <returns>True if it okay to close any open did file.</returns>
		private bool CloseAnyOpenDidFile()
		{
			// filePath is null exactly when no definition is open, so there is nothing to ask
			// about or close.
			if (filePath != null)
			{
				DialogResult result = SaveChangesMessageBox();
			
				if (result != DialogResult.Cancel)
				{
					CloseDidFile();
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Closes the current did that is being edited.
		/// </summary>
		private void CloseDidFile()
		{
			// The lower grids leave any followed link, and the next definition gets fresh views:
			// Mono's DataGrid keeps the old definition's relations for a view it navigated back to.
			tablesGrid.NavigateBack();
			dataResultsGrid.NavigateBack();
			dataQueryView = new DataView();
			dataResultsView = new DataView();
			try
			{
				// Clear may throw while the bound grids still refer to the data; that error is
				// ignored so closing can finish.
				this.did.Clear();
			}
			catch(Exception)
			{
			}
			did.Dispose();
			did.AcceptChanges();

			// A fresh empty definition replaces the old one, so later handlers never get a
			// disposed did.
			did = new DataInterfaceDefinition();

			dataSourceGroupBox.Visible = false;
			queriesGroupBox.Visible = false;
			tablesGroupBox.Visible = false;
			queryResultsGroupBox.Visible = false;

			filePath = null;
			this.Text = TitleBarText;
			EnableMenuItems(false);		
		}

		/// <summary>
		/// Displays a grid based on the database data format.
		/// </summary>
		/// <param name="dataGrid">The grid to display data on.</param>
		/// <param name="tableName">The database table name.</param>
		/// <param name="groupBox">The name of the grid.</param>
		private void DisplayDataGrid(DataGridView dataGrid, string tableName, GroupBox groupBox)
		{
			dataGrid.DataSource = did;
			dataGrid.DataMember = tableName;
			groupBox.Visible = true;
		}
		
		/// <summary>
		/// Searches for a did file that is in the default did directory like 
		/// "DataInterfaceDefinition" & CounterSuffix & ".did".  The counter suffix
		/// will increment until a unique name has been found.
		/// </summary>
		/// <returns>The file path.</returns>
		private string GenerateDefaultFileName()
		{
			StringBuilder tempString = new StringBuilder();
			int counterSuffix = 1;
			
			// The counter starts at 1 and goes up until no file of that name exists. If
			// DataInterfaceDefinition1.did and DataInterfaceDefinition2.did exist, the result ends
			// in DataInterfaceDefinition3.did.
			do
			{
				tempString.Remove(0, tempString.Length);
				tempString.Append(Path.Combine(DataInterfaceDefinition.DidFolder, "DataInterfaceDefinition" + counterSuffix + ".did"));
				counterSuffix++;
			}			
			while(File.Exists(tempString.ToString()));
			
			return tempString.ToString();
		}

		/// <summary>
		/// Enables Does or does not enable menu items for did files.
		/// </summary>
		/// <param name="enable">True to enable pertianing did menu items, False to disable.</param>
		private void EnableMenuItems(bool enable)
		{
			closeMenuItem.Enabled = enable;
			saveMenuItem.Enabled = enable;
			saveAsMenuItem.Enabled = enable;
			importDatabaseMenuItem.Enabled = enable;
			addQueryMenuItem.Enabled = enable;
			// The Configure and Mass Edit menus are not toggled here, so they stay enabled with no
			// definition open.
			showParamsMenuItem.Enabled = enable;
			showResultsMenuItem.Enabled = enable;
		}

		/// <summary>
		/// Asks whether the any unsaved changes made to an open did should be saved or not
		/// </summary>
		/// <returns>Different results based on the value of the users selected action to the popup message box</returns>
		private DialogResult SaveChangesMessageBox()
		{
			if (filePath != null)
			{
				DialogResult result = MessageBox.Show("Save changes to " + Path.GetFileName(filePath) + "?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation); 
				if (result == DialogResult.Yes)
				{
					// A file not yet on disk defaults to version 2. A failed save shows its error
					// and answers Cancel, so the caller does not close.
					bool isVersionTwo = true;
					if(File.Exists(filePath))
					{
						// If the file path exists then we should know if it is version one or version two, where as
						// the other case being with a new file the user should have chose what type of file they wanted
						// to save as.
						isVersionTwo = !DataInterfaceDefinition.IsDidVersionOne(filePath);
					}
					if (!SaveChanges(isVersionTwo))
					{
						return DialogResult.Cancel;
					}
				}
				// Yes and No both let the caller go on closing; only Cancel stops it. When no file
				// is open the result is None, which callers also take as leave to close.
				return result;
			}
			else
			{
				return DialogResult.None;
			}
		}

		/// <summary>
		/// Saves a did object.
		/// </summary> 
		/// <param name="isVersionTwo">True to serialize the data structure</param>
		/// <returns>True whether the save changes were successful or not.</returns>
		private bool SaveChanges(bool isVersionTwo)
		{
			try
			{
				if(!isVersionTwo)
				{
					// If we are going to save this file as a v1 DID then, we remove all whitespace with the filename
					string fileName = Path.GetFileName(filePath);
					// Version 1 files get spaces in the file name turned into hyphens, and
					// filePath keeps the new name for later saves. For example, "My Feed.did" is
					// written as "My-Feed.did". Replace acts on the whole path, so a folder name
					// holding the same text as the file name changes too.
					filePath = filePath.Replace(fileName, fileName.Replace(' ', '-'));
					did.SaveAsDid1(filePath);
				}
				else
				{
					did.Save(filePath);
				}

				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// CheckIfEmptyTable( int queryIndex, string tableName ): This function checks whether the query index is out 
		/// of range or if the database table is empty so we can just display the table name.
		/// </summary>
		/// <param name="queryIndex">The index of the query.</param>
		/// <param name="tableName">The database table name.</param>
		/// <returns>True - If it's an empty table - a table can't be empty.</returns>
		private bool CheckIfEmptyTable(int queryIndex, string tableName)
		{
			// Index -1 or an index past the end of the query table clears the lower-left grid and
			// shows only the table name. This grid is cleared for both parameter and result calls.
			if(queryIndex == -1 || queryIndex >= did.Query.Rows.Count)
			{
				tablesGroupBox.Text = tableName + " Table";
				tablesGrid.DataSource = null;
				tablesGrid.DataMember = null;
				tablesGroupBox.Visible = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Creates a filtered view of the database table.
		/// </summary>
		/// <param name="queryIndex">The index of the query.</param>
		/// <param name="tableName">The database table name.</param>
		private void FilterTableByQueryName(int queryIndex, string tableName)
		{
			DataInterfaceDefinition.QueryRow queriesRow = (DataInterfaceDefinition.QueryRow)did.Query.Rows[queryIndex];
			// Skips rows marked Deleted. UpdateTables gives the index of the row bound to the grid,
			// which is never one of them.
			while (queriesRow.RowState == DataRowState.Deleted || queryIndex < 0)
			{
				queryIndex++;
				queriesRow = (DataInterfaceDefinition.QueryRow)did.Query.Rows[queryIndex];
			}
			string queryName = queriesRow["name"].ToString();

			if (tableName == "QueryParams")
			{
				// A grid that followed a link keeps the child rows until it navigates back.
				tablesGrid.NavigateBack();
				dataQueryView.Table = did.Parameters;
				tablesGroupBox.Text = "Query Parameters Table";
				// The filter compares Query_Id as quoted text, so only parameter rows belonging to
				// the selected query show in the lower-left grid.
				dataQueryView.RowFilter = "Query_Id = '" + queriesRow.Query_Id.ToString() + "'";
				tablesGrid.DataSource = dataQueryView;
				tablesGroupBox.Visible = true;
			}
			else
			{
				dataResultsGrid.NavigateBack();
				dataResultsView.Table = did.Results;
				queryResultsGroupBox.Text = "Query Results Table";
				dataResultsView.RowFilter = "Query_Id = '" + queriesRow.Query_Id.ToString() + "'";
				dataResultsGrid.DataSource = dataResultsView;
				queryResultsGroupBox.Visible = true;
			}
		}


		/// <summary>
		/// Depending on the wizardpagecount, this function will switch to the correct page
		/// </summary>
		private void FlipWizardPage()
		{
			// Each wizard page moves wizardPageCount on and this method calls itself for the next
			// page. The chain ends when the count returns to -1, which resets the database state
			// and stops. Any value outside 0 to 5 also falls back to -1.
			switch (wizardPageCount)
			{
				case -1:
					ClearDatabaseInfo();
					break;
				case 0:
					WizardIntro wizardIntroForm = new WizardIntro(this);
					wizardIntroForm.ShowDialog(this);
					FlipWizardPage();
					break;
				case 1:
					WizardDatabaseConnection wizardDatabaseForm = new WizardDatabaseConnection(this, false);
					wizardDatabaseForm.ShowDialog(this);
					FlipWizardPage();
					break;
				case 2:
					QueryBuilder queryBuilderForm = new QueryBuilder(this);
					queryBuilderForm.ShowDialog(this);
					FlipWizardPage();	
					break;
				case 3:
					// This page shows no dialog. It fills the parameter table directly before the
					// next page is chosen.
					QueryParamsBuilder queryParamsBuilder = new QueryParamsBuilder(this);
					queryParamsBuilder.PopulateParametersTable();
					FlipWizardPage();
					break;
				case 4:
					// The results table has to be filled before UpdateTables so the lower grids
					// show the new parameters and results before the closing page appears.
					FillQueryResultsTable();
					UpdateTables();
					WizardClose wizardCloseForm = new WizardClose(this);
					wizardCloseForm.ShowDialog(this);
					FlipWizardPage();
					break;
				case 5:
					MergeDatabaseInfo();
					// Used to end the wizard sequence;
					wizardPageCount = -1;
					FlipWizardPage();
					break;
				default:
					wizardPageCount = -1;
					FlipWizardPage();
					break;
			}
		}

		/// <summary>
		/// Makes calls to fill results builder classes to fill the database results table
		/// </summary>
		private void FillQueryResultsTable()
		{
			QueryResultsBuilder queryResultForm = new QueryResultsBuilder(this);
			queryResultForm.GetQueryResults();
		}

		/// <summary>
		/// Clears the database connection, SDR info in the did editor
		/// </summary>
		private void ClearDatabaseInfo()
		{
			// The wizard's connection is reset to all-null fields with a database-table query
			// type, the same as the field's initial value.
			connectionInfo = new ConnectionInfo(null, null, null, null, null, null, QueryType.DatabaseTable);
			databaseDataSet.Clear();
			tempDataSet.Clear();
			currentTableIndex = 0;
		}

		/// <summary>
		/// Adds the wizard's queries, with their parameters and results, to the open did.
		/// </summary>
		private void MergeDatabaseInfo()
		{
			// Under Mono, a DataGridView whose empty bound table gets its first row moves onto its
			// new-row line and starts a blank row there, which later clicks commit.
			queriesGrid.AllowUserToAddRows = false;
			foreach (DataInterfaceDefinition.QueryRow query in databaseDid.Query)
			{
				did.ImportQuery(query);
			}
			queriesGrid.AllowUserToAddRows = true;
		}

		#endregion Helpers
		
		#region Event Handlers

		private void queriesGrid_Click(object sender, EventArgs e)
		{
			// Both click and cell change refresh the lower grids, so keyboard moves and mouse
			// clicks both update them.
			UpdateTables();
			ExpandDataRows();
		}

		private void ExpandDataRows()
		{
			// Expanding shows each Parameters/Results row's link to its parameters or results.
			ExpandRows(tablesGrid);
			ExpandRows(dataResultsGrid);
		}

		/// <summary>
		/// Expands the grid's rows one by one: Mono's DataGrid fails on Expand(-1).
		/// </summary>
		private static void ExpandRows(DataGrid grid)
		{
			DataView view = grid.DataSource as DataView;
			for (int row = 0; view != null && row < view.Count; row++)
			{
				grid.Expand(row);
			}
		}

		private void queriesGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			UpdateTables();
			ExpandDataRows();
		}

		private void addQueryMenuItem_Click(object sender, EventArgs e)
		{
			// As in MergeDatabaseInfo: Mono's grid would start a blank row on an empty table.
			queriesGrid.AllowUserToAddRows = false;
			try
			{
				AddQuery addQueryForm = new AddQuery(did, this);
				addQueryForm.ShowDialog(this);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			queriesGrid.AllowUserToAddRows = true;
		}

		private void configureQueriesMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				ConfigureQueries queryForm = new ConfigureQueries(this, did);
				queryForm.InitDialogMembers();
				queryForm.ShowDialog(this);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void configureParametersMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				DataEntryQueryData paramForm = new DataEntryQueryData(CommonStrings, this, did, null, true, this.ConnectionInfo);
				paramForm.Init();
				paramForm.ShowDialog(this);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void configureResultsMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				DataEntryQueryData resultForm = new DataEntryQueryData(CommonStrings, this, did, null, false, this.ConnectionInfo);
				resultForm.Init();
				resultForm.ShowDialog(this);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void setConstantParamResultsMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetFieldConstants form = new SetFieldConstants(CommonStrings, did);
				form.InitFieldValues();				
				form.ShowDialog(this);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void setConstantQueryValuesMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetQueriesConstants form = new SetQueriesConstants(did.Query);
				form.ShowDialog(this);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void aboutDIDEditorMenuItem_Click(object sender, EventArgs e)
		{
            try
            {
                FormAbout about = new FormAbout();

                about.Version = "2.2 Beta";
                about.Title = "DID Editor";
                about.Name = "DID Editor";
                about.Address1 = "Privifen, Inc";
                about.Address2 = "100 Example Street";
                about.Address3 = "PO Box 1000";
                about.Address4 = "Exampletown, ST 00000";
                about.Fax = "555-0101";
                about.Phone = "555-0100";
                about.Email = "support@vendor.example";
                about.Web = "www.vendor.example";
                about.FilePath = "DakLicense.rtf";

                about.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
		}

		#endregion Event Handlers

        private void queriesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

	}
}
