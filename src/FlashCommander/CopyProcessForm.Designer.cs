namespace FlashCommander
{
	partial class CopyProcessForm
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
			this.fileNameLabel = new System.Windows.Forms.Label();
			this.srcPathLabel = new System.Windows.Forms.Label();
			this.destPathLabel = new System.Windows.Forms.Label();
			this.stopButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.Location = new System.Drawing.Point(12, 9);
			this.fileNameLabel.Name = "fileNameLabel";
			this.fileNameLabel.Size = new System.Drawing.Size(360, 20);
			this.fileNameLabel.TabIndex = 0;
			// 
			// srcPathLabel
			// 
			this.srcPathLabel.Location = new System.Drawing.Point(12, 32);
			this.srcPathLabel.Name = "srcPathLabel";
			this.srcPathLabel.Size = new System.Drawing.Size(360, 20);
			this.srcPathLabel.TabIndex = 1;
			// 
			// destPathLabel
			// 
			this.destPathLabel.Location = new System.Drawing.Point(12, 55);
			this.destPathLabel.Name = "destPathLabel";
			this.destPathLabel.Size = new System.Drawing.Size(360, 20);
			this.destPathLabel.TabIndex = 2;
			// 
			// stopButton
			// 
			this.stopButton.Location = new System.Drawing.Point(297, 82);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(75, 23);
			this.stopButton.TabIndex = 3;
			this.stopButton.Text = "Stop";
			this.stopButton.UseVisualStyleBackColor = true;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// CopyProcessForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 114);
			this.ControlBox = false;
			this.Controls.Add(this.fileNameLabel);
			this.Controls.Add(this.srcPathLabel);
			this.Controls.Add(this.destPathLabel);
			this.Controls.Add(this.stopButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CopyProcessForm";
			this.ShowInTaskbar = false;
			this.Text = "Copying files...";
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Label fileNameLabel;
		private System.Windows.Forms.Label srcPathLabel;
		protected System.Windows.Forms.Label destPathLabel;
		private System.Windows.Forms.Button stopButton;
	}
}
