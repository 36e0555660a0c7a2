using System;
using System.Windows.Forms;

namespace DorvaTo.BusinessTools
{
	static class Program
	{
		/// <summary>
		/// The program starts in the main window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
