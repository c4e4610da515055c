using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// Summary description for WizardIntro.
	/// </summary>
	public class WizardIntro : System.Windows.Forms.Form
	{
		#region Attributes
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button cancelButton;
		private System.ComponentModel.Container components = null;
		private DidEditorMainForm didEditor;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of this form which initializes its components.
		/// </summary>
		/// <param name="mainForm">The main form associated with this form.
		/// Used for flow control.</param>
		public WizardIntro(DidEditorMainForm mainForm)
		{
			InitializeComponent();
			didEditor = mainForm;
		}
		#endregion

		#region Methods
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label titleLabel, overviewDescLabel, instructionDescLabel;
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardIntro));
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			titleLabel = new System.Windows.Forms.Label();
			overviewDescLabel = new System.Windows.Forms.Label();
			instructionDescLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label continueDescLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// backButton
			// 
			this.backButton.Enabled = false;
			this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backButton.Location = new System.Drawing.Point(240, 432);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 4;
			this.backButton.Text = "<& Back";
			// 
			// nextButton
			// 
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nextButton.Location = new System.Drawing.Point(320, 432);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 5;
			this.nextButton.Text = "&Next >";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(408, 432);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// titleLabel
			// 
			titleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			titleLabel.Location = new System.Drawing.Point(19, 9);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new System.Drawing.Size(296, 56);
			titleLabel.TabIndex = 0;
			titleLabel.Text = "Welcome to the Import From Database Wizard";
			// 
			// overviewDescLabel
			// 
			overviewDescLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			overviewDescLabel.Location = new System.Drawing.Point(19, 81);
			overviewDescLabel.Name = "overviewDescLabel";
			overviewDescLabel.Size = new System.Drawing.Size(296, 32);
			overviewDescLabel.TabIndex = 1;
			overviewDescLabel.Text = "This wizard helps you create a Data Interface Definition from an existing databas" +
				"e.";
			// 
			// instructionDescLabel
			// 
			instructionDescLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			instructionDescLabel.Location = new System.Drawing.Point(19, 129);
			instructionDescLabel.Name = "instructionDescLabel";
			instructionDescLabel.Size = new System.Drawing.Size(296, 72);
			instructionDescLabel.TabIndex = 2;
			instructionDescLabel.Text = resources.GetString("instructionDescLabel.Text");
			// 
			// continueDescLabel
			// 
			continueDescLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			continueDescLabel.Location = new System.Drawing.Point(19, 217);
			continueDescLabel.Name = "continueDescLabel";
			continueDescLabel.Size = new System.Drawing.Size(296, 23);
			continueDescLabel.TabIndex = 3;
			continueDescLabel.Text = "To continue, click Next.";
			// 
			// WizardIntro
			// 
			this.AcceptButton = this.nextButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(494, 468);
			this.ControlBox = false;
			this.Controls.Add(continueDescLabel);
			this.Controls.Add(instructionDescLabel);
			this.Controls.Add(overviewDescLabel);
			this.Controls.Add(titleLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.backButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "WizardIntro";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import From Database Wizard";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Event handler that occurs when the next button is clicked.
		/// Closes this form and opens the next wizard form.
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">Standard Event Arguments passed from the sender.</param>
		private void nextButton_Click(object sender, System.EventArgs e)
		{
			// Raising the main form's page count is what tells it to move on to the next wizard
			// page once this form has closed.
			this.didEditor.WizardPageCount++;
			// The page count is set before closing so it is already current when the main form
			// resumes after this page.
			this.Close();
			this.Dispose();
		}
		
		/// <summary>
		/// Event handler that occurs when the cancel button is clicked.
		/// Closes this form (all wizard forms).
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">Standard Event Arguments passed from the sender.</param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// A count of -1 tells the main form the wizard was cancelled, so no later page should
			// be opened. The Cancel button's DialogResult also closes the form, but the main form
			// reads only this count.
			this.didEditor.WizardPageCount = -1;
			this.Close();
			this.Dispose();
		}
		#endregion
	}
}
