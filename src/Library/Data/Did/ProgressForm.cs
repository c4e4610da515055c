using System;
using System.Threading;
using System.Windows.Forms;

namespace Privifen.Library.Data.Did
{
	/// <summary>
	/// Shows the progress of work that runs on another thread: a bar, a line of text and a Cancel
	/// button. Every call may come from the worker thread, and Begin may come before the form's
	/// window exists, so each call waits until the form is shown and then runs on its thread.
	/// </summary>
	public class ProgressForm : Form, IProgressCallback
	{
		private ProgressBar progressBar;
		private Label textLabel;
		private Button cancelButton;
		private ManualResetEvent shownEvent = new ManualResetEvent(false);
		private volatile bool aborting;

		public ProgressForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textLabel = new Label();
			this.progressBar = new ProgressBar();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.Location = new System.Drawing.Point(12, 12);
			this.textLabel.Size = new System.Drawing.Size(360, 20);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 38);
			this.progressBar.Size = new System.Drawing.Size(360, 23);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(297, 70);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ProgressForm
			// 
			this.ClientSize = new System.Drawing.Size(384, 104);
			this.ControlBox = false;
			this.Controls.Add(this.textLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Working...";
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			shownEvent.Set();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			aborting = true;
			cancelButton.Enabled = false;
			textLabel.Text = "Cancelling...";
		}

		private void OnFormThread(MethodInvoker work)
		{
			shownEvent.WaitOne();
			Invoke(work);
		}

		#region IProgressCallback

		public void Begin(int minimum, int maximum)
		{
			SetRange(minimum, maximum);
		}

		public void Begin()
		{
			shownEvent.WaitOne();
		}

		public void SetRange(int minimum, int maximum)
		{
			OnFormThread(delegate
			{
				progressBar.Minimum = minimum;
				progressBar.Maximum = maximum;
				progressBar.Value = minimum;
			});
		}

		public void SetText(string text)
		{
			OnFormThread(delegate { textLabel.Text = text; });
		}

		public void StepTo(int val)
		{
			OnFormThread(delegate { progressBar.Value = val; });
		}

		public void Increment(int val)
		{
			OnFormThread(delegate { progressBar.Increment(val); });
		}

		public bool IsAborting
		{
			get { return aborting; }
		}

		public void End()
		{
			OnFormThread(delegate { Close(); });
		}

		#endregion IProgressCallback
	}
}
