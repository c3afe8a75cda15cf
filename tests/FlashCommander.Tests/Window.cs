using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FlashComander;
using FlashCommander.Structs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlashCommander.Tests
{
	/// <summary>
	/// FCommander opened as the program opens it, behind the licence check: the licence form is
	/// answered with Demo. Dialogs are answered as a user would, by clicking their buttons.
	/// </summary>
	class Window : IDisposable
	{
		public readonly FCommander Form;
		public readonly List<string> Dialogs = new List<string>();		//captions of the dialogs answered
		readonly Queue<KeyValuePair<string, Action<Form>>> answers = new Queue<KeyValuePair<string, Action<Form>>>();
		bool busy;		//an answer is on its way to a dialog
		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		
		//the licence form is answered by these buttons, by default Demo
		public Window(params object[] licenceAnswers)
		{
			timer.Interval = 50;
			timer.Tick += Tick;
			timer.Start();
			//the pointer away from the panes, whose MouseEnter makes a pane the active one
			Cursor.Position = new System.Drawing.Point(0, 0);
			Action<Form> fill = null;
			foreach (object a in licenceAnswers.DefaultIfEmpty("Demo")) {
				if (a is string) {
					Answer((string)a, fill);
					fill = null;
				}
				else {
					fill = (Action<Form>)a;
				}
			}
			Form = new FCommander();
		}
		
		//the next dialog that opens is filled in by fill, then its button is clicked
		public void Answer(string button, Action<Form> fill = null)
		{
			lock (answers) {
				answers.Enqueue(new KeyValuePair<string, Action<Form>>(button, fill));
			}
		}
		
		void Tick(object sender, EventArgs e)
		{
			KeyValuePair<string, Action<Form>> answer;
			Form dialog;
			lock (answers) {
				dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
				if (busy || dialog == null) {
					return;
				}
				//a dialog that no answer waits for is closed, and the test sees its caption
				answer = answers.Count > 0 ? answers.Dequeue() : new KeyValuePair<string, Action<Form>>(null, null);
				busy = true;
			}
			Dialogs.Add(dialog.Text);
			//on the dialog's own thread: a copy or removal thread shows its dialogs itself
			dialog.BeginInvoke(new Action(() => {
				if (answer.Value != null) {
					answer.Value(dialog);
				}
				busy = false;
				Button button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer.Key);
				if (button != null) {
					button.PerformClick();
				}
				else {
					dialog.Close();
				}
			}));
		}
		
		//types the name into the dialog's text box
		public static Action<Form> Type(string text)
		{
			return dialog => Controls(dialog).OfType<TextBox>().Last().Text = text;
		}
		
		//ticks the dialog's "for all" box
		public static void ForAll(Form dialog)
		{
			Controls(dialog).OfType<CheckBox>().First().Checked = true;
		}
		
		public static IEnumerable<Control> Controls(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}
		
		public object Call(string method, params object[] args)
		{
			return typeof(FCommander).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
		}
		
		public T Get<T>(string field)
		{
			return (T)typeof(FCommander).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(Form);
		}
		
		public ListView Local { get { return Get<ListView>("localFilesList"); } }
		
		public ListView Flash { get { return Get<ListView>("flashFilesList"); } }
		
		public ReadFlash3 Card { get { return Get<ReadFlash3>("rFlash"); } }
		
		public static string[] Names(ListView list)
		{
			return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
		}
		
		//selects the rows with these names, as a click would
		public void Select(ListView list, params string[] names)
		{
			foreach (ListViewItem item in list.Items) {
				item.Selected = names.Contains(item.SubItems[1].Text);
			}
		}
		
		//pumps the window's messages until done; without pump, only waits
		public void Wait(Func<bool> done, bool pump = true)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done()) {
				Assert.True(DateTime.Now < end, "timed out");
				if (pump) {
					Application.DoEvents();
				}
				Thread.Sleep(20);
			}
		}
		
		//the loading thread shows its own wait window: Mono's X11 calls must not run beside it
		public void Loaded()
		{
			Wait(() => Card.Loaded && Flash.Items.Count > 0, false);
			Thread.Sleep(300);
		}
		
		//waits for the save thread
		public void Saved()
		{
			Wait(() => !Get<Thread>("sThread").IsAlive);
		}
		
		//the host's part: the card's drive listed, as GetUSBDrives lists a removable MIFS drive
		public void ListCard()
		{
			ComboBox drives = Get<ComboBox>("flashListBox");
			drives.Items.Add(@"E:\");
			drives.SelectedIndex = 0;
		}
		
		//a copy to the card as WriteThreadStart starts it, on this thread: the copy button's pane
		//is the local one, so it is made active first
		public void WriteAll()
		{
			Call("FocusLocal");
			Call("ResetCopyForm");
			Call("WriteAll");
		}
		
		//the card listed, then loaded as load() loads it
		public void LoadCard()
		{
			ListCard();
			Call("load");
			Loaded();
		}
		
		public void Dispose()
		{
			timer.Dispose();
			Form.Close();
			Form.Dispose();
		}
	}
	
	/// <summary>
	/// Card images: a file that Mono opens as the device \\.\E:, made with the project's own
	/// InfoBlock and MifsCRC.
	/// </summary>
	static class Cards
	{
		public const string Device = @"\\.\E:";
		
		static Cards()
		{
			AppDomain.CurrentDomain.DomainUnload += (sender, e) => File.Delete(Device);
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => File.Delete(Device);
		}
		
		//a formatted blank card: block 0's header, then zeros
		public static void Format(int blocks)
		{
			byte[] image = new byte[blocks * 512];
			InfoBlock header = new InfoBlock(image, 0);
			header.magic = 0x4D49;
			header.nextblock = (uint)blocks;
			header.ToByteArray().CopyTo(image, 0);
			byte[] rest = image.Skip(4).Take(508).ToArray();
			Utils.UInt16ToByteArray(MifsCRC.MifsGenerateCRC(rest.Length, rest)).CopyTo(image, 2);
			File.WriteAllBytes(Device, image);
		}
		
		//the image as a fresh ReadFlash3 sees it
		public static ReadFlash3 Read()
		{
			ReadFlash3 card = new ReadFlash3();
			card.Load(Device);
			return card;
		}
	}
	
	/// <summary>
	/// A scratch folder for local files.
	/// </summary>
	class Scratch : IDisposable
	{
		public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fc-" + Guid.NewGuid().ToString("N"));
		
		public Scratch(params string[] files)
		{
			Directory.CreateDirectory(Path);
			foreach (string f in files) {
				string p = System.IO.Path.Combine(Path, f);
				if (f.EndsWith("/")) {
					Directory.CreateDirectory(p);
				}
				else {
					Directory.CreateDirectory(System.IO.Path.GetDirectoryName(p));
					File.WriteAllText(p, "content of " + f + new string('x', f.Length * 300));
				}
			}
		}
		
		public string this[string f] { get { return System.IO.Path.Combine(Path, f); } }
		
		public void Dispose()
		{
			Directory.Delete(Path, true);
		}
	}
}
