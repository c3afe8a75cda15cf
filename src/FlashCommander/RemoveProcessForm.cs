namespace FlashCommander
{
	/// <summary>
	/// The progress window of a removal: the copy window without a destination.
	/// </summary>
	public class RemoveProcessForm : CopyProcessForm
	{
		public RemoveProcessForm()
		{
			this.destPathLabel.Visible = false;
			this.Text = "Removing files...";
		}
	}
}
