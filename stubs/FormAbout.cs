// Stand-in for the maker's separate About-box library, which can't be had here. It holds only the
// members the DID Editor sets and shows them, with the text of the FilePath file where it exists.
using System;
using System.IO;
using System.Windows.Forms;

namespace Privifen.Sports.About
{
	public class FormAbout : Form
	{
		private Label detailsLabel;
		private RichTextBox fileTextBox;

		public string Version;
		public string Title;
		public string Address1;
		public string Address2;
		public string Address3;
		public string Address4;
		public string Fax;
		public string Phone;
		public string Email;
		public string Web;
		public string FilePath;

		public FormAbout()
		{
			detailsLabel = new Label();
			detailsLabel.Dock = DockStyle.Top;
			detailsLabel.Height = 170;
			fileTextBox = new RichTextBox();
			fileTextBox.Dock = DockStyle.Fill;
			fileTextBox.ReadOnly = true;
			Controls.Add(fileTextBox);
			Controls.Add(detailsLabel);
			ClientSize = new System.Drawing.Size(400, 320);
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The caller sets the members after construction, so they are shown when the form loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			Text = "About " + Title;
			detailsLabel.Text = string.Join(Environment.NewLine, new string[] {
				Title + " " + Version, Address1, Address2, Address3, Address4,
				"Phone: " + Phone, "Fax: " + Fax, "Email: " + Email, "Web: " + Web });
			if (FilePath != null && File.Exists(FilePath))
			{
				fileTextBox.LoadFile(FilePath);
			}
			base.OnLoad(e);
		}
	}
}
