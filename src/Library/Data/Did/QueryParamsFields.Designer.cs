namespace Privifen.Library.Data.Did
{
    partial class QueryParamsFields
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Writing to this is not advisable, but necessary if the value is altered after this control is passed to the
        /// wizard.
        /// </summary>
        public bool isDirty = false;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuesQueryButton = new System.Windows.Forms.Button();
            this.valuesQueryCombo = new System.Windows.Forms.ComboBox();
            this.nameText = new System.Windows.Forms.TextBox();
            this.descriptionText = new System.Windows.Forms.TextBox();
            this.optionalCheckBox = new System.Windows.Forms.CheckBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeText = new System.Windows.Forms.TextBox();
            this.valuesQueryLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // valuesQueryButton
            // 
            this.valuesQueryButton.Location = new System.Drawing.Point(381, 72);
            this.valuesQueryButton.Name = "valuesQueryButton";
            this.valuesQueryButton.Size = new System.Drawing.Size(24, 23);
            this.valuesQueryButton.TabIndex = 58;
            this.valuesQueryButton.Text = "...";
            this.valuesQueryButton.UseVisualStyleBackColor = true;
            // 
            // valuesQueryCombo
            // 
            this.valuesQueryCombo.DropDownHeight = 200;
            this.valuesQueryCombo.FormattingEnabled = true;
            this.valuesQueryCombo.IntegralHeight = false;
            this.valuesQueryCombo.Location = new System.Drawing.Point(97, 74);
            this.valuesQueryCombo.Name = "valuesQueryCombo";
            this.valuesQueryCombo.Size = new System.Drawing.Size(278, 21);
            this.valuesQueryCombo.Sorted = true;
            this.valuesQueryCombo.TabIndex = 57;
            this.valuesQueryCombo.TextChanged += new System.EventHandler(this.valuesQueryCombo_TextChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 13);
            label2.TabIndex = 36;
            label2.Text = "Description:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 34;
            label1.Text = "Name:";
            // 
            // nameText
            // 
            this.nameText.Enabled = false;
            this.nameText.Location = new System.Drawing.Point(97, 6);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(309, 20);
            this.nameText.TabIndex = 35;
            this.nameText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameText_KeyDown);
            // 
            // descriptionText
            // 
            this.descriptionText.Location = new System.Drawing.Point(97, 39);
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.Size = new System.Drawing.Size(309, 20);
            this.descriptionText.TabIndex = 37;
            this.descriptionText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.descriptionText_KeyDown);
            // 
            // optionalCheckBox
            // 
            this.optionalCheckBox.AutoSize = true;
            this.optionalCheckBox.Location = new System.Drawing.Point(97, 148);
            this.optionalCheckBox.Name = "optionalCheckBox";
            this.optionalCheckBox.Size = new System.Drawing.Size(65, 17);
            this.optionalCheckBox.TabIndex = 55;
            this.optionalCheckBox.Text = "Optional";
            this.optionalCheckBox.UseVisualStyleBackColor = true;
            this.optionalCheckBox.CheckedChanged += new System.EventHandler(this.optionalCheckBox_CheckedChanged);
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(45, 113);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(34, 13);
            this.typeLabel.TabIndex = 49;
            this.typeLabel.Text = "Type:";
            // 
            // typeText
            // 
            this.typeText.Enabled = false;
            this.typeText.Location = new System.Drawing.Point(97, 110);
            this.typeText.MaxLength = 15;
            this.typeText.Name = "typeText";
            this.typeText.Size = new System.Drawing.Size(102, 20);
            this.typeText.TabIndex = 50;
            this.typeText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.typeText_KeyDown);
            // 
            // valuesQueryLabel
            // 
            this.valuesQueryLabel.AutoSize = true;
            this.valuesQueryLabel.Location = new System.Drawing.Point(2, 77);
            this.valuesQueryLabel.Name = "valuesQueryLabel";
            this.valuesQueryLabel.Size = new System.Drawing.Size(73, 13);
            this.valuesQueryLabel.TabIndex = 46;
            this.valuesQueryLabel.Text = "Values Query:";
            // 
            // QueryParamsFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valuesQueryButton);
            this.Controls.Add(this.valuesQueryCombo);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.descriptionText);
            this.Controls.Add(this.optionalCheckBox);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.typeText);
            this.Controls.Add(this.valuesQueryLabel);
            this.Name = "QueryParamsFields";
            this.Size = new System.Drawing.Size(415, 171);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button valuesQueryButton;
        private System.Windows.Forms.ComboBox valuesQueryCombo;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.TextBox descriptionText;
        private System.Windows.Forms.CheckBox optionalCheckBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.TextBox typeText;
        private System.Windows.Forms.Label valuesQueryLabel;
    }
}
