using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// The window Help > About FCommander: the program's name, version and keys.
	/// </summary>
	public partial class HelpForm : Form
	{
		public HelpForm()
		{
			InitializeComponent();
		}
	}
}
