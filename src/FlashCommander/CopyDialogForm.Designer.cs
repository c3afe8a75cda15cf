namespace FlashCommander
{
	partial class CopyDialogForm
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
			this.messageLabel = new System.Windows.Forms.Label();
			this.forAllCheckBox = new System.Windows.Forms.CheckBox();
			this.actionButton = new System.Windows.Forms.Button();
			this.skipButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 9);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(360, 40);
			this.messageLabel.TabIndex = 0;
			// 
			// forAllCheckBox
			// 
			this.forAllCheckBox.Location = new System.Drawing.Point(12, 52);
			this.forAllCheckBox.Name = "forAllCheckBox";
			this.forAllCheckBox.Size = new System.Drawing.Size(360, 20);
			this.forAllCheckBox.TabIndex = 1;
			this.forAllCheckBox.UseVisualStyleBackColor = true;
			// 
			// actionButton
			// 
			this.actionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.actionButton.Location = new System.Drawing.Point(135, 82);
			this.actionButton.Name = "actionButton";
			this.actionButton.Size = new System.Drawing.Size(75, 23);
			this.actionButton.TabIndex = 2;
			this.actionButton.UseVisualStyleBackColor = true;
			// 
			// skipButton
			// 
			this.skipButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.skipButton.Location = new System.Drawing.Point(216, 82);
			this.skipButton.Name = "skipButton";
			this.skipButton.Size = new System.Drawing.Size(75, 23);
			this.skipButton.TabIndex = 3;
			this.skipButton.Text = "Skip";
			this.skipButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(297, 82);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// CopyDialogForm
			// 
			this.AcceptButton = this.actionButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(384, 114);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.forAllCheckBox);
			this.Controls.Add(this.actionButton);
			this.Controls.Add(this.skipButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CopyDialogForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FCommander";
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.CheckBox forAllCheckBox;
		private System.Windows.Forms.Button actionButton;
		private System.Windows.Forms.Button skipButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
