namespace FlashCommander
{
	partial class HelpForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.helpLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// helpLabel
			// 
			this.helpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Padding = new System.Windows.Forms.Padding(12);
			this.helpLabel.TabIndex = 0;
			this.helpLabel.Text = "FCommander 0.9.8.1\n\nF2 - rename\nF4 - refresh\nF5 - copy\nF6 - eject\nDel - remove\nCtrl + N - new folder\nEnter / Backspace - enter / leave a folder";
			// 
			// HelpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 170);
			this.Controls.Add(this.helpLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpForm";
			this.Text = "About FCommander";
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Label helpLabel;
	}
}
