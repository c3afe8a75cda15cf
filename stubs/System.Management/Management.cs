// Stand-in for System.Management (WMI), which Mono does not implement: only the members that
// FCommander and HashGenerator call. The event watcher polls the machine's drive list instead of
// WMI, and ManagementClass reads the BIOS and board properties from /sys/class/dmi/id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.Management
{
	public class WqlEventQuery
	{
		public string EventClassName { get; set; }
		public TimeSpan WithinInterval { get; set; }
		public string Condition { get; set; }
	}

	public class EventArrivedEventArgs : EventArgs
	{
	}

	public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

	/// <summary>
	/// Compares Directory.GetLogicalDrives every WithinInterval: an __InstanceCreationEvent watcher
	/// raises EventArrived when a drive appears, an __InstanceDeletionEvent watcher when one goes.
	/// </summary>
	public class ManagementEventWatcher : IDisposable
	{
		WqlEventQuery query;
		Timer timer;
		string[] drives;

		public event EventArrivedEventHandler EventArrived;

		public ManagementEventWatcher(WqlEventQuery query)
		{
			this.query = query;
		}

		public void Start()
		{
			drives = Directory.GetLogicalDrives();
			timer = new Timer(Poll, null, query.WithinInterval, query.WithinInterval);
		}

		void Poll(object state)
		{
			string[] now = Directory.GetLogicalDrives();
			bool creation = query.EventClassName == "__InstanceCreationEvent";
			bool changed = creation ? now.Except(drives).Any() : drives.Except(now).Any();
			drives = now;
			if (changed && EventArrived != null) {
				try {
					EventArrived(this, new EventArrivedEventArgs());
				}
				catch (Exception e) {
					// WMI does not pass a handler's exception on either: the watcher goes on.
					Console.WriteLine(e);
				}
			}
		}

		public void Dispose()
		{
			if (timer != null) {
				timer.Dispose();
			}
		}
	}

	public class ManagementObject
	{
		string className;

		public ManagementObject(string className)
		{
			this.className = className;
		}

		static readonly Dictionary<string, string> dmiFiles = new Dictionary<string, string> {
			{ "Win32_BIOS.Manufacturer", "bios_vendor" },
			{ "Win32_BIOS.ReleaseDate", "bios_date" },
			{ "Win32_BIOS.SerialNumber", "product_serial" },
			{ "Win32_BaseBoard.Manufacturer", "board_vendor" },
			{ "Win32_BaseBoard.Name", "board_name" },
			{ "Win32_BaseBoard.SerialNumber", "board_serial" },
		};

		/// <summary>
		/// The property's value from /sys/class/dmi/id, or null where no such file can be read.
		/// </summary>
		public object this[string propertyName]
		{
			get {
				string file;
				if (!dmiFiles.TryGetValue(className + "." + propertyName, out file)) {
					return null;
				}
				try {
					return File.ReadAllText(Path.Combine("/sys/class/dmi/id", file)).Trim();
				}
				catch (Exception) {
					return null;
				}
			}
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		List<ManagementObject> objects = new List<ManagementObject>();

		internal ManagementObjectCollection(ManagementObject mo)
		{
			objects.Add(mo);
		}

		public IEnumerator GetEnumerator()
		{
			return objects.GetEnumerator();
		}

		public void Dispose()
		{
		}
	}

	public class ManagementClass : IDisposable
	{
		string className;

		public ManagementClass(string path)
		{
			className = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			return new ManagementObjectCollection(new ManagementObject(className));
		}

		public void Dispose()
		{
		}
	}
}
