namespace FlashCommander
{
	partial class WaitForm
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
			this.waitLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// waitLabel
			// 
			this.waitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.waitLabel.Name = "waitLabel";
			this.waitLabel.TabIndex = 0;
			this.waitLabel.Text = "Loading the card, please wait...";
			this.waitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// WaitForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 62);
			this.ControlBox = false;
			this.Controls.Add(this.waitLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "WaitForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FCommander";
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Label waitLabel;
	}
}
