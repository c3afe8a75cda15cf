namespace FlashCommander
{
	partial class LicenceForm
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
			this.idLabel = new System.Windows.Forms.Label();
			this.idBox = new System.Windows.Forms.TextBox();
			this.keyLabel = new System.Windows.Forms.Label();
			this.keyBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// idLabel
			// 
			this.idLabel.Location = new System.Drawing.Point(12, 9);
			this.idLabel.Name = "idLabel";
			this.idLabel.Size = new System.Drawing.Size(460, 20);
			this.idLabel.TabIndex = 0;
			this.idLabel.Text = "Computer ID (send it to the maker for a licence key):";
			// 
			// idBox
			// 
			this.idBox.Location = new System.Drawing.Point(12, 32);
			this.idBox.Name = "idBox";
			this.idBox.ReadOnly = true;
			this.idBox.Size = new System.Drawing.Size(460, 20);
			this.idBox.TabIndex = 1;
			// 
			// keyLabel
			// 
			this.keyLabel.Location = new System.Drawing.Point(12, 62);
			this.keyLabel.Name = "keyLabel";
			this.keyLabel.Size = new System.Drawing.Size(460, 20);
			this.keyLabel.TabIndex = 2;
			this.keyLabel.Text = "Licence key:";
			// 
			// keyBox
			// 
			this.keyBox.Location = new System.Drawing.Point(12, 85);
			this.keyBox.Name = "keyBox";
			this.keyBox.Size = new System.Drawing.Size(460, 20);
			this.keyBox.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(316, 115);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(397, 115);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Demo";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// LicenceForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(484, 148);
			this.Controls.Add(this.idLabel);
			this.Controls.Add(this.idBox);
			this.Controls.Add(this.keyLabel);
			this.Controls.Add(this.keyBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FCommander - licence";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.Label idLabel;
		private System.Windows.Forms.TextBox idBox;
		private System.Windows.Forms.Label keyLabel;
		private System.Windows.Forms.TextBox keyBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
