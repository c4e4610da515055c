using System;
using System.Windows.Forms;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// The last page of the Import From Database wizard.
	/// </summary>
	public class WizardClose : System.Windows.Forms.Form
	{
		#region Attributes
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button finishButton;
		private System.Windows.Forms.Button cancelButton;
		private DidEditorMainForm didEditor;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of this form which initializes its components.
		/// </summary>
		/// <param name="mainForm">The main form associated with this form.
		/// Used for flow control.</param>
		public WizardClose(DidEditorMainForm mainForm)
		{
			InitializeComponent();
			didEditor = mainForm;
		}
		#endregion

		#region Methods
		private void InitializeComponent()
		{
			System.Windows.Forms.Label titleLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label finishDescLabel = new System.Windows.Forms.Label();
			this.backButton = new System.Windows.Forms.Button();
			this.finishButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			titleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			titleLabel.Location = new System.Drawing.Point(19, 9);
			titleLabel.Size = new System.Drawing.Size(296, 56);
			titleLabel.Text = "Completing the Import From Database Wizard";
			// 
			// finishDescLabel
			// 
			finishDescLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			finishDescLabel.Location = new System.Drawing.Point(19, 81);
			finishDescLabel.Size = new System.Drawing.Size(296, 48);
			finishDescLabel.Text = "The selected queries, with their parameters and results, are ready. To add them to the Data Interface Definition, click Finish.";
			// 
			// backButton
			// 
			this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backButton.Location = new System.Drawing.Point(240, 432);
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.Text = "< &Back";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// finishButton
			// 
			this.finishButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.finishButton.Location = new System.Drawing.Point(320, 432);
			this.finishButton.Size = new System.Drawing.Size(75, 23);
			this.finishButton.Text = "&Finish";
			this.finishButton.Click += new System.EventHandler(this.finishButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(408, 432);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// WizardClose
			// 
			this.AcceptButton = this.finishButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(494, 468);
			this.ControlBox = false;
			this.Controls.Add(finishDescLabel);
			this.Controls.Add(titleLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.finishButton);
			this.Controls.Add(this.backButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "WizardClose";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import From Database Wizard";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Finish moves the page count on, to the merge of the imported queries.
		/// </summary>
		private void finishButton_Click(object sender, System.EventArgs e)
		{
			this.didEditor.WizardPageCount++;
			this.Close();
			this.Dispose();
		}

		/// <summary>
		/// Back returns to the query selection page; the parameters page before this one has no
		/// screen of its own.
		/// </summary>
		private void backButton_Click(object sender, System.EventArgs e)
		{
			this.didEditor.WizardPageCount -= 2;
			this.Close();
			this.Dispose();
		}

		/// <summary>
		/// A count of -1 tells the main form the wizard was cancelled.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.didEditor.WizardPageCount = -1;
			this.Close();
			this.Dispose();
		}
		#endregion
	}
}
