namespace Privifen.Did.Editor
{
	partial class DataEntryQueryData
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.configParamsRadio = new System.Windows.Forms.RadioButton();
			this.queryMetaDataGroupBox = new System.Windows.Forms.GroupBox();
			this.queryParamsFields = new Privifen.Library.Data.Did.QueryParamsFields();
			this.queryResultsFields = new Privifen.Library.Data.Did.QueryResultsFields();
			this.configResultsRadio = new System.Windows.Forms.RadioButton();
			this.queryListBoxLabel = new System.Windows.Forms.Label();
			this.queryNameLabel = new System.Windows.Forms.Label();
			this.saveButton = new System.Windows.Forms.Button();
			this.queryListBox = new System.Windows.Forms.ListBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.queryNameComboBox = new System.Windows.Forms.ComboBox();
			this.queryMetaDataGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// configParamsRadio
			// 
			this.configParamsRadio.AutoSize = true;
			this.configParamsRadio.Checked = true;
			this.configParamsRadio.Location = new System.Drawing.Point(6, 71);
			this.configParamsRadio.Name = "configParamsRadio";
			this.configParamsRadio.Size = new System.Drawing.Size(126, 17);
			this.configParamsRadio.TabIndex = 2;
			this.configParamsRadio.TabStop = true;
			this.configParamsRadio.Text = "Configure Parameters";
			this.configParamsRadio.UseVisualStyleBackColor = true;
			this.configParamsRadio.CheckedChanged += new System.EventHandler(this.configParamsRadio_CheckedChanged);
			// 
			// queryMetaDataGroupBox
			// 
			this.queryMetaDataGroupBox.Controls.Add(this.queryParamsFields);
			this.queryMetaDataGroupBox.Controls.Add(this.queryResultsFields);
			this.queryMetaDataGroupBox.Controls.Add(this.configResultsRadio);
			this.queryMetaDataGroupBox.Controls.Add(this.configParamsRadio);
			this.queryMetaDataGroupBox.Controls.Add(this.queryListBoxLabel);
			this.queryMetaDataGroupBox.Controls.Add(this.queryNameLabel);
			this.queryMetaDataGroupBox.Controls.Add(this.saveButton);
			this.queryMetaDataGroupBox.Controls.Add(this.queryListBox);
			this.queryMetaDataGroupBox.Controls.Add(this.closeButton);
			this.queryMetaDataGroupBox.Controls.Add(this.queryNameComboBox);
			this.queryMetaDataGroupBox.Location = new System.Drawing.Point(9, 10);
			this.queryMetaDataGroupBox.Name = "queryMetaDataGroupBox";
			this.queryMetaDataGroupBox.Size = new System.Drawing.Size(707, 462);
			this.queryMetaDataGroupBox.TabIndex = 0;
			this.queryMetaDataGroupBox.TabStop = false;
			this.queryMetaDataGroupBox.Text = "Query Parameters Meta-data";
			// 
			// queryParamsFields
			// 
			this.queryParamsFields.Location = new System.Drawing.Point(288, 44);
			this.queryParamsFields.Name = "queryParamsFields";
			this.queryParamsFields.Size = new System.Drawing.Size(415, 171);
			this.queryParamsFields.TabIndex = 33;
			this.queryParamsFields.Visible = false;
			// 
			// queryResultsFields
			// 
			this.queryResultsFields.Location = new System.Drawing.Point(288, 44);
			this.queryResultsFields.Name = "queryResultsFields";
			this.queryResultsFields.Size = new System.Drawing.Size(412, 356);
			this.queryResultsFields.TabIndex = 32;
			this.queryResultsFields.Visible = false;
			// 
			// configResultsRadio
			// 
			this.configResultsRadio.AutoSize = true;
			this.configResultsRadio.Location = new System.Drawing.Point(165, 71);
			this.configResultsRadio.Name = "configResultsRadio";
			this.configResultsRadio.Size = new System.Drawing.Size(108, 17);
			this.configResultsRadio.TabIndex = 3;
			this.configResultsRadio.TabStop = true;
			this.configResultsRadio.Text = "Configure Results";
			this.configResultsRadio.UseVisualStyleBackColor = true;
			// 
			// queryListBoxLabel
			// 
			this.queryListBoxLabel.AutoSize = true;
			this.queryListBoxLabel.Location = new System.Drawing.Point(6, 96);
			this.queryListBoxLabel.Name = "queryListBoxLabel";
			this.queryListBoxLabel.Size = new System.Drawing.Size(91, 13);
			this.queryListBoxLabel.TabIndex = 4;
			this.queryListBoxLabel.Text = "Query Parameters";
			// 
			// queryNameLabel
			// 
			this.queryNameLabel.AutoSize = true;
			this.queryNameLabel.Location = new System.Drawing.Point(3, 26);
			this.queryNameLabel.Name = "queryNameLabel";
			this.queryNameLabel.Size = new System.Drawing.Size(69, 13);
			this.queryNameLabel.TabIndex = 0;
			this.queryNameLabel.Text = "Query Name:";
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(301, 421);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(127, 31);
			this.saveButton.TabIndex = 30;
			this.saveButton.Text = "&Save";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// queryListBox
			// 
			this.queryListBox.FormattingEnabled = true;
			this.queryListBox.Location = new System.Drawing.Point(6, 114);
			this.queryListBox.Name = "queryListBox";
			this.queryListBox.Size = new System.Drawing.Size(267, 342);
			this.queryListBox.TabIndex = 5;
			this.queryListBox.SelectedIndexChanged += new System.EventHandler(this.queryListBox_SelectedIndexChanged);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(573, 421);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(127, 31);
			this.closeButton.TabIndex = 31;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// queryNameComboBox
			// 
			this.queryNameComboBox.FormattingEnabled = true;
			this.queryNameComboBox.Location = new System.Drawing.Point(6, 44);
			this.queryNameComboBox.MaxDropDownItems = 25;
			this.queryNameComboBox.Name = "queryNameComboBox";
			this.queryNameComboBox.Size = new System.Drawing.Size(267, 21);
			this.queryNameComboBox.TabIndex = 1;
			this.queryNameComboBox.SelectedValueChanged += new System.EventHandler(this.queryNameComboBox_SelectedValueChanged);
			// 
			// DataEntryQueryData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(728, 484);
			this.Controls.Add(this.queryMetaDataGroupBox);
			this.Name = "DataEntryQueryData";
			this.Text = "Configure Query Parameters";
			this.Load += new System.EventHandler(this.DataEntryQueryData_Load);
			this.queryMetaDataGroupBox.ResumeLayout(false);
			this.queryMetaDataGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RadioButton configParamsRadio;
		private System.Windows.Forms.GroupBox queryMetaDataGroupBox;
		private System.Windows.Forms.Label queryListBoxLabel;
		private System.Windows.Forms.Label queryNameLabel;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ListBox queryListBox;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.ComboBox queryNameComboBox;
		private System.Windows.Forms.RadioButton configResultsRadio;
		private Library.Data.Did.QueryParamsFields queryParamsFields;
		private Library.Data.Did.QueryResultsFields queryResultsFields;
	}
}
