using System;
using System.Windows.Forms;

namespace WyrmDice {
	internal static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		private static void Main() {
			// Runs the message loop, returning when the main form closes.
			Application.Run(new MainForm());
		}
	}
}
