/*
 * Drives a whole FCommander window through the Window helper. Each test calls the form's handlers
 * and private methods by name with w.Call and queues answers for the dialogs it expects with
 * w.Answer. It then checks the panes, labels and the dialog titles gathered in w.Dialogs. The
 * licence form is the first title of a run, so most title checks skip or filter it. Card jobs work
 * on the image that Cards formats, and Cards.Read loads that image afresh to see what a job
 * actually saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlashCommander.Tests
{
	/// <summary>
	/// One test a job of FCommander, run through the window's own methods.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// One character over the 46 a card entry name may have, so it exercises the window's
		/// long-name errors.
		/// </summary>
		static readonly string LongName = new string('n', 47);
		
		//a card with "docs" (holding "inner" and "x.txt") and "y.txt" in its root
		static void CardWithFiles(Scratch s)
		{
			// 256 blocks leave ample room. The save writes the new entries to the image before any
			// window loads it.
			Cards.Format(256);
			ReadFlash3 card = Cards.Read();
			card.CreateDir("docs");
			card.CreateDir("docs/inner");
			card.CreateFile(s["x.txt"], "docs/x.txt");
			card.CreateFile(s["y.txt"], "y.txt");
			card.SaveSelectedBlocksTh();
		}
		
		[Fact]
		public void StartOpensInDemoModeBehindTheLicenceForm()
		{
			// With no answers queued, the licence form is the only dialog. The window starts in
			// demo mode and shows that no card was found.
			using (Window w = new Window()) {
				Assert.Equal(new[] { "FCommander - licence" }, w.Dialogs);
				Assert.True(FlashComander.FCommander.IsDemo);
				Assert.True(w.Get<Label>("demoVersionLabel").Visible);
				Assert.True(w.Get<Label>("usbNotFoundLabel").Visible);
				Assert.Empty(w.Flash.Items);
				Assert.NotNull(w.Get<PictureBox>("pictureBox1").Image);
				Assert.NotNull(w.Get<LinkLabel>("linkLabel1").Image);
			}
		}
		
		[Fact]
		public void LicenceFormShowsTheComputerIdAndRefusesWrongKeys()
		{
			string shownId = null;
			Action<Form> readId = dialog => shownId = Window.Controls(dialog).OfType<TextBox>().First().Text;
			// The first answer reads the computer ID out of the form's first text box. OK then
			// brings up a "Licence" message, answered with OK. A typed key that fails the check,
			// with OK, brings a second one. Demo finally closes the form, which gives the five
			// titles asserted below.
			using (Window w = new Window(readId, "OK", "OK", Window.Type("bm90IGEga2V5"), "OK", "OK", "Demo")) {
				Assert.Equal(new HashGenerator().GetComputerHash(), shownId);
				// A new HashGenerator gives the same 64-character ID each time, which a key signed
				// for that ID needs in order to stay valid.
				Assert.Equal(64, new HashGenerator().GetComputerHash().Length);
				Assert.Equal(new[] { "FCommander - licence", "Licence", "FCommander - licence", "Licence", "FCommander - licence" }, w.Dialogs);
				Assert.True(w.Get<Label>("demoVersionLabel").Visible);
			}
		}
		
		[Fact]
		public void LocalPaneListsEntersAndLeavesFolders()
		{
			using (Scratch s = new Scratch("d1/d2/d3/f.txt", "top.txt"))
			using (Window w = new Window()) {
				Assert.Contains("/", w.Get<ComboBox>("discListBox").Items.Cast<string>());
				TextBox path = w.Get<TextBox>("localPathBox");
				path.Text = s.Path;
				// Return in the path box lists the typed folder with ".." on top; a folder shows
				// DIR in its first column.
				w.Call("localPathBox_KeyDown", null, new KeyEventArgs(Keys.Return));
				Assert.Equal(new[] { "..", "d1", "top.txt" }, Window.Names(w.Local));
				Assert.Equal("DIR", w.Local.Items[1].Text);
				Assert.Equal(File.GetLastWriteTime(s["top.txt"]).ToString(), w.Local.Items[2].SubItems[2].Text);
				Assert.Equal("2 kB", w.Local.Items[2].SubItems[3].Text);
				
				w.Select(w.Local, "d1");
				// Double click and Enter both open the selected folder. Backspace goes up one
				// level, as does opening "..".
				w.Call("LocalFilesListDoubleClick", null, EventArgs.Empty);
				w.Select(w.Local, "d2");
				w.Call("localFilesList_KeyPress", null, new KeyPressEventArgs('\r'));
				w.Select(w.Local, "d3");
				w.Call("localFilesList_KeyPress", null, new KeyPressEventArgs('\r'));
				Assert.Equal(new[] { "..", "f.txt" }, Window.Names(w.Local));
				w.Call("localFilesList_KeyPress", null, new KeyPressEventArgs('\b'));
				w.Select(w.Local, "..");
				w.Call("LocalFilesListDoubleClick", null, EventArgs.Empty);
				Assert.Equal(new[] { "..", "d2" }, Window.Names(w.Local));
				w.Call("localFilesList_KeyPress", null, new KeyPressEventArgs('\b'));
				Assert.Equal(new[] { "..", "d1", "top.txt" }, Window.Names(w.Local));
				// A third Backspace goes above the scratch folder to its parent, and the path box
				// follows.
				w.Call("localFilesList_KeyPress", null, new KeyPressEventArgs('\b'));
				Assert.Equal(Path.GetDirectoryName(s.Path), path.Text);
				
				// A folder that does not exist shows the device error label instead of a list.
				path.Text = s["missing"];
				w.Call("localPathBox_KeyDown", null, new KeyEventArgs(Keys.Return));
				Assert.Equal("Device is not ready", w.Get<Label>("discErrorLabel").Text);
				Assert.True(w.Get<Label>("discErrorLabel").Visible);
			}
		}
		
		[Fact]
		public void LocalNewFolderTakesTheNameFromTheDialog()
		{
			using (Scratch s = new Scratch())
			using (Window w = new Window()) {
				w.Call("DisplayFolder", s.Path);
				// The name typed into the dialog becomes the new folder. An empty name, answered
				// with OK, creates nothing, so only one folder remains.
				w.Answer("OK", Window.Type("made"));
				w.Call("newFolderToolStripMenuItem1Click", null, EventArgs.Empty);
				Assert.True(Directory.Exists(s["made"]));
				Assert.Equal(new[] { "..", "made" }, Window.Names(w.Local));
				w.Answer("OK", Window.Type(""));
				w.Call("newFolderLocal");
				Assert.Single(Directory.GetDirectories(s.Path));
			}
		}
		
		[Fact]
		public void LocalRenameMovesTheFile()
		{
			using (Scratch s = new Scratch("old.txt"))
			using (Window w = new Window()) {
				w.Call("DisplayFolder", s.Path);
				w.Select(w.Local, "old.txt");
				// The typed name replaces the selected file's name on disk and in the list.
				w.Answer("OK", Window.Type("new.txt"));
				w.Call("renameToolStripMenuItemClick", null, EventArgs.Empty);
				Assert.True(File.Exists(s["new.txt"]));
				Assert.Equal(new[] { "..", "new.txt" }, Window.Names(w.Local));
			}
		}
		
		[Fact]
		public void LocalRemoveAsksAndAsksAgainForAFolder()
		{
			using (Scratch s = new Scratch("f.txt", "dir/g.txt"))
			using (Window w = new Window()) {
				w.Call("DisplayFolder", s.Path);
				// FocusLocal makes the local pane the one the removal acts on. No to the first
				// question deletes nothing. After Yes the folder brings a second, folder-specific
				// question, as the titles show.
				w.Call("FocusLocal");
				w.Select(w.Local, "f.txt", "dir");
				w.Answer("No");
				w.Call("RemoveToolStripMenuItemClick", null, EventArgs.Empty);
				Assert.True(File.Exists(s["f.txt"]));
				w.Answer("Yes");
				w.Call("removeLocalFiles");
				Assert.Equal(new[] { "FCommander - licence", "Confirm the deletion", "Confirm the deletion of a folder" }, w.Dialogs);
				Assert.Empty(Directory.GetFileSystemEntries(s.Path));
				Assert.Equal(new[] { ".." }, Window.Names(w.Local));
			}
		}
		
		[Fact]
		public void ColumnClickSortsAndKeepsTheUpRowFirst()
		{
			using (Scratch s = new Scratch("b.txt", "A.txt", "c.txt"))
			using (Window w = new Window()) {
				w.Call("DisplayFolder", s.Path);
				// Column 1 holds the name. The first click sorts descending and the second
				// ascending, both ignoring case, since A.txt sorts with a. ".." stays on top
				// either way.
				w.Call("localFilesList_ColumnClick", null, new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "..", "c.txt", "b.txt", "A.txt" }, Window.Names(w.Local));
				w.Call("localFilesList_ColumnClick", null, new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "..", "A.txt", "b.txt", "c.txt" }, Window.Names(w.Local));
			}
		}
		
		[Fact]
		public void CardIsLoadedWithItsRootAndFreeSpace()
		{
			using (Scratch s = new Scratch("x.txt", "y.txt"))
			using (Window w = new Window()) {
				CardWithFiles(s);
				w.LoadCard();
				Assert.Equal(new[] { "..", "docs", "y.txt" }, Window.Names(w.Flash));
				Assert.Equal("DIR", w.Flash.Items[1].Text);
				Assert.Equal("1 kB", w.Flash.Items[2].SubItems[3].Text);
				// Free space is shown as the block count halved, two 512-byte blocks to a kB.
				Assert.Equal(w.Card.GetFreeSpace() / 2 + " kB", w.Get<Label>("freeSpaceLabelValue").Text);
				Assert.True(w.Get<Label>("freeSpaceLabelValue").Visible);
			}
		}
		
		[Fact]
		public void CardBrowseEntersLeavesAndOffersFolderNames()
		{
			using (Scratch s = new Scratch("x.txt", "y.txt"))
			using (Window w = new Window()) {
				CardWithFiles(s);
				w.LoadCard();
				w.Select(w.Flash, "docs");
				// Card folders open and close like local ones. The path box holds the card path
				// with no leading slash, such as docs/inner.
				w.Call("FlashFilesListDoubleClick", null, EventArgs.Empty);
				Assert.Equal(new[] { "..", "inner", "x.txt" }, Window.Names(w.Flash));
				w.Select(w.Flash, "inner");
				w.Call("flashFilesList_KeyPress", null, new KeyPressEventArgs('\r'));
				Assert.Equal("docs/inner", w.Get<TextBox>("flashPathBox").Text);
				w.Call("flashFilesList_KeyPress", null, new KeyPressEventArgs('\b'));
				w.Select(w.Flash, "..");
				w.Call("FlashFilesListDoubleClick", null, EventArgs.Empty);
				Assert.Equal(new[] { "..", "docs", "y.txt" }, Window.Names(w.Flash));
				
				TextBox path = w.Get<TextBox>("flashPathBox");
				// Typing in the card path box offers the folder names that extend the text. "do"
				// gives docs, and "docs/" gives the folders inside docs, leaving x.txt out.
				path.Text = "do";
				Assert.Equal(new[] { "docs" }, path.AutoCompleteCustomSource.Cast<string>());
				path.Text = "docs/";
				Assert.Equal(new[] { "docs/inner" }, path.AutoCompleteCustomSource.Cast<string>());
				path.Text = "docs/inner";
				w.Call("flashPathBox_KeyDown", null, new KeyEventArgs(Keys.Return));
				Assert.Equal(new[] { ".." }, Window.Names(w.Flash));
			}
		}
		
		[Fact]
		public void CardNewFolderRefusesATakenOrLongName()
		{
			Cards.Format(64);
			using (Window w = new Window()) {
				w.LoadCard();
				w.Answer("OK", Window.Type("new"));
				// The first folder is made. The second try meets "Directory exists" and the third
				// the long-name error "Exception05", each closed with OK. After saving, the card
				// holds only "new".
				w.Call("newFolderToolStripMenuItemClick", null, EventArgs.Empty);
				Assert.Equal(new[] { "..", "new" }, Window.Names(w.Flash));
				w.Answer("OK", Window.Type("new"));
				w.Answer("OK");
				w.Call("newFolderFlash");
				w.Answer("OK", Window.Type(LongName));
				w.Answer("OK");
				w.Call("newFolderFlash");
				Assert.Equal(new[] { "Directory exists", "Exception05" }, w.Dialogs.Where(d => !d.StartsWith("FCommander")));
				w.Saved();
				Assert.Single(Cards.Read().LsPath(""));
			}
		}
		
		[Fact]
		public void CardRenameRefusesALongName()
		{
			Cards.Format(64);
			using (Window w = new Window()) {
				w.LoadCard();
				w.Card.CreateDir("old");
				w.Call("DisplayFlash", "");
				w.Select(w.Flash, "old");
				w.Answer("OK", Window.Type("renamed folder"));
				// A name with a space is accepted. The 47-character name raises "Exception04", and
				// the saved card still holds the previous name.
				w.Call("zmieńNazwęToolStripMenuItemClick", null, EventArgs.Empty);
				Assert.Equal(new[] { "..", "renamed folder" }, Window.Names(w.Flash));
				w.Select(w.Flash, "renamed folder");
				w.Answer("OK", Window.Type(LongName));
				w.Answer("OK");
				w.Call("renameFlashFile");
				Assert.Equal("Exception04", w.Dialogs.Last());
				w.Saved();
				Assert.True(Cards.Read().Exists("renamed folder"));
			}
		}
		
		[Fact]
		public void CardRemoveStoppedLeavesTheCardAsItWas()
		{
			using (Scratch s = new Scratch("x.txt", "y.txt"))
			using (Window w = new Window()) {
				Cards.Format(256);
				ReadFlash3 card = Cards.Read();
				int free = card.GetFreeSpace();
				card.CreateFile(s["y.txt"], "y.txt");
				card.CreateDir("docs");
				card.CreateFile(s["x.txt"], "docs/x.txt");
				card.SaveSelectedBlocksTh();
				byte[] image = File.ReadAllBytes(Cards.Device);
				w.LoadCard();
				
				w.Select(w.Flash, "y.txt", "docs");
				// The action sets Stop on the window's removal form, so nothing is removed. The
				// list keeps its order and the saved image matches the one taken before.
				w.Answer("Yes", dialog => w.Get<RemoveProcessForm>("rForm").Stop = true);
				w.Call("removeFlashFiles");
				w.Saved();
				Assert.Equal(new[] { "..", "y.txt", "docs" }, Window.Names(w.Flash));
				Assert.Equal(image, File.ReadAllBytes(Cards.Device));
				
				w.Select(w.Flash, "y.txt", "docs");
				w.Answer("Yes");
				// Without the stop, the removal asks about the folder, empties the root and gives
				// back every block the three entries took.
				w.Call("removeFlashFiles");
				w.Saved();
				Assert.Equal("Confirm the deletion of a folder", w.Dialogs.Last());
				Assert.Equal(new[] { ".." }, Window.Names(w.Flash));
				Assert.Equal(free, Cards.Read().GetFreeSpace());
			}
		}
		
		[Fact]
		public void CopyToTheCardAsksBeforeOverwritingAndIsSaved()
		{
			Cards.Format(256);
			using (Scratch s = new Scratch("a.txt", "tree/b.txt", "tree/sub/c.txt", "tree/sub2/d.txt"))
			using (Window w = new Window()) {
				w.LoadCard();
				w.Call("DisplayFolder", s.Path);
				w.Select(w.Local, "a.txt", "tree");
				// The copy runs until panelLock clears. The list shows folders before files, so
				// tree comes ahead of a.txt.
				w.Call("CopyToFlashToolStripMenuItemClick", null, EventArgs.Empty);
				w.Wait(() => !w.Get<bool>("panelLock"));
				w.Saved();
				Assert.Equal(new[] { "..", "tree", "a.txt" }, Window.Names(w.Flash));
				
				File.WriteAllText(s["tree/sub/c.txt"], "changed");
				// Copying again meets the existing tree and c.txt. Merge for all and Overwrite for
				// all answer the two FCommander questions, and the changed c.txt replaces the
				// card's copy.
				w.Answer("Merge", Window.ForAll);
				w.Answer("Overwrite", Window.ForAll);
				w.WriteAll();
				w.Saved();
				Assert.Equal(new[] { "FCommander", "FCommander" }, w.Dialogs.Skip(1));
				ReadFlash3 card = Cards.Read();
				Assert.Equal(4, card.LsPath("").Count + card.LsPath("tree").Count - 1);
				Assert.True(card.ReadFile("tree/sub/c.txt", s["back.txt"]));
				Assert.Equal("changed", File.ReadAllText(s["back.txt"]));
				
				//the folder digit of the mode is its own: skip for all passes by the other folder,
				//and a file choice for all still lets the next folder ask
				string[] added = { "tree/sub/new.txt", "tree/sub2/new.txt" };
				foreach (string f in added) {
					File.WriteAllText(s[f], "new");
				}
				w.Select(w.Local, "tree");
				// The first round asks three times and copies neither new file. The second asks
				// four times and copies exactly one. With the two earlier questions that makes 2 +
				// 3 + 4 = 9 titles.
				w.Answer("Merge");
				w.Answer("Skip", Window.ForAll);
				w.Answer("Skip");
				w.WriteAll();
				w.Saved();
				Assert.Empty(added.Where(Cards.Read().Exists));
				w.Answer("Merge");
				w.Answer("Merge");
				w.Answer("Overwrite", Window.ForAll);
				w.Answer("Skip", Window.ForAll);
				w.WriteAll();
				w.Saved();
				Assert.Single(added.Where(Cards.Read().Exists));
				Assert.Equal(9, w.Dialogs.Skip(1).Count(d => d == "FCommander"));
			}
		}
		
		[Fact]
		public void CopyToTheCardRefusesLongNamesAndFilesTooBigAndStops()
		{
			Cards.Format(16);
			using (Scratch s = new Scratch(LongName, "big.txt", "a.txt", "dir/g.txt"))
			using (Window w = new Window()) {
				// 16*498 bytes need 16 data blocks plus an entry, more than the 15 free on a
				// 16-block card, so they raise the handle error. The long name fails too, and the
				// two errors are compared sorted because their order is not checked.
				File.WriteAllBytes(s["big.txt"], new byte[16 * 498]);
				w.LoadCard();
				w.Call("DisplayFolder", s.Path);
				w.Select(w.Local, LongName, "big.txt");
				w.Answer("OK");
				w.Answer("OK");
				w.WriteAll();
				Assert.Equal(new[] { "Exception - file name too long", "Handle Exception" }, w.Dialogs.Skip(1).OrderBy(d => d));
				
				w.Select(w.Local, "a.txt");
				// Stop set on the copy form before WriteAll makes it copy nothing, so the card
				// stays empty.
				w.Get<CopyProcessForm>("pForm").Stop = true;
				w.Call("FocusLocal");
				w.Call("WriteAll");
				w.Saved();
				Assert.Equal(new[] { ".." }, Window.Names(w.Flash));
				Assert.Empty(Cards.Read().LsPath(""));
				
				//the stop was the copy's: removing a folder afterwards asks and removes it
				w.Call("FocusLocal");
				w.Select(w.Local, "dir");
				w.Answer("Yes");
				w.Call("removeLocalFiles");
				Assert.False(Directory.Exists(s["dir"]));
			}
		}
		
		[Fact]
		public void CopyFromTheCardBringsTheTreeBackWhole()
		{
			Cards.Format(256);
			using (Scratch s = new Scratch("tree/b.txt", "tree/sub/c.txt", "a.txt"))
			using (Scratch back = new Scratch())
			using (Window w = new Window()) {
				w.LoadCard();
				w.Call("DisplayFolder", s.Path);
				w.Select(w.Local, "a.txt", "tree");
				w.WriteAll();
				w.Saved();
				
				w.Call("DisplayFolder", back.Path);
				w.Select(w.Flash, "a.txt", "tree");
				w.Call("FocusFlash");
				// ReadAll copies the card selection into the local folder shown, rebuilding tree
				// and its subfolder byte for byte.
				w.Call("ReadAll");
				Assert.Equal(new[] { "..", "tree", "a.txt" }, Window.Names(w.Local));
				foreach (string f in new[] { "a.txt", "tree/b.txt", "tree/sub/c.txt" }) {
					Assert.Equal(File.ReadAllBytes(s[f]), File.ReadAllBytes(back[f]));
				}
				
				//a choice for all made in a subfolder holds for its parent's files after it, and
				//skipped files are left as they are
				string[] files = { "a.txt", "tree/b.txt", "tree/sub/c.txt" };
				foreach (string f in files) {
					File.WriteAllText(back[f], "kept");
				}
				w.Answer("Merge", Window.ForAll);
				w.Answer("Skip", Window.ForAll);
				w.Call("ReadAll");
				Assert.All(files, f => Assert.Equal("kept", File.ReadAllText(back[f])));
				//Cancel in a subfolder ends the whole copy
				w.Answer("Merge");
				w.Answer("Cancel");
				w.Call("ReadAll");
				// Each of the two rounds above asks twice, giving four FCommander titles.
				Assert.Equal(4, w.Dialogs.Skip(1).Count(d => d == "FCommander"));
				
				//a stopped copy removes the file it copied, and the stop is not a later removal's
				File.Delete(back["a.txt"]);
				w.Select(w.Flash, "a.txt");
				w.Get<CopyProcessForm>("pForm").Stop = true;
				w.Call("ReadAll");
				Assert.False(File.Exists(back["a.txt"]));
				w.Call("FocusLocal");
				w.Select(w.Local, "tree");
				w.Answer("Yes");
				w.Call("removeLocalFiles");
				Assert.False(Directory.Exists(back["tree"]));
			}
		}
		
		[Fact]
		public void DragAndDropCopiesBothWays()
		{
			Cards.Format(64);
			using (Scratch s = new Scratch("a.txt"))
			using (Scratch back = new Scratch())
			using (Window w = new Window()) {
				w.LoadCard();
				w.Call("DisplayFolder", s.Path);
				w.Call("FocusLocal");
				w.Select(w.Local, "a.txt");
				// The drop handlers work with null arguments here. Dropping on the card list
				// copies the local selection onto the card, and dropping on the local list copies
				// the card selection back.
				w.Call("flashFilesList_DragDrop", null, null);
				w.Wait(() => !w.Get<bool>("panelLock"));
				w.Saved();
				Assert.True(Cards.Read().Exists("a.txt"));
				
				w.Call("DisplayFolder", back.Path);
				w.Call("FocusFlash");
				w.Select(w.Flash, "a.txt");
				w.Call("localFilesList_DragDrop", null, null);
				w.Wait(() => !w.Get<bool>("panelLock"));
				Assert.Equal(File.ReadAllBytes(s["a.txt"]), File.ReadAllBytes(back["a.txt"]));
			}
		}
		
		[Fact]
		public void EjectUnloadsTheCardView()
		{
			Cards.Format(64);
			using (Window w = new Window()) {
				w.LoadCard();
				// Ejecting clears the card list and hides the free space, and Loaded turns false.
				w.Call("ejectButton_Click", null, EventArgs.Empty);
				Assert.False(w.Card.Loaded);
				Assert.Empty(w.Flash.Items);
				Assert.False(w.Get<Label>("freeSpaceLabelValue").Visible);
				
				//the removal of a drive does the same
				w.LoadCard();
				w.Call("USBEventArrived_Deletion", null, null);
				Assert.False(w.Card.Loaded);
				//and the arrival of a drive that holds no card leaves it unloaded
				w.Call("USBEventArrived_Creation", null, null);
				Assert.False(w.Card.Loaded);
			}
		}
		
		[Fact]
		public void RefreshReloadsAnEjectedCard()
		{
			Cards.Format(64);
			using (Window w = new Window()) {
				w.LoadCard();
				w.Call("eject");
				w.ListCard();
				w.Call("refreshButton_Click", null, EventArgs.Empty);
				w.Loaded();
				// A 64-block card has 63 blocks free, and 63/2 in integer division shows as "31
				// kB".
				Assert.Equal("31 kB", w.Get<Label>("freeSpaceLabelValue").Text);
			}
		}
		
		[Fact]
		public void AboutShowsTheHelpWindow()
		{
			using (Window w = new Window()) {
				w.Call("aboutFCommanderToolStripMenuItemClick", null, EventArgs.Empty);
				Form help = Application.OpenForms.OfType<HelpForm>().Single();
				// The help form is the only control holder checked; its single control carries the
				// version text.
				Assert.Contains("FCommander 0.9.8.1", Window.Controls(help).Single().Text);
				help.Close();
			}
		}
		
		[Fact]
		public void LogoWithoutABrowserSaysSo()
		{
			string path = Environment.GetEnvironmentVariable("PATH");
			using (Scratch empty = new Scratch())
			using (Window w = new Window()) {
				// With PATH pointing at an empty folder, no browser can be found to open. Clicking
				// the logo therefore ends in the "Exception" message. PATH is restored in finally
				// so later tests still find their programs.
				Environment.SetEnvironmentVariable("PATH", empty.Path);
				try {
					w.Answer("OK");
					w.Call("pictureBox1MouseClick", null, null);
				}
				finally {
					Environment.SetEnvironmentVariable("PATH", path);
				}
				Assert.Equal("Exception", w.Dialogs.Last());
			}
		}
	}
}
