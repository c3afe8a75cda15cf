using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// The window shown while a card loads.
	/// </summary>
	public partial class WaitForm : Form
	{
		public WaitForm()
		{
			InitializeComponent();
		}
	}
}
