using System;
using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// The progress window of a copy. One instance is shown and hidden again and again, so it
	/// can't be closed, only stopped.
	/// </summary>
	public partial class CopyProcessForm : Form
	{
		public CopyProcessForm()
		{
			InitializeComponent();
		}
		
		public bool Stop { get; set; }
		
		public string FileName {
			set { fileNameLabel.Text = value; }
		}
		
		public string SrcPath {
			set { srcPathLabel.Text = "From: " + value; }
		}
		
		public string DestPath {
			set { destPathLabel.Text = "To: " + value; }
		}
		
		public void EnableButton()
		{
			stopButton.Enabled = true;
		}
		
		public void DisableButton()
		{
			stopButton.Enabled = false;
		}
		
		//the copy and removal threads show and hide this window: that is done on its own thread
		protected override void SetVisibleCore(bool value)
		{
			if (InvokeRequired) {
				Invoke(new Action(() => SetVisibleCore(value)));
			}
			else {
				base.SetVisibleCore(value);
			}
		}
		
		void stopButton_Click(object sender, EventArgs e)
		{
			Stop = true;
		}
	}
}
