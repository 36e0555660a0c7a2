using System;
using System.Windows.Forms;

namespace DorvaTo.BusinessTools
{
	/// <summary>
	/// The main window: every job starts from its menus.
	/// </summary>
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AboutForm aboutForm = new AboutForm())
			{
				aboutForm.ShowDialog(this);
			}
		}
	}
}
