using System;
using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// Shows this computer's ID for the maker and takes the licence key that the maker sends
	/// back. OK closes only with a valid key; Cancel closes for the demo version.
	/// </summary>
	public partial class LicenceForm : Form
	{
		public LicenceForm()
		{
			InitializeComponent();
			idBox.Text = new HashGenerator().GetComputerHash();
		}
		
		void okButton_Click(object sender, EventArgs e)
		{
			if (Utils.IsLicenceKeyValid(keyBox.Text)) {
				Utils.licenceKey = keyBox.Text;
				DialogResult = DialogResult.OK;
			}
			else {
				MessageBox.Show("The licence key is not valid for this computer.", "Licence",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
