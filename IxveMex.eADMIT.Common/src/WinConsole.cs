using System;
using System.IO;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// The diagnostic output console, written over the process console (System.Console).
	/// </summary>
	public class WinConsole
	{
		private static bool _visible = false;

		private WinConsole()
		{
		}

		/// <summary>
		/// Whether diagnostic output goes to the console.
		/// </summary>
		public static bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		public static TextWriter Out
		{
			get { return System.Console.Out; }
		}

		public static System.ConsoleColor Color
		{
			get { return System.Console.ForegroundColor; }
			set { System.Console.ForegroundColor = value; }
		}

		/// <summary>
		/// Clears the console; output redirected to a file or pipe cannot be cleared and is left.
		/// </summary>
		public static void Clear()
		{
			try
			{
				System.Console.Clear();
			}
			catch (IOException)
			{
			}
		}

		public static void WriteLine(string text)
		{
			System.Console.WriteLine(text);
		}
	}
}
