namespace Privifen.Library.Data.Did
{
    partial class QueryResultsFields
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuesQueryButton = new System.Windows.Forms.Button();
            this.valuesQueryCombo = new System.Windows.Forms.ComboBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.lengthTextBox = new System.Windows.Forms.TextBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.offsetText = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            this.rtdFontFieldText = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            this.rtdColorFieldText = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.nameText = new System.Windows.Forms.TextBox();
            this.descriptionText = new System.Windows.Forms.TextBox();
            this.showCheckBox = new System.Windows.Forms.CheckBox();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            this.rtdEffectFieldText = new System.Windows.Forms.TextBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeText = new System.Windows.Forms.TextBox();
            this.valuesQueryLabel = new System.Windows.Forms.Label();
            this.rtdJustificationCombo = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this.sampleDataText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 136);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(76, 13);
            label4.TabIndex = 40;
            label4.Text = "RTDFontField:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(2, 104);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(79, 13);
            label3.TabIndex = 38;
            label3.Text = "RTDColorField:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(2, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 13);
            label2.TabIndex = 36;
            label2.Text = "Description:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 34;
            label1.Text = "Name:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(2, 203);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(88, 13);
            label6.TabIndex = 44;
            label6.Text = "RTDJustification:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 168);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(83, 13);
            label5.TabIndex = 42;
            label5.Text = "RTDEffectField:";
            // 
            // valuesQueryButton
            // 
            this.valuesQueryButton.Location = new System.Drawing.Point(381, 235);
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
            this.valuesQueryCombo.Location = new System.Drawing.Point(97, 237);
            this.valuesQueryCombo.Name = "valuesQueryCombo";
            this.valuesQueryCombo.Size = new System.Drawing.Size(278, 21);
            this.valuesQueryCombo.Sorted = true;
            this.valuesQueryCombo.TabIndex = 57;
            this.valuesQueryCombo.TextChanged += new System.EventHandler(this.valuesQueryCombo_TextChanged);
            // 
            // lengthLabel
            // 
            this.lengthLabel.AutoSize = true;
            this.lengthLabel.Location = new System.Drawing.Point(305, 273);
            this.lengthLabel.Name = "lengthLabel";
            this.lengthLabel.Size = new System.Drawing.Size(43, 13);
            this.lengthLabel.TabIndex = 53;
            this.lengthLabel.Text = "Length:";
            // 
            // lengthTextBox
            // 
            this.lengthTextBox.Location = new System.Drawing.Point(354, 270);
            this.lengthTextBox.Name = "lengthTextBox";
            this.lengthTextBox.Size = new System.Drawing.Size(51, 20);
            this.lengthTextBox.TabIndex = 54;
            this.lengthTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lengthTextBox_KeyDown);
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point(205, 273);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size(38, 13);
            this.offsetLabel.TabIndex = 51;
            this.offsetLabel.Text = "Offset:";
            // 
            // offsetText
            // 
            this.offsetText.Location = new System.Drawing.Point(250, 270);
            this.offsetText.Name = "offsetText";
            this.offsetText.Size = new System.Drawing.Size(49, 20);
            this.offsetText.TabIndex = 52;
            this.offsetText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.offsetText_KeyDown);
            // 
            // rtdFontFieldText
            // 
            this.rtdFontFieldText.Location = new System.Drawing.Point(98, 132);
            this.rtdFontFieldText.Name = "rtdFontFieldText";
            this.rtdFontFieldText.Size = new System.Drawing.Size(309, 20);
            this.rtdFontFieldText.TabIndex = 41;
            this.rtdFontFieldText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtdFontFieldText_KeyDown);
            // 
            // rtdColorFieldText
            // 
            this.rtdColorFieldText.Location = new System.Drawing.Point(97, 100);
            this.rtdColorFieldText.Name = "rtdColorFieldText";
            this.rtdColorFieldText.Size = new System.Drawing.Size(309, 20);
            this.rtdColorFieldText.TabIndex = 39;
            this.rtdColorFieldText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtdColorFieldText_KeyDown);
            // 
            // nameText
            // 
            this.nameText.Enabled = false;
            this.nameText.Location = new System.Drawing.Point(97, 4);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(309, 20);
            this.nameText.TabIndex = 35;
            this.nameText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameText_KeyDown);
            // 
            // descriptionText
            // 
            this.descriptionText.Location = new System.Drawing.Point(97, 36);
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.Size = new System.Drawing.Size(309, 20);
            this.descriptionText.TabIndex = 37;
            this.descriptionText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.descriptionText_KeyDown);
            // 
            // showCheckBox
            // 
            this.showCheckBox.AutoSize = true;
            this.showCheckBox.Location = new System.Drawing.Point(98, 308);
            this.showCheckBox.Name = "showCheckBox";
            this.showCheckBox.Size = new System.Drawing.Size(53, 17);
            this.showCheckBox.TabIndex = 56;
            this.showCheckBox.Text = "Show";
            this.showCheckBox.UseVisualStyleBackColor = true;
            this.showCheckBox.Click += new System.EventHandler(this.showCheckBox_Click);
            // 
            // rtdEffectFieldText
            // 
            this.rtdEffectFieldText.Location = new System.Drawing.Point(97, 164);
            this.rtdEffectFieldText.Name = "rtdEffectFieldText";
            this.rtdEffectFieldText.Size = new System.Drawing.Size(309, 20);
            this.rtdEffectFieldText.TabIndex = 43;
            this.rtdEffectFieldText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtdEffectFieldText_KeyDown);
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(45, 273);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(34, 13);
            this.typeLabel.TabIndex = 49;
            this.typeLabel.Text = "Type:";
            // 
            // typeText
            // 
            this.typeText.Enabled = false;
            this.typeText.Location = new System.Drawing.Point(97, 270);
            this.typeText.MaxLength = 15;
            this.typeText.Name = "typeText";
            this.typeText.Size = new System.Drawing.Size(102, 20);
            this.typeText.TabIndex = 50;
            this.typeText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.typeText_KeyDown);
            // 
            // valuesQueryLabel
            // 
            this.valuesQueryLabel.AutoSize = true;
            this.valuesQueryLabel.Location = new System.Drawing.Point(2, 240);
            this.valuesQueryLabel.Name = "valuesQueryLabel";
            this.valuesQueryLabel.Size = new System.Drawing.Size(73, 13);
            this.valuesQueryLabel.TabIndex = 46;
            this.valuesQueryLabel.Text = "Values Query:";
            // 
            // rtdJustificationCombo
            // 
            this.rtdJustificationCombo.FormattingEnabled = true;
            this.rtdJustificationCombo.Location = new System.Drawing.Point(97, 200);
            this.rtdJustificationCombo.Name = "rtdJustificationCombo";
            this.rtdJustificationCombo.Size = new System.Drawing.Size(278, 21);
            this.rtdJustificationCombo.TabIndex = 59;
            this.rtdJustificationCombo.SelectedIndexChanged += new System.EventHandler(this.rtdJustificationCombo_SelectedIndexChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(2, 72);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(71, 13);
            label7.TabIndex = 60;
            label7.Text = "Sample Data:";
            // 
            // sampleDataText
            // 
            this.sampleDataText.Location = new System.Drawing.Point(97, 68);
            this.sampleDataText.Name = "sampleDataText";
            this.sampleDataText.Size = new System.Drawing.Size(309, 20);
            this.sampleDataText.TabIndex = 61;
            this.sampleDataText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sampleDataText_KeyDown);
            // 
            // QueryResultsFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label7);
            this.Controls.Add(this.sampleDataText);
            this.Controls.Add(this.rtdJustificationCombo);
            this.Controls.Add(this.valuesQueryButton);
            this.Controls.Add(this.valuesQueryCombo);
            this.Controls.Add(this.lengthLabel);
            this.Controls.Add(this.lengthTextBox);
            this.Controls.Add(this.offsetLabel);
            this.Controls.Add(this.offsetText);
            this.Controls.Add(label4);
            this.Controls.Add(this.rtdFontFieldText);
            this.Controls.Add(label3);
            this.Controls.Add(this.rtdColorFieldText);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.descriptionText);
            this.Controls.Add(this.showCheckBox);
            this.Controls.Add(label6);
            this.Controls.Add(label5);
            this.Controls.Add(this.rtdEffectFieldText);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.typeText);
            this.Controls.Add(this.valuesQueryLabel);
            this.Name = "QueryResultsFields";
            this.Size = new System.Drawing.Size(412, 345);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button valuesQueryButton;
        private System.Windows.Forms.ComboBox valuesQueryCombo;
        private System.Windows.Forms.Label lengthLabel;
        private System.Windows.Forms.TextBox lengthTextBox;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.TextBox offsetText;
        private System.Windows.Forms.TextBox rtdFontFieldText;
        private System.Windows.Forms.TextBox rtdColorFieldText;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.TextBox descriptionText;
        private System.Windows.Forms.CheckBox showCheckBox;
        private System.Windows.Forms.TextBox rtdEffectFieldText;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.TextBox typeText;
        private System.Windows.Forms.Label valuesQueryLabel;
        private System.Windows.Forms.ComboBox rtdJustificationCombo;
        private System.Windows.Forms.TextBox sampleDataText;
    }
}
