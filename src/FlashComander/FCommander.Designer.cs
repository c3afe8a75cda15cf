using Microsoft.Win32;
using FlashCommander;

namespace FlashComander
{
	partial class FCommander
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCommander));
			this.localListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToFlashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ejectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.discListBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.discErrorLabel = new System.Windows.Forms.Label();
			this.flashListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.rmvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chnameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cypyToLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ejectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flashListBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.usbNotFoundLabel = new System.Windows.Forms.Label();
			this.flashPathBox = new System.Windows.Forms.TextBox();
			this.localPathBox = new System.Windows.Forms.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutFCommanderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rmvButton = new System.Windows.Forms.Button();
			this.chnameButton = new System.Windows.Forms.Button();
			this.mkdirButton = new System.Windows.Forms.Button();
			this.copyButton = new System.Windows.Forms.Button();
			this.flashFilesList = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.localFilesList = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.refreshButton = new System.Windows.Forms.Button();
			this.freeSpaceLabel = new System.Windows.Forms.Label();
			this.freeSpaceLabelValue = new System.Windows.Forms.Label();
			this.ejectButton = new System.Windows.Forms.Button();
			this.demoVersionLabel = new System.Windows.Forms.Label();
			this.localListMenu.SuspendLayout();
			this.flashListMenu.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// demoVersionLabel
			// 
			this.demoVersionLabel.Visible = false;
			// 
			// localListMenu
			// 
			this.localListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.removeToolStripMenuItem,
			this.renameToolStripMenuItem,
			this.newFolderToolStripMenuItem1,
			this.copyToFlashToolStripMenuItem,
			this.refreshToolStripMenuItem1,
			this.ejectToolStripMenuItem1});
			this.localListMenu.Name = "localListMenu";
			this.localListMenu.Size = new System.Drawing.Size(178, 136);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete));
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.RemoveToolStripMenuItemClick);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2));
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.renameToolStripMenuItem.Text = "Rename";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItemClick);
			// 
			// newFolderToolStripMenuItem1
			// 
			this.newFolderToolStripMenuItem1.Name = "newFolderToolStripMenuItem1";
			this.newFolderToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newFolderToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
			this.newFolderToolStripMenuItem1.Text = "New Folder";
			this.newFolderToolStripMenuItem1.Click += new System.EventHandler(this.newFolderToolStripMenuItem1Click);
			// 
			// copyToFlashToolStripMenuItem
			// 
			this.copyToFlashToolStripMenuItem.Name = "copyToFlashToolStripMenuItem";
			this.copyToFlashToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
			this.copyToFlashToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.copyToFlashToolStripMenuItem.Text = "Copy To Flash";
			this.copyToFlashToolStripMenuItem.Click += new System.EventHandler(this.CopyToFlashToolStripMenuItemClick);
			// 
			// refreshToolStripMenuItem1
			// 
			this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
			this.refreshToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F4));
			this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
			this.refreshToolStripMenuItem1.Text = "Refresh";
			this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
			// 
			// ejectToolStripMenuItem1
			// 
			this.ejectToolStripMenuItem1.Name = "ejectToolStripMenuItem1";
			this.ejectToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F6));
			this.ejectToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
			this.ejectToolStripMenuItem1.Text = "Eject";
			this.ejectToolStripMenuItem1.Visible = false;
			this.ejectToolStripMenuItem1.Click += new System.EventHandler(this.ejectToolStripMenuItem1_Click);
			// 
			// discListBox
			// 
			this.discListBox.FormattingEnabled = true;
			this.discListBox.Location = new System.Drawing.Point(635, 26);
			this.discListBox.Name = "discListBox";
			this.discListBox.Size = new System.Drawing.Size(50, 21);
			this.discListBox.TabIndex = 3;
			this.discListBox.SelectedIndexChanged += new System.EventHandler(this.DiscListBoxSelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(594, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "&Drive:";
			// 
			// discErrorLabel
			// 
			this.discErrorLabel.AutoSize = true;
			this.discErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.discErrorLabel.ForeColor = System.Drawing.Color.Red;
			this.discErrorLabel.Location = new System.Drawing.Point(727, 29);
			this.discErrorLabel.Name = "discErrorLabel";
			this.discErrorLabel.Size = new System.Drawing.Size(117, 13);
			this.discErrorLabel.TabIndex = 1;
			this.discErrorLabel.Text = "Device is not ready";
			// 
			// flashListMenu
			// 
			this.flashListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.rmvToolStripMenuItem,
			this.chnameToolStripMenuItem,
			this.newFolderToolStripMenuItem,
			this.cypyToLocalToolStripMenuItem,
			this.refreshToolStripMenuItem,
			this.ejectToolStripMenuItem});
			this.flashListMenu.Name = "flashListMenu";
			this.flashListMenu.Size = new System.Drawing.Size(178, 136);
			// 
			// rmvToolStripMenuItem
			// 
			this.rmvToolStripMenuItem.Name = "rmvToolStripMenuItem";
			this.rmvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete));
			this.rmvToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.rmvToolStripMenuItem.Text = "Remove";
			this.rmvToolStripMenuItem.Click += new System.EventHandler(this.UsuńToolStripMenuItemClick);
			// 
			// chnameToolStripMenuItem
			// 
			this.chnameToolStripMenuItem.Name = "chnameToolStripMenuItem";
			this.chnameToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2));
			this.chnameToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.chnameToolStripMenuItem.Text = "Rename";
			this.chnameToolStripMenuItem.Click += new System.EventHandler(this.zmieńNazwęToolStripMenuItemClick);
			// 
			// newFolderToolStripMenuItem
			// 
			this.newFolderToolStripMenuItem.Name = "newFolderToolStripMenuItem";
			this.newFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newFolderToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.newFolderToolStripMenuItem.Text = "New Folder";
			this.newFolderToolStripMenuItem.Click += new System.EventHandler(this.newFolderToolStripMenuItemClick);
			// 
			// cypyToLocalToolStripMenuItem
			// 
			this.cypyToLocalToolStripMenuItem.Name = "cypyToLocalToolStripMenuItem";
			this.cypyToLocalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
			this.cypyToLocalToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.cypyToLocalToolStripMenuItem.Text = "Cypy To Local";
			this.cypyToLocalToolStripMenuItem.Click += new System.EventHandler(this.CypyToLocalToolStripMenuItemClick);
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F4));
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.refreshToolStripMenuItem.Text = "Refresh";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// ejectToolStripMenuItem
			// 
			this.ejectToolStripMenuItem.Name = "ejectToolStripMenuItem";
			this.ejectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F6));
			this.ejectToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.ejectToolStripMenuItem.Text = "Eject";
			this.ejectToolStripMenuItem.Visible = false;
			this.ejectToolStripMenuItem.Click += new System.EventHandler(this.ejectToolStripMenuItem_Click);
			// 
			// flashListBox
			// 
			this.flashListBox.FormattingEnabled = true;
			this.flashListBox.Location = new System.Drawing.Point(90, 26);
			this.flashListBox.Name = "flashListBox";
			this.flashListBox.Size = new System.Drawing.Size(50, 21);
			this.flashListBox.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(26, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "US&B drive:";
			// 
			// usbNotFoundLabel
			// 
			this.usbNotFoundLabel.AutoSize = true;
			this.usbNotFoundLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.usbNotFoundLabel.ForeColor = System.Drawing.Color.Red;
			this.usbNotFoundLabel.Location = new System.Drawing.Point(197, 30);
			this.usbNotFoundLabel.Name = "usbNotFoundLabel";
			this.usbNotFoundLabel.Size = new System.Drawing.Size(101, 13);
			this.usbNotFoundLabel.TabIndex = 8;
			this.usbNotFoundLabel.Text = "No device found";
			// 
			// flashPathBox
			// 
			this.flashPathBox.AutoCompleteCustomSource.AddRange(new string[] {
			"mamamama",
			"tatatatatatata"});
			this.flashPathBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.flashPathBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.flashPathBox.Location = new System.Drawing.Point(29, 78);
			this.flashPathBox.Name = "flashPathBox";
			this.flashPathBox.Size = new System.Drawing.Size(400, 20);
			this.flashPathBox.TabIndex = 9;
			this.flashPathBox.TextChanged += new System.EventHandler(this.flashPathBox_TextChanged);
			this.flashPathBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flashPathBox_KeyDown);
			this.flashPathBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.flashPathBox_KeyPress);
			// 
			// localPathBox
			// 
			this.localPathBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.localPathBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.localPathBox.Location = new System.Drawing.Point(581, 78);
			this.localPathBox.Name = "localPathBox";
			this.localPathBox.Size = new System.Drawing.Size(400, 20);
			this.localPathBox.TabIndex = 10;
			this.localPathBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.localPathBox_KeyDown);
			this.localPathBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.localPathBox_KeyPress);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
			this.menuStrip1.TabIndex = 23;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutFCommanderToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutFCommanderToolStripMenuItem
			// 
			this.aboutFCommanderToolStripMenuItem.Name = "aboutFCommanderToolStripMenuItem";
			this.aboutFCommanderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
			this.aboutFCommanderToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.aboutFCommanderToolStripMenuItem.Text = "About FCommander";
			this.aboutFCommanderToolStripMenuItem.Click += new System.EventHandler(this.aboutFCommanderToolStripMenuItemClick);
			// 
			// rmvButton
			// 
			this.rmvButton.Enabled = false;
			this.rmvButton.Location = new System.Drawing.Point(435, 220);
			this.rmvButton.Name = "rmvButton";
			this.rmvButton.Size = new System.Drawing.Size(140, 23);
			this.rmvButton.TabIndex = 25;
			this.rmvButton.Text = "Remove [Del]";
			this.rmvButton.UseVisualStyleBackColor = true;
			this.rmvButton.Click += new System.EventHandler(this.rmvButton_Click);
			// 
			// chnameButton
			// 
			this.chnameButton.Enabled = false;
			this.chnameButton.Location = new System.Drawing.Point(435, 249);
			this.chnameButton.Name = "chnameButton";
			this.chnameButton.Size = new System.Drawing.Size(140, 23);
			this.chnameButton.TabIndex = 26;
			this.chnameButton.Text = "Rename [F2]";
			this.chnameButton.UseVisualStyleBackColor = true;
			this.chnameButton.Click += new System.EventHandler(this.chnameButton_Click);
			// 
			// mkdirButton
			// 
			this.mkdirButton.Location = new System.Drawing.Point(435, 278);
			this.mkdirButton.Name = "mkdirButton";
			this.mkdirButton.Size = new System.Drawing.Size(140, 23);
			this.mkdirButton.TabIndex = 27;
			this.mkdirButton.Text = "New Folder [Ctr + N]";
			this.mkdirButton.UseVisualStyleBackColor = true;
			this.mkdirButton.Click += new System.EventHandler(this.mkdirButton_Click);
			// 
			// copyButton
			// 
			this.copyButton.Enabled = false;
			this.copyButton.Location = new System.Drawing.Point(435, 191);
			this.copyButton.Name = "copyButton";
			this.copyButton.Size = new System.Drawing.Size(140, 23);
			this.copyButton.TabIndex = 28;
			this.copyButton.Text = "Copy [F5]";
			this.copyButton.UseVisualStyleBackColor = true;
			this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
			// 
			// flashFilesList
			// 
			this.flashFilesList.AllowDrop = true;
			this.flashFilesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader5,
			this.columnHeader6,
			this.columnHeader7,
			this.columnHeader8});
			this.flashFilesList.ContextMenuStrip = this.flashListMenu;
			this.flashFilesList.FullRowSelect = true;
			this.flashFilesList.GridLines = true;
			this.flashFilesList.HideSelection = false;
			this.flashFilesList.Location = new System.Drawing.Point(29, 104);
			this.flashFilesList.Name = "flashFilesList";
			this.flashFilesList.Size = new System.Drawing.Size(400, 413);
			this.flashFilesList.TabIndex = 4;
			this.flashFilesList.UseCompatibleStateImageBehavior = false;
			this.flashFilesList.View = System.Windows.Forms.View.Details;
			this.flashFilesList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.flashFilesList_ColumnClick);
			this.flashFilesList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.flashFilesList_ItemDrag);
			this.flashFilesList.SelectedIndexChanged += new System.EventHandler(this.FlashFilesListSelectedIndexChanged);
			this.flashFilesList.Click += new System.EventHandler(this.flashFilesList_Click);
			this.flashFilesList.DragDrop += new System.Windows.Forms.DragEventHandler(this.flashFilesList_DragDrop);
			this.flashFilesList.DragEnter += new System.Windows.Forms.DragEventHandler(this.filesList_DragEnter);
			this.flashFilesList.DoubleClick += new System.EventHandler(this.FlashFilesListDoubleClick);
			this.flashFilesList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flashFilesList_KeyDown);
			this.flashFilesList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.flashFilesList_KeyPress);
			this.flashFilesList.MouseEnter += new System.EventHandler(this.flashFilesList_MouseEnter);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Type";
			this.columnHeader5.Width = 40;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Name";
			this.columnHeader6.Width = 170;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Date modified";
			this.columnHeader7.Width = 115;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Size";
			this.columnHeader8.Width = 50;
			// 
			// localFilesList
			// 
			this.localFilesList.AllowDrop = true;
			this.localFilesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader3,
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader4});
			this.localFilesList.ContextMenuStrip = this.localListMenu;
			this.localFilesList.FullRowSelect = true;
			this.localFilesList.GridLines = true;
			this.localFilesList.HideSelection = false;
			this.localFilesList.Location = new System.Drawing.Point(581, 104);
			this.localFilesList.Name = "localFilesList";
			this.localFilesList.Size = new System.Drawing.Size(400, 413);
			this.localFilesList.TabIndex = 0;
			this.localFilesList.UseCompatibleStateImageBehavior = false;
			this.localFilesList.View = System.Windows.Forms.View.Details;
			this.localFilesList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.localFilesList_ColumnClick);
			this.localFilesList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.localFilesList_ItemDrag);
			this.localFilesList.SelectedIndexChanged += new System.EventHandler(this.LocalFilesListSelectedIndexChanged);
			this.localFilesList.Click += new System.EventHandler(this.localFilesList_Click);
			this.localFilesList.DragDrop += new System.Windows.Forms.DragEventHandler(this.localFilesList_DragDrop);
			this.localFilesList.DragEnter += new System.Windows.Forms.DragEventHandler(this.filesList_DragEnter);
			this.localFilesList.DoubleClick += new System.EventHandler(this.LocalFilesListDoubleClick);
			this.localFilesList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.localFilesList_KeyDown);
			this.localFilesList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.localFilesList_KeyPress);
			this.localFilesList.MouseEnter += new System.EventHandler(this.localFilesList_MouseEnter);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Type";
			this.columnHeader3.Width = 40;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 170;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Date modified";
			this.columnHeader2.Width = 115;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Size";
			this.columnHeader4.Width = 50;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Image = global::FlashCommander.Properties.Resources.alneria_logo_en_min;
			this.linkLabel1.Location = new System.Drawing.Point(298, 206);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(0, 13);
			this.linkLabel1.TabIndex = 24;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(422, 26);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(156, 45);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1MouseClick);
			// 
			// refreshButton
			// 
			this.refreshButton.Location = new System.Drawing.Point(436, 104);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(139, 23);
			this.refreshButton.TabIndex = 29;
			this.refreshButton.Text = "Refresh [F4]";
			this.refreshButton.UseVisualStyleBackColor = true;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// freeSpaceLabel
			// 
			this.freeSpaceLabel.AutoSize = true;
			this.freeSpaceLabel.Location = new System.Drawing.Point(29, 524);
			this.freeSpaceLabel.Name = "freeSpaceLabel";
			this.freeSpaceLabel.Size = new System.Drawing.Size(63, 13);
			this.freeSpaceLabel.TabIndex = 30;
			this.freeSpaceLabel.Text = "Free space:";
			// 
			// freeSpaceLabelValue
			// 
			this.freeSpaceLabelValue.AutoSize = true;
			this.freeSpaceLabelValue.Location = new System.Drawing.Point(98, 524);
			this.freeSpaceLabelValue.Name = "freeSpaceLabelValue";
			this.freeSpaceLabelValue.Size = new System.Drawing.Size(69, 13);
			this.freeSpaceLabelValue.TabIndex = 31;
			this.freeSpaceLabelValue.Text = "...checking...";
			// 
			// ejectButton
			// 
			this.ejectButton.Location = new System.Drawing.Point(439, 494);
			this.ejectButton.Name = "ejectButton";
			this.ejectButton.Size = new System.Drawing.Size(136, 23);
			this.ejectButton.TabIndex = 32;
			this.ejectButton.Text = "Eject [F6]";
			this.ejectButton.UseVisualStyleBackColor = true;
			this.ejectButton.Click += new System.EventHandler(this.ejectButton_Click);
			// 
			// demoVersionLabel
			// 
			this.demoVersionLabel.AutoSize = true;
			this.demoVersionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.demoVersionLabel.ForeColor = System.Drawing.Color.Red;
			this.demoVersionLabel.Location = new System.Drawing.Point(453, 78);
			this.demoVersionLabel.Name = "demoVersionLabel";
			this.demoVersionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.demoVersionLabel.Size = new System.Drawing.Size(102, 13);
			this.demoVersionLabel.TabIndex = 33;
			this.demoVersionLabel.Text = "DEMO VERSION";
			// 
			// FCommander
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 554);
			this.Controls.Add(this.demoVersionLabel);
			this.Controls.Add(this.ejectButton);
			this.Controls.Add(this.freeSpaceLabelValue);
			this.Controls.Add(this.freeSpaceLabel);
			this.Controls.Add(this.refreshButton);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.chnameButton);
			this.Controls.Add(this.copyButton);
			this.Controls.Add(this.mkdirButton);
			this.Controls.Add(this.rmvButton);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.localPathBox);
			this.Controls.Add(this.flashPathBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.flashFilesList);
			this.Controls.Add(this.usbNotFoundLabel);
			this.Controls.Add(this.flashListBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.discErrorLabel);
			this.Controls.Add(this.localFilesList);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.discListBox);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FCommander";
			this.RightToLeftLayout = true;
			this.Text = "FCommander 0.9.8.1";
			this.localListMenu.ResumeLayout(false);
			this.flashListMenu.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private ReadFlash3 rFlash;
		private bool flash;										//left-right list selector; (false - list1 <- list2; true - list2 <- list1)
		private string fPath;									//current flash path for dir navigation
		private string lPath;									//current local path
		private System.Windows.Forms.ListView localFilesList;
		private System.Windows.Forms.ComboBox discListBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label discErrorLabel;
		private System.Windows.Forms.ListView flashFilesList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ComboBox flashListBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label usbNotFoundLabel;
		private System.Windows.Forms.TextBox flashPathBox;
		private System.Windows.Forms.TextBox localPathBox;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ContextMenuStrip flashListMenu;
		private System.Windows.Forms.ToolStripMenuItem rmvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chnameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutFCommanderToolStripMenuItem;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ContextMenuStrip localListMenu;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem1;
		private System.Windows.Forms.Button rmvButton;
		private System.Windows.Forms.Button chnameButton;
		private System.Windows.Forms.Button mkdirButton;
		private System.Windows.Forms.Button copyButton;
		private System.Windows.Forms.ToolStripMenuItem cypyToLocalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToFlashToolStripMenuItem;
		private System.Windows.Forms.Button refreshButton;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
		private System.Windows.Forms.Label freeSpaceLabel;
		private System.Windows.Forms.Label freeSpaceLabelValue;
		private System.Windows.Forms.ToolStripMenuItem ejectToolStripMenuItem;
		private System.Windows.Forms.Button ejectButton;
		private System.Windows.Forms.ToolStripMenuItem ejectToolStripMenuItem1;
		private System.Management.ManagementEventWatcher mwe_creation;
		private System.Management.ManagementEventWatcher mwe_deletion;
		
		private bool panelLock;				//lock focus change during writing
		
		private ListViewColumnSorter lvwColumnSorter;
		private int previousDiscIndex;		//for correct return in a case of access denied
		public static bool IsDemo;				//for demo version
		private System.Windows.Forms.Label demoVersionLabel;
		
		private System.Threading.Thread sThread;	//thread for freeflash space check
	}
}
