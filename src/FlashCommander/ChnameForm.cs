using System;
using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// Asks for a name: for a rename and for a new folder.
	/// </summary>
	public partial class ChnameForm : Form
	{
		public ChnameForm()
		{
			InitializeComponent();
		}
		
		//what is typed on OK, "" on Cancel
		public static string GetString(string prompt, string text)
		{
			using (ChnameForm form = new ChnameForm()) {
				form.promptLabel.Text = prompt;
				form.nameBox.Text = text;
				return form.ShowDialog() == DialogResult.OK ? form.nameBox.Text : "";
			}
		}
	}
}
