using System;
using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// Asks what to do with a name that already exists: the action closes with OK, Skip with
	/// Ignore, Cancel with Cancel; ForAll keeps the choice for the rest of the copy.
	/// </summary>
	public partial class CopyDialogForm : Form
	{
		public CopyDialogForm(string message, string actionText, string forAllText)
		{
			InitializeComponent();
			messageLabel.Text = message;
			actionButton.Text = actionText;
			forAllCheckBox.Text = forAllText;
		}
		
		public bool ForAll {
			get { return forAllCheckBox.Checked; }
		}
	}
}
