using System;
using System.Security;
using System.Windows.Forms;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
	/// <summary>
	/// The main window: every job starts from its menus.
	/// </summary>
	public partial class MainForm : Form
	{
		private UserSettings _settings;
		private SecureString _password;

		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the user's settings with the password, then sets up the signer of the mode the user
		/// registered in. A wrong WMID or password shows the error and logs nobody in.
		/// </summary>
		private void loginButton_Click(object sender, EventArgs e)
		{
			WmId? wmId = WmId.TryParse(loginWmIdBox.Text);
			if (!wmId.HasValue || passwordTextBox.TextLength == 0)
			{
				ErrorForm.ShowMessge(this, "Введите WMID (12 цифр) и пароль.", null);
				return;
			}
			SecureString password = new SecureString();
			foreach (char ch in passwordTextBox.Text) password.AppendChar(ch);
			password.MakeReadOnly();
			try
			{
				UserSettings settings = UserSettings.Instance(wmId.Value, password);
				if (settings == null || settings.MasterWmId != wmId.Value)
					throw new InvalidOperationException("Настройки пользователя не прочитаны.");
				if (UserSettings.AuthorizationMode.Classic == settings.Mode)
					Initializer.CreateInitializer(settings.MasterWmId, settings.ClassicKeyContainerName, password);
				else
					Initializer.CreateInitializer(settings.LightThumbprint);
				_settings = settings;
				_password = password;
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessge(this, "Неверный WMID или пароль.", ex.ToString());
				return;
			}
			passwordTextBox.Clear();
			loginPanel.Enabled = false;
			settingsToolStripMenuItem.Enabled = true;
			Text = "DorvaTo Business Tools — WMID#" + _settings.MasterWmId;
		}

		private void newUserToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (CreateUserForm form = new CreateUserForm())
			{
				if (DialogResult.OK == form.ShowDialog(this))
					loginWmIdBox.Text = form.Id.ToString();
			}
		}

		private void securityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (SecuritySettingsForm form = new SecuritySettingsForm(this, _settings))
			{
				if (DialogResult.OK == form.ShowDialog(this))
					saveSettings();
			}
		}

		private void viewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (GUISettingsForm form = new GUISettingsForm(_settings))
			{
				if (DialogResult.OK == form.ShowDialog(this))
					saveSettings();
			}
		}

		private void saveSettings()
		{
			if (_settings != null)
				_settings.Save(_password);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			saveSettings();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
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
