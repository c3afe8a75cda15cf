/*
 * Runs a two-pane file manager that copies, removes, renames and creates files and folders between
 * local drives and a removable card read through ReadFlash3, which holds the card in memory and
 * writes changed blocks back. The constructor lists the local drives, starts two WMI watchers that
 * reload or drop the card as partitions appear and vanish, and shows both listings. The flash
 * field records which pane is active; buttons, menus and handlers read it to pick the direction of
 * a copy and the side of a removal, and panelLock freezes it while a worker thread runs. Card
 * loading, copies, removals and saving each run on their own thread and set control properties
 * directly, and card renames, new folders, copies and removals end with SaveThreadStart. The copy
 * code passes one int mode through recursive calls, with the folder choice in its units digit and
 * the file choice in the rest.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using FlashCommander;
using FlashCommander.Exceptions;

namespace FlashComander
{
	/// <summary>
	/// Description of FCommander.
	/// </summary>
	public partial class FCommander : Form
	{
		/// <summary>
		/// Shared progress windows: pForm serves every copy in both directions and rForm every
		/// removal. Their Stop flags are how a worker learns that the user pressed stop, so
		/// ResetCopyForm and ResetRmvForm clear them before each run.
		/// </summary>
		CopyProcessForm pForm = new CopyProcessForm();
		RemoveProcessForm rForm = new RemoveProcessForm();
		
		public FCommander()
		{
			InitializeComponent();
			
			// Runs before the listings are built, so a cancelled licence dialog has already set
			// IsDemo when FocusLocal applies the demo limits at the end of the constructor.
			LicenceCheck();
			
			// Created but not started, so the IsAlive check in SaveThreadStart has a thread to
			// test on its very first call.
			sThread = new Thread(this.saveCurrentData);
			this.SetFreeSpaceLabelVisible(false);
			
			// Lets the loading, copy, removal and save threads and the WMI event handlers set
			// control properties directly instead of marshalling each change to the UI thread.
			CheckForIllegalCrossThreadCalls = false;
			discErrorLabel.Visible = false;
			usbNotFoundLabel.Visible= false;
			
			String[] logicalDrives = System.IO.Directory.GetLogicalDrives();
			discListBox.Items.AddRange(logicalDrives);
			
			// Setting the index raises DiscListBoxSelectedIndexChanged, which already displays
			// this drive; the DisplayFolder call below repeats it with lPath set.
			discListBox.SelectedIndex = 0;
			lPath = discListBox.SelectedItem.ToString();
			DisplayFolder(lPath);
			
			// rFlash has to exist before readFlashInit, whose drive scan calls IsMifs on it for
			// every removable drive.
			rFlash = new ReadFlash3();
			readFlashInit();
			FormClosed += new FormClosedEventHandler(this.BeforeClosing);
			// One sorter instance serves both lists, so its column and direction carry over from
			// one list to the other.
			lvwColumnSorter = new ListViewColumnSorter();
			localFilesList.ListViewItemSorter = lvwColumnSorter;
			flashFilesList.ListViewItemSorter = lvwColumnSorter;
			
			pForm.Visible = false;
			rForm.Visible = false;
			
			// The empty string stands for the card root; GetFlashFilePath, EnterFlashFolder and
			// newFolderFlash rely on it to leave out a leading slash.
			fPath = "";
			
			// Starts with the local pane active, so flash stays false until the card list is
			// entered or clicked.
			FocusLocal();
		}
		
		//initialize all necessary structures
		private void readFlashInit()
		{			
			// The order matters: the watchers start first, then the drive scan selects the first
			// card drive, and load reads whichever drive that scan selected.
			checkForInsertsUSB();
			refreshUSB();
			load();
		}
		
		//check for an USB device insertion
		private void checkForInsertsUSB()
		{
			
			// WMI polls every two seconds for new Win32_DiskDriveToDiskPartition instances, which
			// appear when a partition is linked to a disk drive; the handler is raised on a
			// thread-pool thread, not the UI thread.
			WqlEventQuery q_creation = new WqlEventQuery();
			q_creation.EventClassName = "__InstanceCreationEvent";
			q_creation.WithinInterval = new System.TimeSpan(0, 0,2);
			q_creation.Condition = @"TargetInstance ISA 'Win32_DiskDriveToDiskPartition'";
			
			mwe_creation = new ManagementEventWatcher(q_creation);
			mwe_creation.EventArrived += this.USBEventArrived_Creation;
			mwe_creation.Start();
			
			// The matching deletion query fires when such a link disappears, and every such
			// removal ejects the loaded card, whichever drive actually went away.
			WqlEventQuery q_deletion = new WqlEventQuery();
			q_deletion.EventClassName = "__InstanceDeletionEvent";
			q_deletion.WithinInterval = new System.TimeSpan(0, 0,2);
			q_deletion.Condition = @"TargetInstance ISA 'Win32_DiskDriveToDiskPartition'  ";
			
			mwe_deletion = new ManagementEventWatcher(q_deletion);
			
			mwe_deletion.EventArrived += this.USBEventArrived_Deletion;
			
			mwe_deletion.Start();
		}
		
		internal void USBEventArrived_Creation(object sender, EventArrivedEventArgs e)
		{	
			refreshUSB();
			// If no card drive was found, refreshUSB leaves the list empty and SelectedItem is
			// null, so there is nothing to load.
			if(this.flashListBox.SelectedItem != null && rFlash.IsMifs(@"\\.\" + this.flashListBox.SelectedItem.ToString().TrimEnd(new char[] { '\\' }))){
					// The second refresh rescans the drives after the check, just before load
					// reads flashListBox.SelectedItem; load itself does nothing if a card is
					// already loaded.
					this.refreshUSB();
					this.load();
			}	
		}
		
		internal void USBEventArrived_Deletion(object sender, EventArrivedEventArgs e)
		{
			// Any partition removal runs eject, which clears the in-memory card state without
			// writing anything back to the card.
			this.eject();
		}
		
		//tries to unload the card from memory without removing
		private void eject()
		{
			// Rescanning first refills flashListBox so a removed drive drops out of it; setting
			// Loaded to false then makes the next load read the card again.
			this.refreshUSB();
			this.rFlash.Loaded = false;
			this.flashFilesList.Items.Clear();
			this.SetFreeSpaceLabelVisible(false);
		}
		
		//search for USB drives
		private bool GetUSBDrives()
		{
			// Lists only removable drives that IsMifs accepts through their raw device path, so
			// "E:\" is probed as "\\.\E:". The list is cleared first, so it ends empty and the
			// method returns false when no drive qualifies.
			bool exist = false;
			
			flashListBox.Items.Clear();
			DriveInfo di;
			string[] drives = Directory.GetLogicalDrives();
			
			foreach(string drive in drives) {
				di = new DriveInfo(drive);
				if((di.DriveType == DriveType.Removable) && (rFlash.IsMifs(@"\\.\" + drive.TrimEnd(new char[]{'\\'})))) {
					flashListBox.Items.Add(drive);
					exist = true;
				}
			}
			
			return exist;
		}
		
		//search for local drives
		private bool GetLocalDrives()
		{
			// Refills discListBox with every logical drive and returns true when at least one
			// drive exists.
			bool exist = false;
			
			discListBox.Items.Clear();
			string[] drives = Directory.GetLogicalDrives();
			
			foreach(string drive in drives) {
				DriveInfo di = new DriveInfo(drive);
				discListBox.Items.Add(drive);
				
				exist = true;
			}
			
			return exist;
		}
		
		private string driveNameToFlash(string driveName)
		{
			// Turns a drive root into its Win32 device path: "E:\" loses its trailing backslash
			// and becomes "\\.\E:".
			return @"\\.\"+driveName.TrimEnd(new char[]{'\\'});
		}
		
		//display the flash content
		private void DisplayFlash(string flashPath)
		{
			// Does nothing while no card is loaded, so fPath and the path box keep their old
			// values.
			if (rFlash.Loaded) {
	
				this.flashPathBox.Text = flashPath;
				fPath = flashPath;
				flashFilesList.Items.Clear();
				flashFilesList.Visible = false;
				// Called while the list is still empty, so the copy and remove buttons are
				// disabled until the user selects something again.
				RefreshFlashList();
	
				// Each entry is a space-separated line: a leading "d" marks a folder, the second
				// token is the size and the last token is the modification time in seconds from
				// midnight 1 January 1970; the name is rebuilt from the tokens by
				// Utils.StringArrayToName.
				ArrayList list = rFlash.LsPath(flashPath);
	
				for (int i = 0; i < list.Count; i++)
				{
					string fileString = list[i].ToString();
					string isDir = "";
	
					if (fileString.StartsWith("d"))
					{
						isDir = "DIR";
					}
	
					int size = 0;
					string[] item = fileString.Split(' ');
					string sizeString = item[1];
					string name = Utils.StringArrayToName(item);
	
					// The seconds are added to the 1970 base without any time-zone change, so
					// 86400 shows as 2 January 1970 00:00:00.
					double dt = double.Parse(item[item.Length - 1]);
					DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, 0);
					time = time.AddSeconds(dt);
	
					string timeString = time.ToShortDateString() + " " + time.ToLongTimeString();
	
					// A size that does not parse leaves size at 0, and folders show an empty size
					// cell whatever the token says.
					int.TryParse(sizeString, out size);
	
					ListViewItem lItem = new ListViewItem(isDir);
					if (isDir.Equals("DIR")) {
						lItem.BackColor = System.Drawing.Color.Khaki;
					}
					else {
						lItem.BackColor = System.Drawing.Color.LightGray;
					}
					ListViewItem.ListViewSubItem subitem2 = new ListViewItem.ListViewSubItem(lItem, "Name");
					subitem2.Name = "Name";
					subitem2.Text = name;
					lItem.SubItems.Add(subitem2);
	
					ListViewItem.ListViewSubItem subitem3 = new ListViewItem.ListViewSubItem(lItem, "Date");
					subitem3.Name = "Date";
					subitem3.Text = timeString;
					lItem.SubItems.Add(subitem3);
	
					ListViewItem.ListViewSubItem subitem4 = new ListViewItem.ListViewSubItem(lItem, "Size");
					subitem4.Name = "Size";
					if (!isDir.Equals("DIR")) {
						subitem4.Text = sizeWithUnit(size);
					}
					else {
						subitem4.Text = "";
					}
					lItem.SubItems.Add(subitem4);
	
					flashFilesList.Items.Add(lItem);
				}
	            
				// Adds the up entry at index 0 unless an item keyed ".." is already in the list;
				// the button and menu logic treats index 0 as that entry and leaves it out.
				if(!this.flashFilesList.Items.ContainsKey("..")) {
					flashFilesList.Items.Insert(0, Utils.CreateZeroItem());
				}
				flashFilesList.Visible = true;
				
				freeSpaceLabelValue.Text = (rFlash.GetFreeSpace()/2).ToString() + " kB";
			}
		}
		
		//display local content
		private void DisplayFolder(string folderPath)
		{
			// lPath is set before the listing is read, so the access-denied branch below backs up
			// from the folder that failed.
			this.localPathBox.Text = folderPath;
			lPath = folderPath;
			discErrorLabel.Visible = false;
			
			localFilesList.Items.Clear();
			localFilesList.Visible = false;
			RefreshLocalList();
			try{
				// Both listings are taken up front; an IOException from them, such as a drive with
				// no medium, shows the red label and leaves the list hidden.
				string [] files = System.IO.Directory.GetFiles(folderPath);
				string [] dirs = System.IO.Directory.GetDirectories(folderPath);
				
				for(int i = 0; i < dirs.Length; i++)
		        {
					ListViewItem lItem = new ListViewItem("DIR");
					ListViewItem.ListViewSubItem subitem2 = new ListViewItem.ListViewSubItem(lItem, "Name");
					subitem2.Name = "Name";
					// Path.GetFileName gives the folder's own name, as for the files below.
					subitem2.Text = Path.GetFileName(dirs[i]);
					lItem.SubItems.Add(subitem2);
					lItem.BackColor = System.Drawing.Color.Khaki;

		            DirectoryInfo di = new DirectoryInfo(dirs[i]);            
		            
		            ListViewItem.ListViewSubItem subitem3 = new ListViewItem.ListViewSubItem(lItem, "Date");
		            subitem3.Name = "Date";
		            subitem3.Text = di.LastWriteTime.ToString();
		            lItem.SubItems.Add(subitem3);
		            
		            ListViewItem.ListViewSubItem subitem4 = new ListViewItem.ListViewSubItem(lItem, "Size");
		            subitem4.Name = "Size";
		            subitem4.Text = "";
		            lItem.SubItems.Add(subitem4);

		            localFilesList.Items.Add(lItem);
		        }
				
		        for(int i = 0; i < files.Length; i++)
		        {
		            string name = System.IO.Path.GetFileName(files[i]);
	
					ListViewItem lItem = new ListViewItem("");
					ListViewItem.ListViewSubItem subitem2 = new ListViewItem.ListViewSubItem(lItem, "Name");
					subitem2.Name = "Name";
					subitem2.Text = name;
					lItem.SubItems.Add(subitem2);
					lItem.BackColor = System.Drawing.Color.LightGray;
	
					try {
		            FileInfo fi = new FileInfo(files[i]);            
		            ListViewItem.ListViewSubItem subitem3 = new ListViewItem.ListViewSubItem(lItem, "Date");
		            subitem3.Name = "Date";
		            subitem3.Text = fi.LastWriteTime.ToString();
		            lItem.SubItems.Add(subitem3);
		            
		            ListViewItem.ListViewSubItem subitem4 = new ListViewItem.ListViewSubItem(lItem, "Size");
		            subitem4.Name = "Size";
		            subitem4.Text = sizeWithUnit(fi.Length);
		            lItem.SubItems.Add(subitem4);                
					}
					catch (FileNotFoundException fnfe) {
						Console.WriteLine(fnfe.Message);
						continue;
					}

		            localFilesList.Items.Add(lItem);
		        }
				// The up entry is added even at a drive root, where LocalUp keeps the root as it
				// is.
				localFilesList.Items.Insert(0, Utils.CreateZeroItem());
				localFilesList.Visible = true;
			}
			catch (IOException ioe) {
				discErrorLabel.Text = "Device is not ready";
				discErrorLabel.Visible = true;
			}
			catch (UnauthorizedAccessException ex) {
				MessageBox.Show("Access denied");
				
				Console.WriteLine("lpath: "+lPath);
				
				Console.WriteLine("indexOf: "+lPath.LastIndexOf('\\'));
				// Backs out of a folder that cannot be read: "C:\A\B" has its last backslash at
				// index 4 and is retried as "C:\A", while "C:\A" has it at index 2, directly under
				// the root, so the drive from previousDiscIndex is shown instead.
				if (lPath.LastIndexOf('\\')!=2) {
					DisplayFolder(lPath.Substring(0, lPath.LastIndexOf('\\')));
				}
				else {
					// Changing SelectedIndex can raise DiscListBoxSelectedIndexChanged, which
					// shows that drive as well; the calls below set lPath and show it again.
					discListBox.SelectedIndex = previousDiscIndex;
					lPath = discListBox.SelectedItem.ToString();
					DisplayFolder(lPath);
				}
			}
		}
		
		//changes the current local disk
		void DiscListBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is stored only after DisplayFolder returns, so during that call
			// previousDiscIndex still names the drive shown before, which the access-denied branch
			// falls back to.
			int previous = discListBox.SelectedIndex;
			
			DisplayFolder(discListBox.SelectedItem.ToString());
			
			previousDiscIndex = previous;
			
		}
		
		//converts the size to string with proper unit
		string sizeWithUnit(long size) {
            // Integer division truncates toward zero: 1023 stays "1023 B", 1536 gives "1 kB" and
            // 5,000,000 gives "4 MB".
            if (size < 1024) {
                return size.ToString() + " B";
            }
            if (size < (1024 * 1024)) {
                long s = size / 1024;
                return s.ToString() + " kB";
            }
            // 1024 * 1024 * 1024 is 1073741824, which still fits in an int, so the constant does
            // not overflow.
            if (size < (1024 * 1024 * 1024)) {
                long s = size / 1048576;
                return s.ToString() + " MB";
            }
            else {
                long s = size / 1073741824;
                return s.ToString() + " GB";
            }
		}
		
		//handles the double click on a flash item
		void FlashFilesListDoubleClick(object sender, EventArgs e)
		{
			EnterFlashFolder();
		}
		
		//enter a folder or go upwards
		void EnterFlashFolder() 
		{
			// Acts only on a single selection: a DIR row opens that folder, the ".." row goes up
			// one level, and a plain file row does nothing.
			if (this.flashFilesList.SelectedItems.Count == 1) {
				if (flashFilesList.SelectedItems[0].SubItems[0].Text.Trim().Equals("DIR")) {
					string newPath = fPath;
					
					// The root is the empty path, so no slash is added there: "" plus "Photos"
					// gives "Photos", and "Photos" plus "2020" gives "Photos/2020".
					if (!newPath.Equals("")) {
						newPath += "/";
					}
	
					newPath += flashFilesList.SelectedItems[0].SubItems[1].Text;
	
					DisplayFlash(newPath);
				}
				else if (flashFilesList.SelectedItems[0].SubItems[1].Text.Equals("..")) {
					FlashUp();
				}
			}
		}
		
		//goes to the upper flash directory
		void FlashUp()
		{
			if (rFlash.Loaded) {
				// Cuts at the last slash, so "Photos/2020/May" gives "Photos/2020"; a path with no
				// slash goes back to the root "".
				if(fPath.Contains("/")) {				
					string previousPath = fPath.Substring(0, fPath.LastIndexOf("/"));
					
					DisplayFlash(previousPath);
				}
				else {
					DisplayFlash("");
				}
				
				// Rechecks the rename button, because the redraw has just cleared the selection it
				// was based on.
				CheckForRename();
			}
		}

		//handles the double click (enters directories)
		void LocalFilesListDoubleClick(object sender, EventArgs e)
		{
			EnterLocalFolder();
		}
		
		//enter a directory or go upwards (local filesList)
		void EnterLocalFolder() 
		{
			if (this.localFilesList.SelectedItems.Count == 1) {
				if (localFilesList.SelectedItems[0].SubItems[0].Text.Trim().Equals("DIR")) {
					string newPath = lPath;
					
					// A drive root such as "C:\" has length 3 and already ends in a separator, so
					// it gives "C:\Dir", while "C:\Dir" gets a backslash and gives "C:\Dir\Sub".
					if (newPath.Length > 3) {
						newPath += "\\";
					}

					newPath += localFilesList.SelectedItems[0].SubItems[1].Text;
					
					DisplayFolder(newPath);
				}
				else if (localFilesList.SelectedItems[0].SubItems[1].Text.Trim().Equals("..")) {
					LocalUp();
				}
			}
		}

		//go a level back (local filesList)
		void LocalUp()
		{		
			// This keeps everything up to and including the last separator, a backslash or, as
			// Mono gives it, a slash. For example, "C:\Dir\Sub" gives "C:\Dir\", which is trimmed to
			// "C:\Dir". "C:\Dir" gives "C:\", and "/tmp" gives "/", kept whole because it is a root.
			string newPath = lPath.Substring(0, lPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			
			if (newPath.Length > 3) {
				newPath = newPath.Substring(0, newPath.Length - 1);
			}
			
			DisplayFolder(newPath);
			CheckForRename();
		}
		
		/// <summary>
		/// Copies one selected card row into lPath and returns the mode for the next row. The
		/// incoming mode is split, so 23 gives folderMode 3 and fileMode 20. A file copy changes
		/// only the file part and the folder part is added back, while a folder copy receives and
		/// returns the whole value.
		/// </summary>
		private int read(int flashFileIndex, int mode)
		{
			int folderMode = mode%10;
			int fileMode = mode - folderMode;
			
			string currentFileName = flashFilesList.Items[flashFileIndex].SubItems[1].Text;
			// A name that is empty, "." or "..", or that holds a character invalid in a file name,
			// is passed over with the mode unchanged, so every target built here lies directly in
			// lPath.
			if (!IsPlainFileName(currentFileName)) {
				return mode;
			}
			string currentFilePath = GetFlashFilePath(currentFileName);
			string currentFileLocalPath = GetLocalFilePath(currentFileName);
			
			if (flashFilesList.Items[flashFileIndex].SubItems[0].Text.Trim().Equals("DIR")) {
				return flashToLocalDirCpy(currentFilePath, currentFileLocalPath, mode);
			}
			else {
				fileMode = flashToLocalFileCpy(currentFilePath, currentFileLocalPath, fileMode);
				return folderMode + fileMode;
			}
		}

		//updates the context menu
		void FlashFilesListSelectedIndexChanged(object sender, EventArgs e)
		{
			// The context menu is disabled whenever the ".." row at index 0 is part of the
			// selection.
			if (this.flashFilesList.SelectedIndices.Contains(0)) {
				this.flashListMenu.Enabled = false;
			}
			else {
				this.flashListMenu.Enabled = true;
			}
			
			RefreshFlashList();
		}
		
		//checks if a rename is possible/selected
		void CheckForRename() 
		{
			// Rename needs exactly one selected row that is not the ".." row, checked on whichever
			// list flash marks as active.
			if (flash) {
				if (flashFilesList.SelectedItems.Count == 1 &&
				    !flashFilesList.SelectedIndices.Contains(0)) {
					chnameButton.Enabled = true;
				}
				else {
					chnameButton.Enabled = false;	
				}
			}
			else {
				if (localFilesList.SelectedItems.Count == 1 &&
				    !localFilesList.SelectedIndices.Contains(0)) {
					chnameButton.Enabled = true;
				}
				else {
					chnameButton.Enabled = false;	
				}
			}

		}
		
		//updates the context menu
		void LocalFilesListSelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.localFilesList.SelectedIndices.Contains(0)) {
				this.localListMenu.Enabled = false;
			}
			else {
				this.localListMenu.Enabled = true;
			}
			
			RefreshLocalList();
		}
		
		//writes all files to the currently selected with checkboxes
		private void WriteAll()
		{
			// Runs on the worker thread started by WriteThreadStart and copies every selected
			// local row into fPath on the card.
			int mode = CopyMode.DEFAULT;
			
			// The copy buffer is reset before any write, and the WriteAll flag is set for a
			// multiple selection or a folder; reading SelectedItems[0] needs at least one selected
			// row.
			rFlash.ResetCopyBuf();
			
			if (localFilesList.SelectedItems.Count > 1 || 
			    localFilesList.SelectedItems[0].SubItems[0].Text.Trim().Equals("DIR")) {
				rFlash.WriteAll = true;
			}
			
			foreach(int i in this.localFilesList.SelectedIndices) {
				// Each call gets the mode left by the previous one, so an answer given with "for
				// all" holds for the rest of the selection.
				mode = write(i, mode);
				if (mode == CopyMode.CANCEL || pForm.Stop) {
					// A Cancel from a dialog just ends the loop. A press of the stop button also
					// sets flash to the card side and deletes lastWrittenFile, the card file whose
					// write was started last.
					if (!pForm.Stop) {
						break;
					}
					this.flash = true;
					this.rFlash.DeleteFile(lastWrittenFile);

					break;
				}
			}
			
			// The card is saved by SaveThreadStart only after the list is redrawn. The progress
			// form is relabelled while it is hidden, and its stop ends with this copy.
			pForm.Text = "Saving...";
			pForm.DisableButton();
			pForm.Hide();
			pForm.Stop = false;
			panelLock = false;
			DisplayFlash(fPath);
			SaveThreadStart();
		}
		
		//returns the full path of the file name
		private string GetFlashFilePath(string fileName)
		{
			// Builds a card path with "/" separators: at the root "a.txt" stays "a.txt", and
			// inside "Photos" it becomes "Photos/a.txt".
			string currentFilePath;
			if (fPath == "") {
				currentFilePath = fileName;
			} else {
				currentFilePath = fPath + "/" + fileName;
			}
			return currentFilePath;
		}
		
		//returns the full local path of the file name
		private string GetLocalFilePath(string fileName)
		{
			string currentFileLocalPath;
			// Avoids doubling the separator at a drive root: "C:\" gives "C:\a.txt", and "C:\Dir"
			// gives "C:\Dir\a.txt".
			if (lPath.EndsWith("\\")) {
				currentFileLocalPath = lPath + fileName;	
			}
			else {
				currentFileLocalPath = lPath + "\\" + fileName;
			}
			return currentFileLocalPath;
		}
		
		//checks that a name read from the card is a single local path component
		private static bool IsPlainFileName(string fileName)
		{
			// True only for a single path component: not empty, not "." or "..", and free of every
			// character in Path.GetInvalidFileNameChars, which includes '/' everywhere and '\' on
			// Windows.
			return !string.IsNullOrEmpty(fileName) && fileName != "." && fileName != ".."
				&& fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}
		
		//single write (directory supported!)
		string lastWrittenFile;
		/// <summary>
		/// Mirrors read in the other direction. A file copy updates only the file part of mode,
		/// while a folder is passed with fPath as its card parent and returns the whole mode,
		/// because localToFlashDirCpy appends the folder name itself.
		/// </summary>
		private int write(int localFileIndex, int mode)
		{
			int folderMode = mode%10;
			int fileMode = mode - folderMode;
			
			string currentFileName = localFilesList.Items[localFileIndex].SubItems[1].Text;
			string currentFilePath = GetFlashFilePath(currentFileName);
			string currentFileLocalPath = GetLocalFilePath(currentFileName);
			
			if (localFilesList.Items[localFileIndex].SubItems[0].Text.Trim().Equals("DIR")) {
				return localToFlashDirCpy(currentFileLocalPath, fPath, mode);
			}
			
			else {
				fileMode = localToFlashFileCpy(currentFileLocalPath, currentFilePath, fileMode);
				
			}
			
			return fileMode + folderMode;
		}
		
		//invokes the remove form
		void UsuńToolStripMenuItemClick(object sender, EventArgs e)
		{
			Remove();
		}
		
		//remove all selected flashFiles
		void removeFlashFiles()
		{
			// Runs on the thread from RmvFlashThreadStart; the selected names are collected before
			// any removal, so the loop works from a fixed list of names.
			ResetRmvForm();
			
			ArrayList filesList = new ArrayList();
			string currentItem;
			foreach(int i in this.flashFilesList.SelectedIndices) {
				currentItem = flashFilesList.Items[i].SubItems[1].Text;
				filesList.Add(currentItem);
			}
			
			// The copy buffer is reset and WriteAll is set before the first delete. A stop calls
			// Restore and ends the loop, and the redraw and save below still run.
			rFlash.ResetCopyBuf();
			rFlash.WriteAll = true;
			foreach(string s in filesList) {
				removeFlashFile(s);
				
				if (rForm.Stop) {
					rFlash.Restore();
					break;	
				}
			}
			
			// Relabelled as saving while it is hidden; DisplayFlash redraws the card listing
			// before SaveThreadStart writes the changes back.
			rForm.Text = "Saving...";
			rForm.DisableButton();
			rForm.Hide();
			DisplayFlash(fPath);
			panelLock = false;
			SaveThreadStart();
		}
		
		//remove all seleceted localFiles
		void removeLocalFiles()
		{
			// Follows the same flow for the local list with no save step; Stop is checked after
			// each selected name.
			ResetRmvForm();
			
			ArrayList filesList = new ArrayList();
			string currentItem;
			foreach(int i in this.localFilesList.SelectedIndices) {
				currentItem = localFilesList.Items[i].SubItems[1].Text;
				filesList.Add(currentItem);
			}
			
			foreach(string s in filesList) {
				removeLocalFile(s);
				if (rForm.Stop) {
					break;	
				}
			}
			
			rForm.Hide();
			DisplayFolder(lPath);
			panelLock = false;
		}
		
		//removes the flashFile (recursive)
		void removeFlashFile(string fileName)
		{
			string currentFilePath = GetFlashFilePath(fileName);
			
			Console.WriteLine("removing: " + fileName);
			
			// When rFlash.IsEmptyOrFile returns true for the path and pForm's stop flag is clear,
			// the user must confirm before removeFile runs; otherwise removeFile runs at once.
			if (!this.pForm.Stop && this.rFlash.IsEmptyOrFile(currentFilePath)) {
				if (MessageBox.Show("The selected folder: " + currentFilePath + " is not empty. Do you want to remove it and its contents?" , 
				                "Confirm the deletion of a folder", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					removeFile(fPath, fileName);
				}
			}
			else {
				removeFile(fPath, fileName);
			}
		}
		
		//invokes the renane form
		void zmieńNazwęToolStripMenuItemClick(object sender, EventArgs e)
		{
			renameFlashFile();
		}
		
		//renames the selected flash file
		void renameFlashFile() 
		{
			if (this.flashFilesList.SelectedItems.Count == 1) {
				// An empty string from ChnameForm.GetString means no rename is done.
				string newName = ChnameForm.GetString("Enter a new name", this.flashFilesList.SelectedItems[0].SubItems[1].Text);
				
				if (newName != "") {
					string oldName = flashFilesList.SelectedItems[0].SubItems[1].Text;
					string oldPath = GetFlashFilePath(oldName);
					
					// On success the card listing is redrawn and a save starts. An
					// ArgumentException from ChName is shown as a name that is too long, and
					// nothing is saved.
					try {
						rFlash.ChName(oldPath, newName);

						DisplayFlash(fPath);
						SaveThreadStart();
					}
					catch (ArgumentException oe) {
						System.Windows.Forms.MessageBox.Show("File name: " + newName + " is too long!", "Exception04"
							, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		//refreshes the usb device list
		void refreshUSB()
		{
			// On success the first card drive is selected, which load and loadFlash then read;
			// with none found the list stays empty and the red label shows.
			if (GetUSBDrives()) {
				usbNotFoundLabel.Visible = false;
				flashListBox.SelectedIndex = 0;
			}
			else {
				usbNotFoundLabel.Visible = true;
			}
		}

		//loads the selected usb device and stores it in memory
		void load()
		{
			// Loads at most once: a card already loaded is left as it is, and nothing starts with
			// no card drive listed. The free-space label is filled at once, while the loading
			// thread may still be running.
			if(!rFlash.Loaded && flashListBox.Items.Count > 0) {
				Thread loadFlashThread = new Thread(loadFlash);
				loadFlashThread.Start();
				
				ResetFreeSpaceLabel();
				SetFreeSpaceLabelVisible(true);
			}
		}
		
		//the thread function for the card loading
		private void loadFlash()
		{
			// Runs on its own thread. The wait form is shown there, and DoEvents lets it paint
			// before the blocking Load of the raw device path; afterwards the listing opens at the
			// card root and the main form is brought to the front.
			Form f = new WaitForm();
			f.Show();
			Application.DoEvents();
			
			rFlash.Load(@"\\.\" + flashListBox.SelectedItem.ToString().TrimEnd(new char[] { '\\' }));
			f.Close();
			DisplayFlash("");
			
			Activate();
		}
		
		//rekurencyjnie przechodzi przez foldery i usuwa pliki
		//recursive folder and file deletion
		void removeFile(string filePath, string fileName)
		{
			ArrayList fileList;
	        string currentFilePath;
	        
			if (filePath == "")
				currentFilePath = fileName;
			else
				currentFilePath = filePath + "/" + fileName;	
				
	        // Depth first: when IsEmptyOrFile returns true, the path's listing is walked and each
	        // entry is removed by a recursive call before the path itself, so "Dir" holding
	        // "a.txt" deletes "Dir/a.txt" before "Dir".
	        if (rFlash.IsEmptyOrFile(currentFilePath)) {
	
	            fileList = rFlash.LsPath(currentFilePath);
	            string currentFileName;
	            for (int i = 0; i < fileList.Count; i++)
	            {
					if (rForm.Stop) {
						break;
					}
					
	                string fileString = fileList[i].ToString();
	                string[] item = fileString.Split(' ');
	                currentFileName = Utils.StringArrayToName(item);
	                
	                removeFile(currentFilePath, currentFileName);                
	            }
	        }
	        
	        // Nothing is deleted once Stop is set, so a stopped folder keeps the entries not yet
	        // reached and the folder itself.
	        if (!rForm.Stop) {
				SetRmvFormLabels(currentFilePath);
				Application.DoEvents();
				rFlash.DeleteFile(currentFilePath);
			}
		}
		
		//new directory in flash
		void newFolderToolStripMenuItemClick(object sender, EventArgs e)
		{
			newFolderFlash();
		}
		
		void newFolderFlash()
		{
			string newFolderName = ChnameForm.GetString("Enter a name for the new folder", "New Folder");
			
			if (newFolderName != "") {
				string newFolderPath;
				
				// Follows the GetFlashFilePath rule: at the root the name is used alone, and
				// elsewhere it is joined to fPath with a slash.
				if (fPath == "") {
					newFolderPath = newFolderName;
				}
				else {
					newFolderPath = fPath + "/" + newFolderName;
				}
				
				try {
					int status = rFlash.CreateDir(newFolderPath);
					// CreateDir returns -1 when the folder already exists; only a folder that was
					// created leads to a redraw and a save.
					if (status == -1) {
						System.Windows.Forms.MessageBox.Show("In this location already exists a directory: " + newFolderName, 
				        	"Directory exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}	
					else {
						DisplayFlash(fPath);
						SaveThreadStart();
					}
				}
				catch (ArgumentException oe) {
					System.Windows.Forms.MessageBox.Show("Folder name: " + newFolderName + " is to long!", "Exception05", 
					                                    	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		void flashPathBox_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		
		void localPathBox_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		
		//a website link
		void pictureBox1MouseClick(object sender, MouseEventArgs e)
		{
			try {
				// Opens the web page through the shell; any failure, such as no registered
				// browser, is shown in a message box.
				System.Diagnostics.Process.Start("http://www.vendor.example/en/");
			}
			catch (Exception exc) {
				System.Windows.Forms.MessageBox.Show(exc.Message, "Exception", 
                	MessageBoxButtons.OK);
			}
		}
		
		//help
		void aboutFCommanderToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Opened non-modally, so the main window stays usable while the help form is open.
			Form hForm = new HelpForm();
			hForm.Show();
		}
		
		//local - new directory
		void newFolderToolStripMenuItem1Click(object sender, EventArgs e)
		{
			newFolderLocal();
		}
		
		void newFolderLocal()
		{
			string newFolderName = ChnameForm.GetString("Enter a name for the new folder", "New Folder");
			
			if (newFolderName != "") {
				// The name is joined to lPath; Directory.CreateDirectory does not fail when the
				// folder already exists, so a duplicate name leaves the folder as it was.
				string currentPath = System.IO.Path.Combine(lPath, newFolderName);
				System.IO.Directory.CreateDirectory(currentPath);
				DisplayFolder(lPath);
			}
		}
		
		//removes a localFile
		void RemoveToolStripMenuItemClick(object sender, EventArgs e)
		{
			Remove();
		}
		
		//removes a local file (recursive in a case of directory)
		void removeLocalFile(String fileName)
		{
		string currentFilePath = GetLocalFilePath(fileName);
		
		// The progress labels are set and DoEvents pumps messages before the delete, so rForm
		// shows the name being removed.
		SetRmvFormLabels(currentFilePath);
		Application.DoEvents();
		
			try {
				FileAttributes attr = File.GetAttributes(currentFilePath);
			
				// A folder is deleted with everything in it by the recursive Directory.Delete, but
				// only after the user answers Yes, unless pForm's stop flag is set.
				if ((attr & FileAttributes.Directory) == FileAttributes.Directory) {
					string [] filesInSelectedDir = System.IO.Directory.GetFiles(currentFilePath);
					if (!this.pForm.Stop && filesInSelectedDir != null) {
						if (MessageBox.Show("The selected folder is not empty. Do you want to remove it and its contents?" , 
						                "Confirm the deletion of a folder", MessageBoxButtons.YesNo) == DialogResult.Yes) {
							System.IO.Directory.Delete(currentFilePath, true);
						}
					}
					else {
						System.IO.File.Delete(currentFilePath);
					}
				}
				else {
					System.IO.File.Delete(currentFilePath);
				}
			}
			catch (UnauthorizedAccessException uae) {
				MessageBox.Show("Unauthorized access!", "UnauthorizedAccessException", 
					MessageBoxButtons.OK);
		
			}
		}
		
		//rename a local file or directory
		void renameToolStripMenuItemClick(object sender, EventArgs e)
		{
			renameLocalFile();
		}
		
		void renameLocalFile()
		{
			// Both paths are joined to lPath, so the new name stays in the current folder. The DIR
			// marker picks Directory.Move or File.Move, and errors are shown with the folder
			// redrawn either way.
			if (this.localFilesList.SelectedItems.Count == 1) {
				string newName = ChnameForm.GetString("Enter a new name", this.localFilesList.SelectedItems[0].SubItems[1].Text);
				if (newName != "") {
					string oldPath = System.IO.Path.Combine(lPath, localFilesList.SelectedItems[0].SubItems[1].Text);
					string newPath = System.IO.Path.Combine(lPath, newName);
					
					try {
						if (localFilesList.SelectedItems[0].SubItems[0].Text.Trim().Equals("DIR")) {
							System.IO.Directory.Move(oldPath, newPath);
						}
						else {
							System.IO.File.Move(oldPath, newPath);
						}
					}
					catch(UnauthorizedAccessException uae) {
						MessageBox.Show("Access denied");
					}
					catch(System.IO.IOException ioe) {
						MessageBox.Show(ioe.Message);
					}
					DisplayFolder(lPath);
				}
			}
		}
		
		//copy a file from flash to local HDD
		private int flashToLocalFileCpy(string flashPath, string localPath, int mode) {
			
			bool status;
			
			// originalMode holds this file's own answer and mode the answer passed on; the two
			// differ when the user answers without "for all".
			int originalMode = mode;

			SetCopyFormLabels(flashPath, localPath);
			
			Application.DoEvents();
			
			// Only an existing local file consults mode. Under DEFAULT a dialog asks: OK
			// overwrites this file, and every later one with "for all"; Ignore skips it and
			// returns SKIP_FILE only with "for all"; Cancel returns CANCEL.
			if (File.Exists(localPath)) {
				if (mode == CopyMode.DEFAULT) {
					string fileName = flashPath.Substring(flashPath.LastIndexOf("/") + 1);
					CopyDialogForm cdf = new CopyDialogForm("In this location already exists a file: " + fileName, "Overwrite", "do for all elements of the current");
					cdf.Visible = false;
					cdf.ShowDialog();
					
					if (cdf.DialogResult == DialogResult.OK) {
						originalMode = CopyMode.OVERWRITE;
						if (cdf.ForAll) mode = CopyMode.OVERWRITE;
						//Skip or break
					}
					else if (cdf.DialogResult == DialogResult.Ignore) {
						if (cdf.ForAll) mode = CopyMode.SKIP_FILE;
						return mode;
					}
					else if (cdf.DialogResult == DialogResult.Cancel) {
						return CopyMode.CANCEL;
					}
				}
				// A file skipped for all is left as it is.
				if (mode == CopyMode.SKIP_FILE) {
					return mode;
				}
				if (mode == CopyMode.OVERWRITE || originalMode == CopyMode.OVERWRITE) {
					// The old local file is deleted before ReadFile writes the new one.
					File.Delete(localPath);
				}
				status = rFlash.ReadFile(flashPath, localPath);
			}
			else {
				status = rFlash.ReadFile(flashPath, localPath);
			}

			// A failed ReadFile is shown as a permission problem, and the copy carries on with the
			// same mode.
			if (status == false) {
				System.Windows.Forms.MessageBox.Show("You probably do not have permissions to the folder.", "Failed to save", 
                	MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			// Returns mode rather than originalMode, so an Overwrite given without "for all" does
			// not carry over to the next file.
			return mode;
		}
		
		//copy a directory from flash to local HDD
		private int flashToLocalDirCpy(string flashPath, string localPath, int mode) {
			
			// A cancel or stop is checked on entry and again around every child, so a stop ends
			// the recursion within one entry.
			if (mode == CopyMode.CANCEL || pForm.Stop) {
				return CopyMode.CANCEL;
			}
			
			int folderMode = mode%10;
			int fileMode = mode - folderMode;
			
			// resetOpModeIfOk holds this folder's own answer, while folderMode carries it on only
			// when "for all" was ticked.
			int resetOpModeIfOk = CopyMode.DEFAULT;
			
			ArrayList list = rFlash.LsPath(flashPath);
			
			if (Directory.Exists(localPath)) {
				if (folderMode == CopyMode.DEFAULT) {
					string dirName = flashPath.Substring(flashPath.LastIndexOf("/") + 1);
					CopyDialogForm cdf = new CopyDialogForm("In this location already exists a directory: " + dirName, "Merge", "do for all elements of the current");
					cdf.Visible = false;
					cdf.ShowDialog();
					
					if (cdf.DialogResult == DialogResult.OK) {
						resetOpModeIfOk = CopyMode.MERGE;
						if (cdf.ForAll) {
							folderMode = CopyMode.MERGE;
						}
					}
					// Ignore skips the whole folder and returns with the file part unchanged.
					if (cdf.DialogResult == DialogResult.Ignore) {
						resetOpModeIfOk = CopyMode.SKIP_DIR;
						if (cdf.ForAll) {
							folderMode = CopyMode.SKIP_DIR;
						}
						return folderMode + fileMode;
					}
					else if (cdf.DialogResult == DialogResult.Cancel) {
						return CopyMode.CANCEL;
					}
				}
					
				// Only a merge walks an existing folder. With SKIP_DIR already in folderMode, an
				// existing folder is passed over with no dialog and no copying.
				if (folderMode == CopyMode.MERGE || resetOpModeIfOk == CopyMode.MERGE) 
				{
					for (int i = 0; i < list.Count; i++)
					{
						string fileString = list[i].ToString();
						string[] item = fileString.Split(' ');
		
						string fileName = Utils.StringArrayToName(item);
						if (!IsPlainFileName(fileName)) {
							continue;
						}
						
						if (fileString.StartsWith("d")) {
							if (mode == CopyMode.CANCEL || pForm.Stop) {
								return CopyMode.CANCEL;
							}
							// Subfolders are given the current folder choice and the file choice
							// accumulated so far. The mode they return holds for the entries after
							// them, and -1 ends the copy.
							mode = flashToLocalDirCpy(flashPath + "/" + fileName, localPath + "\\" + fileName, folderMode + fileMode);
							if (mode == CopyMode.CANCEL || pForm.Stop) {
								return CopyMode.CANCEL;
							}
							folderMode = mode%10;
							fileMode = mode - folderMode;
						}
						else {
							// Files use and update only fileMode, so an overwrite or skip given
							// "for all" reaches later files and, through the return value, the
							// caller.
							fileMode = flashToLocalFileCpy(flashPath + "/" + fileName, localPath + "\\" + fileName, fileMode);
							if (fileMode == CopyMode.CANCEL || pForm.Stop) {
								return CopyMode.CANCEL;
							}
						}
					}
				}
			}
			else {
				// A missing folder is created and filled without a dialog for itself; only the
				// entries inside it may ask.
				Directory.CreateDirectory(localPath);
				folderMode = mode%10;
				fileMode = mode - folderMode;
				for (int i = 0; i < list.Count; i++)
				{
					string fileString = list[i].ToString();
					string[] item = fileString.Split(' ');
					
					string fileName = Utils.StringArrayToName(item);
					
					
					if (!IsPlainFileName(fileName)) {
						continue;
					}
					if (fileString.StartsWith("d")) {
						if (mode == CopyMode.CANCEL || pForm.Stop) {
									return CopyMode.CANCEL;
						}
						mode = flashToLocalDirCpy(flashPath + "/" + fileName, localPath + "\\" + fileName, folderMode + fileMode);
						if (mode == CopyMode.CANCEL || pForm.Stop) {
							return CopyMode.CANCEL;
						}
						folderMode = mode%10;
						fileMode = mode - folderMode;
					}
					else {
						fileMode = flashToLocalFileCpy(flashPath + "/" + fileName, localPath + "\\" + fileName, fileMode);
						if (fileMode == CopyMode.CANCEL || pForm.Stop) {
							return CopyMode.CANCEL;
						}
					}
				}
			}
			return folderMode + fileMode;
		}
		
		//setter for copying form
		void SetCopyFormLabels(string srcPath, string destPath) 
		{
			// Only the card side needs the drive prefix: reading "Dir/a.txt" from "E:\" shows file
			// "a.txt" with source "E:\Dir", and the destination "C:\Dir\a.txt" shows as "C:\Dir".
			if (flash) {
				srcPath = flashListBox.SelectedItem.ToString() + srcPath.Replace('/', '\\');
			} else {
				destPath = flashListBox.SelectedItem.ToString() + destPath.Replace('/', '\\');
			}
			
			pForm.FileName = srcPath.Substring(srcPath.LastIndexOf("\\") + 1);
			pForm.SrcPath = srcPath.Substring(0, srcPath.LastIndexOf("\\"));
			pForm.DestPath = destPath.Substring(0, destPath.LastIndexOf("\\"));
		}
		
		//setter for removal form
		void SetRmvFormLabels(string srcPath) 
		{
			// Card paths are turned into drive form the same way, so "Dir/a.txt" on "E:\" shows as
			// "a.txt" in "E:\Dir"; local paths already carry their drive.
			if (flash) {
				srcPath = flashListBox.SelectedItem.ToString() + srcPath.Replace('/', '\\');
			}
			
			rForm.FileName = srcPath.Substring(srcPath.LastIndexOf("\\") + 1);
			rForm.SrcPath = srcPath.Substring(0, srcPath.LastIndexOf("\\"));
		}
		
		//Copy a file from local HDD to flash
		private int localToFlashFileCpy(string localPath, string flashPath, int mode) {
			
			// Starts at DEFAULT, unlike the reading direction, so only an OK answered in this call
			// marks this one file for overwrite.
			int originalMode = CopyMode.DEFAULT;
			
			// Recorded before the write starts, so WriteAll can delete this card file when the
			// user stops the copy.
			lastWrittenFile = flashPath;
			
			SetCopyFormLabels(localPath, flashPath);
			Application.DoEvents();
			
				String name = flashPath.Substring(flashPath.LastIndexOf("/") + 1);
			try {
					
					// An existing card file is left untouched under SKIP_FILE or an answer without
					// overwrite; only an overwrite deletes it and creates it again from the local
					// file.
					if (rFlash.Exists(flashPath)){
						
						if (mode == CopyMode.DEFAULT) {
							CopyDialogForm cdf = new CopyDialogForm("In this location already exists a file: " + name, "Overwrite", "do for all elements of the current");
							cdf.Visible = false;
							cdf.ShowDialog();
							
							if (cdf.DialogResult == DialogResult.OK) {
								originalMode = CopyMode.OVERWRITE;
								if (cdf.ForAll) mode = CopyMode.OVERWRITE;
								//Skip or break
							}
							else if (cdf.DialogResult == DialogResult.Ignore) {
								if (cdf.ForAll) mode = CopyMode.SKIP_FILE;
								return mode;
							}
							else if (cdf.DialogResult == DialogResult.Cancel) {
								return CopyMode.CANCEL;
							}
						}
							
						if (mode == CopyMode.OVERWRITE || originalMode == CopyMode.OVERWRITE) {
							rFlash.DeleteFile(flashPath);
							rFlash.CreateFile(localPath, flashPath);
						}
						
					}
					
					else {
						rFlash.CreateFile(localPath, flashPath);
					}

			}
			catch (IOException ioe) {
				// Retry calls this method again with the same mode; Ignore goes on with SKIP_FILE,
				// and Abort returns CANCEL, which ends the whole copy.
				DialogResult dr = MessageBox.Show(ioe.Message, "Exception11", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
				if (dr == DialogResult.Retry) {
					mode = localToFlashFileCpy(localPath, flashPath, mode);
				}
				else if (dr == DialogResult.Ignore) {
					mode = CopyMode.SKIP_FILE;
				}
				else if (dr == DialogResult.Abort) {
					mode = CopyMode.CANCEL;
				}
			} 
			catch (FileNameTooLongException) {
				// The error is shown and the copy goes on with the same mode.
				MessageBox.Show("File name: " + name + " is to long!\n\nYou can not copy a file named longer than 46 characters", "Exception - file name too long", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return mode;
			}
			catch (ArgumentException ae) {
				// An ArgumentException whose ParamName contains "handle" is shown as a file too
				// large for the card; any other is shown and logged, and the copy goes on.
				if (ae.ParamName.Contains("handle")) {
					MessageBox.Show("File Size is probably too long to write on the flash card!", "Handle Exception", 
				                	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else {
					MessageBox.Show(ae.Message, "Argument Exception", 
				                	MessageBoxButtons.OK, MessageBoxIcon.Error);
					System.Console.WriteLine(ae.Message);
					System.Console.WriteLine(ae.Data);
					System.Console.WriteLine(ae.ParamName);
					System.Console.WriteLine(ae.InnerException);
					System.Console.WriteLine(ae.StackTrace);
					System.Console.WriteLine(ae.Source);
				}
				return mode;
			}
			catch (Exception e) {
				// Any other exception is shown and logged, and returning CANCEL ends the whole
				// copy.
				MessageBox.Show(e.Message, "Exception02", 
                	MessageBoxButtons.OK, MessageBoxIcon.Error);
				System.Console.WriteLine(e.Message);
				System.Console.WriteLine(e.Data);
				System.Console.WriteLine(e.InnerException);
				System.Console.WriteLine(e.StackTrace);
				System.Console.WriteLine(e.Source);
				return CopyMode.CANCEL;
			}
			
			return mode;
		}
		
		//Copy a directory from local HDD to flash
		private int localToFlashDirCpy(string localPath, string flashPath, int mode) {
			// The folder choice is the units digit and the file choice is the rest, as in read.
			int folderMode = mode%10;
			int fileMode = mode - folderMode;
			
			int originalMode = mode;
			
			pForm.Show();
			
			if (mode == CopyMode.CANCEL) {
				return mode;
			}
			
			// The folder name is the part after the last backslash in localPath, placed under
			// flashPath or at the root when flashPath is empty: "C:\Docs" copied into "Work"
			// becomes "Work/Docs".
			string dirPath = localPath.Substring(localPath.LastIndexOf("\\") + 1);
			string newFlashPath = dirPath;
			
			if (flashPath != "") {
				newFlashPath = flashPath + "/" + dirPath;
			}
			
			try {
					string [] files = System.IO.Directory.GetFiles(localPath);
					string [] directories = System.IO.Directory.GetDirectories(localPath);
					string currentName;
					bool exists = rFlash.Exists(newFlashPath);
					// An existing card folder asks under DEFAULT, is passed over under SKIP_DIR,
					// and is entered under MERGE.
					if(exists && folderMode == CopyMode.DEFAULT) {
						CopyDialogForm cdf = new CopyDialogForm("In this location already exists a directory: " + dirPath, "Merge", "do for all elements of the current");
						cdf.Visible = false;
						cdf.ShowDialog();
						
						if (cdf.DialogResult == DialogResult.OK) {
							originalMode = CopyMode.MERGE;
							if (cdf.ForAll) mode = fileMode + CopyMode.MERGE;
							//Skip or break
						}
						else if (cdf.DialogResult == DialogResult.Ignore) {
							if (cdf.ForAll) mode = fileMode + CopyMode.SKIP_DIR;
							return mode;
						}
						else if (cdf.DialogResult == DialogResult.Cancel) {
							return CopyMode.CANCEL;
						}
					}
					// A folder that exists is passed by when folders are skipped for all.
					else if (exists && folderMode == CopyMode.SKIP_DIR) {
						return mode;
					}
					
					// The && binds tighter than ||: the folder is created when it does not exist,
					// or when it exists but neither the answer here nor the mode passed in is
					// MERGE.
					if (folderMode != CopyMode.MERGE && originalMode != CopyMode.MERGE || !exists) {
						rFlash.CreateDir(newFlashPath);
					}
					
					// Subfolders go first and pass mode from one to the next, so an answer given
					// with "for all" deep inside holds for later siblings.
					for(int i = 0; i < directories.Length; i++) {
						if (mode == CopyMode.CANCEL || pForm.Stop) {
							return CopyMode.CANCEL;
						}
						currentName = Path.GetFileName(directories[i]);
						mode = localToFlashDirCpy(localPath + "\\" + currentName, newFlashPath, mode);
					}
					
					folderMode = mode%10;
					fileMode = mode - folderMode;
					
					if (mode == CopyMode.CANCEL) {
						return mode;
					}
					
					// Files follow and use the file part left by the subfolders.
					for(int i = 0; i < files.Length; i++) {
						currentName = Path.GetFileName(files[i]);
						fileMode = localToFlashFileCpy(localPath + "\\" + currentName, newFlashPath + "/" + currentName, fileMode);
						
						if (fileMode == CopyMode.CANCEL || pForm.Stop) {
							return CopyMode.CANCEL;
						}
					}
			}
			catch (ArgumentException ae) {
				MessageBox.Show("File name: " + ae.Message + " is too long!", "Exception12", 
				                	MessageBoxButtons.OK, MessageBoxIcon.Error);
				return mode;
			}

			catch(UnauthorizedAccessException uae) {
				// An access error hides the progress form and cancels the whole copy.
				pForm.Hide();
				MessageBox.Show("You do not have permissions to that folder.", "Failed to copy" , 
				                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return CopyMode.CANCEL;
			}
			catch (Exception e) {
				
				MessageBox.Show(e.Message, "Exception", 
				                	MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Any other exception is shown and the copy goes on with the current mode.
				return mode;
			}

			return folderMode + fileMode;
		}
		
		//invokes remove form (doRead == false)
		void rmvButton_Click(object sender, EventArgs e)
		{
			Remove();
		}
		
		void Remove()
		{
			string mes;
			
			// The prompt and the removal both follow flash, so the side is chosen here on the UI
			// thread before any worker starts.
			if (flash) {
				if (flashFilesList.SelectedItems.Count == 1) {
					mes = "Are you sure you want to delete this file??";
				}
				else {
					mes = "Are you sure you want to delete this files??";
				}
			}
			else {
				if (localFilesList.SelectedItems.Count == 1) {
					mes = "Are you sure you want to delete this file??";
				}
				else {
					mes = "Are you sure you want to delete this files??";
				}
			}
			
			if (MessageBox.Show(mes, 
			                    "Confirm the deletion", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				if (flash) {
					RmvFlashThreadStart();
				}
				else {
					RmvLocalThreadStart();
				}
			}
		}
		
		//creates a removal thread
		private void RmvLocalThreadStart() {
			// panelLock keeps flash fixed while the worker runs, since SetRmvFormLabels reads it
			// for every removed entry.
			panelLock = true;
			rForm.Show();
			
			Thread rThread = new Thread(this.removeLocalFiles);
			rThread.Start();
		}
		
		//creates a removal thread
		private void RmvFlashThreadStart() {
			panelLock = true;
			rForm.Show();
			
			Thread rThread = new Thread(this.removeFlashFiles);
			rThread.Start();
		}
		
		//invokes rename form
		void chnameButton_Click(object sender, EventArgs e)
		{
			if (flash) {
				renameFlashFile();
			} else {
				renameLocalFile();
			}
		}
		
		//invokes newfolder form
		void mkdirButton_Click(object sender, EventArgs e)
		{
			if (flash) {
				newFolderFlash();
			} else {
				newFolderLocal();
			}
		}

		//copies all selected
		void copyButton_Click(object sender, EventArgs e)
		{
			// flash picks the direction: with the card list active the copy goes to local, and
			// otherwise it goes to the card.
			if (flash) {
				ReadThreadStart();
			}
			else {
				WriteThreadStart();
			}
		}
		
		//creates a read thread
		private void ReadThreadStart() {
			// Both copy directions need a loaded card; without one the request does nothing.
			if (rFlash.Loaded) {
				panelLock = true;
				pForm.Show();
				
				ResetCopyForm();
				Thread readFThread = new Thread(this.ReadAll);
				readFThread.Start();
			}
		}
		
		//creates a write thread
		private void WriteThreadStart() {
			if (rFlash.Loaded) {
				panelLock = true;
				pForm.Show();
				
				ResetCopyForm();
				Thread writeFThread = new Thread(this.WriteAll);
				writeFThread.Start();
			}
		}
		
		//reads all selected
		private void ReadAll() {
			// Runs on the worker thread from ReadThreadStart and copies each selected card row
			// into lPath, passing mode on from row to row as WriteAll does.
			int mode = CopyMode.DEFAULT;
			string currentFileName;
			
			foreach(int i in this.flashFilesList.SelectedIndices) {
				mode = read(i, mode);
				if(mode == CopyMode.CANCEL || pForm.Stop) {
					// On a stop, the local target of the row being copied is removed with
					// removeLocalFile, but only when its name passes IsPlainFileName.
					if (!pForm.Stop) {
						break;
					}
					currentFileName = flashFilesList.Items[i].SubItems[1].Text;
					if (IsPlainFileName(currentFileName)) {
						removeLocalFile(currentFileName);
					}
					break;
				}
			}
			pForm.Hide();
			// The stop ends with this copy, so that a later removal does not take it for its own.
			pForm.Stop = false;
			panelLock = false;
			DisplayFolder(lPath);
		}
		
		//handles the item drag on flashFilesList
		void flashFilesList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// The selected items collection is the drag data, and filesList_DragEnter recognises
			// it by its type name.
			flashFilesList.DoDragDrop(flashFilesList.SelectedItems, DragDropEffects.Move);
		}
		
		void localFilesList_DragDrop(object sender, DragEventArgs e)
		{
			// A drop on the local list reads only while the card list is active, so a drop that
			// starts from the local list does nothing.
			if(flash) ReadThreadStart();
		}

		void filesList_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only data that carries a ListView selected items collection, so drags from
			// outside these two lists get no drop effect.
			string[] formats = e.Data.GetFormats();		
			for (int i = 0; i < formats.Length; i++) {
				if (formats[i].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
					e.Effect = DragDropEffects.Move;
			}
 		}

		void localFilesList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			localFilesList.DoDragDrop(localFilesList.SelectedItems, DragDropEffects.Move);
		}
		
		void flashFilesList_DragDrop(object sender, DragEventArgs e)
		{
			// A drop on the card list writes only while the local list is active.
			if(!flash) WriteThreadStart();
		}

		//releases the device watchers
		void BeforeClosing(object sender, FormClosedEventArgs e)
		{
			// Disposes both WMI watchers once the form has closed.
			mwe_creation.Dispose();
			mwe_deletion.Dispose();
		}
		
		//list sort
		void DetermineSortOrder(ColumnClickEventArgs e)
		{
			// Clicking the column already sorted flips its order, and any other column starts
			// descending. The sorter is shared, so a column sorted in one list counts as sorted in
			// the other.
			if (e.Column == this.lvwColumnSorter.SortColumn) {
				// Reverse the current sort direction for this column.
			if (this.lvwColumnSorter.Order == SortOrder.Ascending) {
				this.lvwColumnSorter.Order = SortOrder.Descending;
			}
			else {
				this.lvwColumnSorter.Order = SortOrder.Ascending;
			}
			} 
			else {
				// Set the column number that is to be sorted; default to descending.
				this.lvwColumnSorter.SortColumn = e.Column;
				this.lvwColumnSorter.Order = SortOrder.Descending;
			}
		}
		
		//sort local
		void localFilesList_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			DetermineSortOrder(e);
			
			localFilesList.Sort();
		}
		
		//sort flash
		void flashFilesList_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Column clicks are ignored while no card is loaded.
			if(rFlash.Loaded) {
				DetermineSortOrder(e);
				flashFilesList.Sort();
			}
		}
		
		void flashFilesList_Click(object sender, EventArgs e)
		{
			this.RefreshFlashList();
		}
		
		//updates the context menu state
		void RefreshFlashList()
		{
			// Makes the card list active when a card is loaded; without one, flash goes back to
			// the local side and every button is disabled.
			if (this.rFlash.Loaded) {
				this.flash = true;
				this.mkdirButton.Enabled = true;
				CheckForRename();
				// Copy and remove need a selection that leaves out the ".." row.
				if (this.flashFilesList.SelectedItems.Count == 0 || flashFilesList.SelectedIndices.Contains(0)) {
					DisableButtons();
				}
				else {
					EnableButtons();
				}
			}
			else {
				this.flash = false;
				DisableAllButtons();
			}
			
		}
		
		void localFilesList_Click(object sender, EventArgs e)
		{
			this.RefreshLocalList();
		}
		
		/// <summary>
		/// Applies the same rules to the local list, but flash is not changed here.
		/// </summary>
		public void RefreshLocalList()
		{
			CheckForRename();
			this.mkdirButton.Enabled = true;
			if (this.localFilesList.SelectedItems.Count == 0 || localFilesList.SelectedIndices.Contains(0)) {
				DisableButtons();
			}
			else {
				EnableButtons();
			}
			
		}
		
		void DisableButtons() 
		{
			this.copyButton.Enabled = false;
			this.rmvButton.Enabled = false;

		}
		
		void EnableButtons()
		{
			// Copy is enabled when the card list is active or a card is loaded, since both
			// directions need the card.
			if (flash || this.rFlash.Loaded) {
				this.copyButton.Enabled = true;
			}
			this.rmvButton.Enabled = true;		
		}
		
		void DisableAllButtons() 
		{
			this.copyButton.Enabled = false;
			this.chnameButton.Enabled = false;
			this.rmvButton.Enabled = false;
			this.mkdirButton.Enabled = false;
		}
		
		void flashFilesList_KeyPress(object sender, KeyPressEventArgs e)
		{					
			// Enter opens the selected folder and Backspace goes up; Handled stops further
			// processing of the key.
			switch(e.KeyChar) {
				case (char)Keys.Return:		//Enter
					EnterFlashFolder();
		             e.Handled = true;
					break;
				case (char)Keys.Back:		//backspace
					FlashUp();
		             e.Handled = true;
					break;
			}

		}
		
		void localFilesList_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar) {
			
				case (char)Keys.Return:
					EnterLocalFolder();
		             e.Handled = true;
					break;
				case (char)Keys.Back:
					LocalUp();
		             e.Handled = true;
					break;
			}
			
		}
		
		void ResetRmvForm()
		{
			// Clears Stop so that a stop from an earlier removal does not end the new one at once.
			this.rForm.Stop = false;
			this.rForm.Text = "Removing files...";
			this.rForm.EnableButton();
		}
		//reset the copy form
		void ResetCopyForm() 
		{
			// Clears Stop so that a stop from an earlier copy does not end the new one at once.
			this.pForm.Stop = false;
			this.pForm.Text = "Copying files...";
			this.pForm.EnableButton();
		}
		//set current flash location
		void flashPathBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter jumps to the typed card path; DisplayFlash ignores it while no card is loaded.
			if(e.KeyCode == Keys.Return) {
				DisplayFlash(flashPathBox.Text);
				e.Handled = true;
			}
			
		}
		
		//handles the paths autocomplete while typing
		void flashPathBox_TextChanged(object sender, EventArgs e)
		{
			// Suggests card folders for the text typed so far: with no slash it lists the root,
			// and otherwise the part before the last slash, so "Music/Ro" lists "Music" and offers
			// entries like "Music/Rock".
			AutoCompleteStringCollection autocomplete = new AutoCompleteStringCollection();
		
			ArrayList list;
			int lastIndex = flashPathBox.Text.LastIndexOf("/");
			if (lastIndex == -1) {
				list = rFlash.LsPath("/");
				foreach(string s in list) {
					if (s.StartsWith("d")) {
						string name = Utils.InfoStringToName(s);
						autocomplete.Add(name);
					}
				}
			}
			else {
				string dir = flashPathBox.Text.Substring(0, lastIndex);
				list = rFlash.LsPath(dir);
				foreach(string s in list) {
					if (s.StartsWith("d")) {
						string name = Utils.InfoStringToName(s);
						autocomplete.Add(dir + "/" + name);
					}
				}
			}
			// The whole source is replaced on each change, because the suggestions depend on the
			// folder being typed.
			flashPathBox.AutoCompleteCustomSource = autocomplete;
		}
		
		//set current local location
		void localPathBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter shows the typed local path; a bad path ends in the IOException or
			// access-denied handling of DisplayFolder.
			if(e.KeyCode == Keys.Return) {
				DisplayFolder(localPathBox.Text);
				e.Handled = true;
			}
		}
		
		//invoked when the mouse pointer enters the flash files list box
		void flashFilesList_MouseEnter(object sender, EventArgs e)
		{
			this.FocusFlash();
		}
		
		//active list is the flash list
		void FocusFlash() 
		{
			// Skipped while panelLock is set, so a running copy or removal keeps the side it
			// started with. The arrows point at the list being acted on, and for copy toward the
			// target.
			if (!panelLock) {
				this.flash = true;
				this.chnameButton.Text = "<< Rename [F2]";
				this.rmvButton.Text = "<< Remove [Del]";
				this.mkdirButton.Text = "<< New Folder [Ctr + N]";
				this.copyButton.Text = ">> Copy [F5] >>";
				this.flashFilesList.Focus();
				
				// The demo limits are applied before RefreshFlashList, which then sets the button
				// states again.
				if (IsDemo) {
					ExecuteDemoVersionPenalties();
				}
				RefreshFlashList();
			}
		}
		
		//method for demo version limitation
		private void ExecuteDemoVersionPenalties()
		{
			// With the local list active, copying to the card is blocked; with the card list
			// active, rename, remove and new folder are blocked and relabelled.
			if(!flash) {
				this.copyButton.Text = "DEMO version";
				this.copyButton.Enabled = false;
			} else {
				this.chnameButton.Text = "DEMO version";
				this.rmvButton.Text = "DEMO version";
				this.mkdirButton.Text = "DEMO version";
				this.chnameButton.Enabled = false;
				this.rmvButton.Enabled = false;
				this.mkdirButton.Enabled = false;
			}
		}
		
		//active list is the local list
		void FocusLocal() 
		{
			if (!panelLock) {
				this.flash = false;
				this.chnameButton.Text = "Rename [F2] >>";
				this.rmvButton.Text = "Remove [Del] >>";
				this.mkdirButton.Text = "New Folder [Ctr + N] >>";
				this.copyButton.Text = "<< Copy [F5] <<";
				this.localFilesList.Focus();
				
				if (IsDemo) {
					ExecuteDemoVersionPenalties();
				}
				RefreshLocalList();
			}
		}
		
		//invoked when the mouse pointer enters the local files list box
		void localFilesList_MouseEnter(object sender, EventArgs e)
		{
			this.FocusLocal();
		}
		
		void localFilesList_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects from index 1, leaving out the ".." row; Left moves to the card list.
			if(e.KeyCode == Keys.A && e.Control) {
				for (int i = 1; i < localFilesList.Items.Count; i++) {
					this.localFilesList.Items[i].Selected = true;
				}
			}
			
			if(e.KeyCode == Keys.Left && !flash) {
				this.FocusFlash();				
			}
		}
		
		void flashFilesList_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects from index 1, leaving out the ".." row; Right moves to the local
			// list.
			if(e.KeyCode == Keys.A && e.Control) {
				for (int i = 1; i < flashFilesList.Items.Count; i++) {
					this.flashFilesList.Items[i].Selected = true;
				}
			}
			
			if(e.KeyCode == Keys.Right && flash) {
				this.FocusLocal();				
			}
		}
		
		void CypyToLocalToolStripMenuItemClick(object sender, EventArgs e)
		{
			// The context menu sets the direction itself before copying, instead of relying on the
			// list that was last focused.
			flash = true;
			ReadThreadStart();
		}
		
		void CopyToFlashToolStripMenuItemClick(object sender, EventArgs e)
		{
			flash = false;
			WriteThreadStart();
		}
		
		//check for a licence file and asks for a key if it is missing or invalid
		void LicenceCheck()
		{
			// A valid key in licence.conf under the application data folder ends the check.
			// Otherwise LicenceForm is shown modally: OK saves the key from Utils.GetLicenceKey,
			// Cancel turns on demo mode and its label, and any other result leaves IsDemo as it
			// was.
			string appData = GetPathToAppData();
			
			string licencePath = Path.Combine(appData, @"licence.conf");
			if (File.Exists(licencePath)) {
				string key = GetLicenceFromFile(licencePath);
				
				if (Utils.IsLicenceKeyValid(key)) {
					return;
				}
			}
				LicenceForm lf = new LicenceForm();
				lf.Visible = false;
				lf.ShowDialog();
				switch(lf.DialogResult) {
					case DialogResult.OK:
						SaveLicenceFile(Utils.GetLicenceKey());
						break;
					case DialogResult.Cancel:
						IsDemo = true;
						demoVersionLabel.Visible = true;
						lf.Dispose();
						this.Visible = true;
						break;
				}
		}
		
		void MainForm_CloseOnStart(object sender, EventArgs e)
		{
			Close();
		}
		
		//writes a licence file into local app data folder
		void SaveLicenceFile(string licenceKey)
		{
			// The whole FlashCommander application data folder is deleted and created again, so
			// any other file in it is removed; the key is then written as UTF-8 bytes into
			// licence.conf.
			string pathToAppDataFolder = GetPathToAppData();
			if (Directory.Exists(pathToAppDataFolder)) {
				Directory.Delete(pathToAppDataFolder, true);
			}
			Directory.CreateDirectory(pathToAppDataFolder);
			string appDataFile = Path.Combine(pathToAppDataFolder, @"licence.conf");
			using (FileStream fs = File.Create(appDataFile, 1024)) {
				byte[] content = new System.Text.UTF8Encoding(true).GetBytes(licenceKey);
				fs.Write(content, 0, content.Length);
				fs.Close();
			}
		}
		
		//returns current licence key from the .conf file
		string GetLicenceFromFile(string path)
		{
			// Joins every line with no separator, so a key split over several lines is read as one
			// string.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			using (StreamReader sr = File.OpenText(path)) {
				string s = "";
				while ((s = sr.ReadLine()) != null) {
					sb.Append(s);
				}
			}
			return sb.ToString();
		}
		
		//returns path to app data folder
		string GetPathToAppData() 
		{
			// The folder is FlashCommander under the user's roaming application data folder.
			return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"FlashCommander");
		}

		void refreshButton_Click(object sender, EventArgs e)
		{
			RefreshAll();
		}
		
		void RefreshAll()
		{
			// load starts a reading thread only when no card is loaded, so the DisplayFlash call
			// right after it does nothing until loading finishes; loadFlash redraws the card
			// listing itself when done.
			load();
			DisplayFlash(fPath);
			DisplayFolder(lPath);
			ResetFreeSpaceLabel();
		}
		
		void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RefreshAll();
		}
		
		void refreshToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			RefreshAll();
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			ResetFreeSpaceLabel();
			rFlash.FirstFreeBlock();
		}
		
		//thread function for saving data on a card
		void saveCurrentData()
		{
			// Keeps saving while rFlash.ScopeChanged returns true, so changes made during a save
			// are written by this same thread on its next pass; the free-space label is updated
			// before each pass.
			while (rFlash.ScopeChanged()) {
				this.ResetFreeSpaceLabel();
				rFlash.SaveSelectedBlocksTh();
			}
		}
		
		//update freeSpaceLabel's value
		void ResetFreeSpaceLabel()
		{
			freeSpaceLabelValue.Text = (rFlash.GetFreeSpace()/2).ToString() + " kB";
		}
		
		//creates a thread for saveCurrentData
		void SaveThreadStart() {
			Console.WriteLine("SaveThreadStart!");
			// No second thread is started while one is alive; the running loop picks up the new
			// changes on its next ScopeChanged check.
			if (!sThread.IsAlive) {
				sThread = new Thread(this.saveCurrentData);
				sThread.Start();
			}
		}
		
		//changes the visibility of the free flash space indicator
		void SetFreeSpaceLabelVisible(bool visible)
		{
			freeSpaceLabel.Visible = visible;
			freeSpaceLabelValue.Visible = visible;
		}
		
		void ejectButton_Click(object sender, EventArgs e)
		{
			// The button and both Eject menu items all go through eject.
			this.eject();
		}
		
		void ejectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.eject();
		}
		
		void ejectToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.eject();
		}
	}
}
