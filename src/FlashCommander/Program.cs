/*
 * Runs an FCommander instance on the message loop until the program exits.
 */
using System;
using System.Windows.Forms;
using FlashComander;

namespace FlashCommander
{
	static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for dialogs and clipboard.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new FCommander());
		}
	}
}
