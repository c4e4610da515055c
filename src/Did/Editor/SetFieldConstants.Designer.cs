namespace Privifen.Did.Editor
{
    partial class SetFieldConstants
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
            this.fieldName = new System.Windows.Forms.ComboBox();
            this.QueryParameterCheckbox = new System.Windows.Forms.CheckBox();
            this.QueryResultCheckbox = new System.Windows.Forms.CheckBox();
            this.valuesType = new System.Windows.Forms.ListBox();
            this.fieldConstantText = new System.Windows.Forms.TextBox();
            this.fieldNameLabel = new System.Windows.Forms.Label();
            this.fieldValueLabel = new System.Windows.Forms.Label();
            this.TranslationLabel = new System.Windows.Forms.Label();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.TranslationTextRTF = new System.Windows.Forms.RichTextBox();
            this.queryPreFix = new System.Windows.Forms.TextBox();
            this.queryPreFixLabel = new System.Windows.Forms.Label();
            this.DescriptionTextBox = new System.Windows.Forms.RichTextBox();
            this.queryPrefixExample = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // fieldName
            // 
            this.fieldName.FormattingEnabled = true;
            this.fieldName.Location = new System.Drawing.Point(104, 166);
            this.fieldName.MaxDropDownItems = 20;
            this.fieldName.Name = "fieldName";
            this.fieldName.Size = new System.Drawing.Size(354, 21);
            this.fieldName.Sorted = true;
            this.fieldName.TabIndex = 7;
            this.fieldName.SelectedIndexChanged += new System.EventHandler(this.fieldName_SelectedIndexChanged);
            // 
            // QueryParameterCheckbox
            // 
            this.QueryParameterCheckbox.AutoSize = true;
            this.QueryParameterCheckbox.Location = new System.Drawing.Point(178, 121);
            this.QueryParameterCheckbox.Name = "QueryParameterCheckbox";
            this.QueryParameterCheckbox.Size = new System.Drawing.Size(105, 17);
            this.QueryParameterCheckbox.TabIndex = 4;
            this.QueryParameterCheckbox.Text = "Query Parameter";
            this.QueryParameterCheckbox.UseVisualStyleBackColor = true;
            this.QueryParameterCheckbox.CheckedChanged += new System.EventHandler(this.QueryParameterCheckbox_CheckedChanged);
            // 
            // QueryResultCheckbox
            // 
            this.QueryResultCheckbox.AutoSize = true;
            this.QueryResultCheckbox.Location = new System.Drawing.Point(178, 144);
            this.QueryResultCheckbox.Name = "QueryResultCheckbox";
            this.QueryResultCheckbox.Size = new System.Drawing.Size(87, 17);
            this.QueryResultCheckbox.TabIndex = 5;
            this.QueryResultCheckbox.Text = "Query Result";
            this.QueryResultCheckbox.UseVisualStyleBackColor = true;
            this.QueryResultCheckbox.Click += new System.EventHandler(this.QueryResultCheckbox_Click);
            // 
            // valuesType
            // 
            this.valuesType.FormattingEnabled = true;
            this.valuesType.Location = new System.Drawing.Point(140, 199);
            this.valuesType.Name = "valuesType";
            this.valuesType.Size = new System.Drawing.Size(169, 95);
            this.valuesType.TabIndex = 8;
            this.valuesType.SelectedIndexChanged += new System.EventHandler(this.valuesType_SelectedIndexChanged);
            // 
            // fieldConstantText
            // 
            this.fieldConstantText.Location = new System.Drawing.Point(29, 324);
            this.fieldConstantText.Name = "fieldConstantText";
            this.fieldConstantText.Size = new System.Drawing.Size(433, 20);
            this.fieldConstantText.TabIndex = 10;
            this.fieldConstantText.TextChanged += new System.EventHandler(this.fieldConstantText_TextChanged);
            // 
            // fieldNameLabel
            // 
            this.fieldNameLabel.AutoSize = true;
            this.fieldNameLabel.Location = new System.Drawing.Point(9, 169);
            this.fieldNameLabel.Name = "fieldNameLabel";
            this.fieldNameLabel.Size = new System.Drawing.Size(89, 13);
            this.fieldNameLabel.TabIndex = 6;
            this.fieldNameLabel.Text = "Parameter Name:";
            // 
            // fieldValueLabel
            // 
            this.fieldValueLabel.AutoSize = true;
            this.fieldValueLabel.Location = new System.Drawing.Point(26, 306);
            this.fieldValueLabel.Name = "fieldValueLabel";
            this.fieldValueLabel.Size = new System.Drawing.Size(101, 13);
            this.fieldValueLabel.TabIndex = 9;
            this.fieldValueLabel.Text = "Field Constant Text:";
            // 
            // TranslationLabel
            // 
            this.TranslationLabel.AutoSize = true;
            this.TranslationLabel.Location = new System.Drawing.Point(26, 358);
            this.TranslationLabel.Name = "TranslationLabel";
            this.TranslationLabel.Size = new System.Drawing.Size(62, 13);
            this.TranslationLabel.TabIndex = 11;
            this.TranslationLabel.Text = "Translation:";
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(82, 427);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(103, 26);
            this.ApplyButton.TabIndex = 13;
            this.ApplyButton.Text = "&Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(304, 427);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(103, 26);
            this.CloseButton.TabIndex = 14;
            this.CloseButton.Text = "&Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // TranslationTextRTF
            // 
            this.TranslationTextRTF.Location = new System.Drawing.Point(12, 376);
            this.TranslationTextRTF.Name = "TranslationTextRTF";
            this.TranslationTextRTF.ReadOnly = true;
            this.TranslationTextRTF.Size = new System.Drawing.Size(462, 45);
            this.TranslationTextRTF.TabIndex = 12;
            this.TranslationTextRTF.Text = "";
            // 
            // queryPreFix
            // 
            this.queryPreFix.Location = new System.Drawing.Point(96, 65);
            this.queryPreFix.Name = "queryPreFix";
            this.queryPreFix.Size = new System.Drawing.Size(362, 20);
            this.queryPreFix.TabIndex = 2;
            // 
            // queryPreFixLabel
            // 
            this.queryPreFixLabel.AutoSize = true;
            this.queryPreFixLabel.Location = new System.Drawing.Point(12, 65);
            this.queryPreFixLabel.Name = "queryPreFixLabel";
            this.queryPreFixLabel.Size = new System.Drawing.Size(67, 13);
            this.queryPreFixLabel.TabIndex = 1;
            this.queryPreFixLabel.Text = "Query Prefix:";
            // 
            // DescriptionTextBox
            // 
            this.DescriptionTextBox.Location = new System.Drawing.Point(-1, -3);
            this.DescriptionTextBox.Name = "DescriptionTextBox";
            this.DescriptionTextBox.ReadOnly = true;
            this.DescriptionTextBox.Size = new System.Drawing.Size(487, 48);
            this.DescriptionTextBox.TabIndex = 0;
            this.DescriptionTextBox.Text = "If the same values query, values filter, values table or values format will be e" +
    "ntered for the same query parameter or query result, applying a field constant " +
    "will apply those settings all at once.";
            // 
            // queryPrefixExample
            // 
            this.queryPrefixExample.AutoSize = true;
            this.queryPrefixExample.Location = new System.Drawing.Point(98, 88);
            this.queryPrefixExample.Name = "queryPrefixExample";
            this.queryPrefixExample.Size = new System.Drawing.Size(221, 13);
            this.queryPrefixExample.TabIndex = 3;
            this.queryPrefixExample.Text = "Example: \"uspGetData\" for all GetData items.";
            // 
            // SetFieldConstants
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 462);
            this.Controls.Add(this.queryPrefixExample);
            this.Controls.Add(this.DescriptionTextBox);
            this.Controls.Add(this.queryPreFixLabel);
            this.Controls.Add(this.queryPreFix);
            this.Controls.Add(this.TranslationTextRTF);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.TranslationLabel);
            this.Controls.Add(this.fieldValueLabel);
            this.Controls.Add(this.fieldNameLabel);
            this.Controls.Add(this.fieldConstantText);
            this.Controls.Add(this.valuesType);
            this.Controls.Add(this.QueryResultCheckbox);
            this.Controls.Add(this.QueryParameterCheckbox);
            this.Controls.Add(this.fieldName);
            this.Name = "SetFieldConstants";
            this.Text = "Set Constant Param/Result Values";
            this.Load += new System.EventHandler(this.SetFieldConstants_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox fieldName;
        private System.Windows.Forms.CheckBox QueryParameterCheckbox;
        private System.Windows.Forms.CheckBox QueryResultCheckbox;
        private System.Windows.Forms.ListBox valuesType;
        private System.Windows.Forms.TextBox fieldConstantText;
        private System.Windows.Forms.Label fieldNameLabel;
        private System.Windows.Forms.Label fieldValueLabel;
        private System.Windows.Forms.Label TranslationLabel;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.RichTextBox TranslationTextRTF;
        private System.Windows.Forms.TextBox queryPreFix;
        private System.Windows.Forms.Label queryPreFixLabel;
        private System.Windows.Forms.RichTextBox DescriptionTextBox;
        private System.Windows.Forms.Label queryPrefixExample;
    }
}
