using System;
using System.Collections.Generic;
using System.Security;
using System.Windows.Forms;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo;
using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
	/// <summary>
	/// The main window: logging in, the master and managed WMIDs, the current WMID's purses, the
	/// operations journal and the incoming invoices; everything else opens from its menus.
	/// </summary>
	public partial class MainForm : Form
	{
		private UserSettings _settings;
		private SecureString _password;

		/// <summary>The program password the user logged in with.</summary>
		internal SecureString Password
		{
			get { return _password; }
		}

		public MainForm()
		{
			InitializeComponent();
			journalStartDateTimePicker.Value = DateTime.Now.Date.AddDays(-30);
			journalFinishDateTimePicker.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
			inInvoicesStartDateTimePicker.Value = DateTime.Now.Date.AddDays(-30);
			inInvoicesFinishDateTimePicker.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
		}

		#region Log in and settings

		/// <summary>
		/// Loads the user's settings with the password, then sets up the signer of the mode the user
		/// registered in. A wrong WMID or password shows the error and logs nobody in.
		/// </summary>
		private void loginButton_Click(object sender, EventArgs e)
		{
			WmId? wmId = WmId.TryParse(loginWmIdBox.Text);
			if (!wmId.HasValue || passwordTextBox.TextLength == 0)
			{
				ErrorForm.ShowMessage(this, "Введите WMID (12 цифр) и пароль.", null);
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
				ErrorForm.ShowMessage(this, "Неверный WMID или пароль.", ex.ToString());
				return;
			}
			passwordTextBox.Clear();
			loginPanel.Enabled = false;
			workPanel.Enabled = true;
			settingsToolStripMenuItem.Enabled = wmIdToolStripMenuItem.Enabled = purseToolStripMenuItem.Enabled = true;
			newUserToolStripMenuItem.Enabled = false;
			Text = "DorvaTo Business Tools — WMID#" + _settings.MasterWmId;
			setColumnsView();
			loadColumnsOrder(operationsDataGridView, _settings.OperationDisplayIndexes);
			loadColumnsOrder(inInvoicesDataGridView, _settings.InInvoiceDisplayIndexes);
			showWmIds();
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
				{
					setColumnsView();
					saveSettings();
				}
			}
		}

		/// <summary>
		/// Keeps the columns' order, then writes the settings encrypted with the user's password.
		/// </summary>
		private void saveSettings()
		{
			if (_settings == null) return;
			lock (UserSettings.SyncRoot)
			{
				_settings.OperationDisplayIndexes = saveColumnsOrder(operationsDataGridView);
				_settings.InInvoiceDisplayIndexes = saveColumnsOrder(inInvoicesDataGridView);
			}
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

		#endregion

		#region WMIDs and purses

		/// <summary>
		/// The master WMID first, then the managed ones; the current one is selected.
		/// </summary>
		private void showWmIds()
		{
			wmIdComboBox.Items.Clear();
			lock (UserSettings.SyncRoot)
			{
				wmIdComboBox.Items.Add(_settings.MasterWmIdInfo);
				foreach (UserSettings.Slave slave in _settings.SlaveList)
				{
					if (slave.WmIdInfo.Id != _settings.MasterWmId)
						wmIdComboBox.Items.Add(slave.WmIdInfo);
				}
				for (int i = 0; i < wmIdComboBox.Items.Count; i++)
				{
					if (((WmIdInfo)wmIdComboBox.Items[i]).Id == _settings.CurrentWmId)
						wmIdComboBox.SelectedIndex = i;
				}
			}
		}

		private void wmIdComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (wmIdComboBox.SelectedItem == null) return;
			lock (UserSettings.SyncRoot)
			{
				_settings.CurrentWmIdInfo = (WmIdInfo)wmIdComboBox.SelectedItem;
			}
			deleteWmIdToolStripMenuItem.Enabled = !_settings.IsMaster;
			showPurses();
		}

		private void showPurses()
		{
			pursesListView.Items.Clear();
			journalPurseComboBox.Items.Clear();
			operationsDataGridView.Rows.Clear();
			foreach (PurseInfo2 purseInfo2 in _settings.GetCurrentPurseInfo2List())
			{
				ListViewItem item = new ListViewItem(new string[] {
					purseInfo2.Purse.ToString(),
					purseInfo2.PurseInfo.HasValue ? purseInfo2.PurseInfo.Value.Amount.ToString() : "?",
					purseInfo2.PurseInfo.HasValue ? purseInfo2.PurseInfo.Value.Desc : string.Empty });
				item.Tag = purseInfo2.Purse;
				pursesListView.Items.Add(item);
				journalPurseComboBox.Items.Add(purseInfo2.Purse);
			}
			if (journalPurseComboBox.Items.Count > 0) journalPurseComboBox.SelectedIndex = 0;
		}

		private Purse? selectedPurse()
		{
			if (pursesListView.SelectedItems.Count == 0) return null;
			return (Purse)pursesListView.SelectedItems[0].Tag;
		}

		/// <summary>
		/// The current WMID's purses; for a managed WMID only those it trusts the master with, when
		/// it trusts any.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WmId current = _settings.CurrentWmId;
			try
			{
				Cursor = Cursors.WaitCursor;
				List<PurseInfo> purses = PursesProvider.Get(current);
				List<Trust> trusts = null;
				if (!_settings.IsMaster)
					trusts = Trust1Provider.Get(_settings.MasterWmId).FindAll(t => t.Master == current);
				_settings.AddPurses(trusts, purses);
				saveSettings();
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessage(this, ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			showPurses();
		}

		private void addWmIdToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AddWmIdForm form = new AddWmIdForm(_settings))
			{
				if (DialogResult.OK != form.ShowDialog(this)) return;
			}
			saveSettings();
			showWmIds();
		}

		private void deleteWmIdToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_settings.IsMaster) return;
			lock (UserSettings.SyncRoot)
			{
				_settings.DeleteCurrentSlave();
				_settings.CurrentWmIdInfo = _settings.MasterWmIdInfo;
			}
			saveSettings();
			showWmIds();
		}

		private void passportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new IdRequestForm(_settings.CurrentWmId).Show();
		}

		private void findPassportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new IdRequestForm(null).Show();
		}

		private void transferToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (TransferForm form = new TransferForm(selectedPurse(), _settings.GetCurrentPayPurses()))
			{
				form.ShowDialog(this);
			}
		}

		private void invoiceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (CreateInvoiceForm form = new CreateInvoiceForm(null, _settings.GetCurrentPurseInfo2ListForCInvoice(), selectedPurse()))
			{
				form.ShowDialog(this);
			}
		}

		private void outInvoicesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Purse? purse = selectedPurse();
			if (!purse.HasValue) return;
			new OutInvoicesForm(purse.Value, _settings).Show();
		}

		private void findWmIdToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (FindWmIdForm form = new FindWmIdForm(selectedPurse()))
			{
				form.ShowDialog(this);
			}
		}

		private void createPurseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (CreatePurseForm form = new CreatePurseForm(_settings.CurrentWmId))
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens with the trust the current WMID has given for the selected purse, if there is one.
		/// </summary>
		private void trustToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Purse? purse = selectedPurse();
			Trust? trust = null;
			try
			{
				if (purse.HasValue)
				{
					foreach (Trust item in Trust2Provider.Get(_settings.CurrentWmId))
					{
						if (item.Purse == purse.Value) trust = item;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessage(this, ex);
				return;
			}
			using (CreateTrustForm form = new CreateTrustForm(_settings.CurrentWmId, _settings.GetCurrentPurseInfo2List(), trust))
			{
				form.ShowDialog(this);
			}
		}

		private void messageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (SendMessageForm form = new SendMessageForm(null))
			{
				form.ShowDialog(this);
			}
		}

		private void smsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (SendSMSForm form = new SendSMSForm(null))
			{
				form.ShowDialog(this);
			}
		}

		#endregion

		#region Operations journal

		private void showOperationsButton_Click(object sender, EventArgs e)
		{
			if (journalPurseComboBox.SelectedItem == null) return;
			Purse purse = (Purse)journalPurseComboBox.SelectedItem;
			operationsDataGridView.Rows.Clear();
			List<Operation> operations;
			try
			{
				operations = new X3(Initializer.Instance).Send(purse, journalStartDateTimePicker.Value, journalFinishDateTimePicker.Value);
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessage(this, ex);
				return;
			}
			foreach (Operation operation in operations)
			{
				bool incoming = operation.PurseDest == purse;
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(operationsDataGridView,
					operation.Id, operation.Ts, incoming ? operation.PurseSrc : operation.PurseDest,
					incoming ? string.Empty : operation.Amount.ToString(), incoming ? operation.Amount.ToString() : string.Empty,
					operation.Comiss, operation.Rest, operation.GetFriendlyType(), operation.Desc, operation.CorrWm,
					operation.WmInvId, operation.OrderId, operation.TranId, operation.Period, operation.DateCrt, operation.DateUpd);
				row.Tag = operation;
				operationsDataGridView.Rows.Add(row);
			}
		}

		private Operation? selectedOperation()
		{
			if (operationsDataGridView.SelectedRows.Count == 0) return null;
			return (Operation)operationsDataGridView.SelectedRows[0].Tag;
		}

		private void operationsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			new OperationDetailsForm((Operation)operationsDataGridView.Rows[e.RowIndex].Tag).Show();
		}

		/// <summary>
		/// Runs one action on the selected operation, then shows the journal again.
		/// </summary>
		private void onOperation(Action<Operation> action)
		{
			Operation? operation = selectedOperation();
			if (!operation.HasValue) return;
			try
			{
				action(operation.Value);
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessage(this, ex);
				return;
			}
			showOperationsButton_Click(this, EventArgs.Empty);
		}

		private void moneybackButton_Click(object sender, EventArgs e)
		{
			onOperation(operation => MoneybackProvider.Do(operation.Id, operation.Amount));
		}

		private void finishProtectButton_Click(object sender, EventArgs e)
		{
			if (protectionCodeTextBox.TextLength == 0)
			{
				ErrorForm.ShowMessage(this, "Введите код протекции.", null);
				return;
			}
			onOperation(operation => new X5(Initializer.Instance).Send(operation.Id, protectionCodeTextBox.Text));
		}

		private void rejectProtectButton_Click(object sender, EventArgs e)
		{
			onOperation(operation => new X13(Initializer.Instance).Send(operation.Id));
		}

		#endregion

		#region Incoming invoices

		private void showInInvoicesButton_Click(object sender, EventArgs e)
		{
			inInvoicesDataGridView.Rows.Clear();
			List<InInvoice> invoices;
			try
			{
				invoices = InInvoicesProvider.Get(_settings.CurrentWmId, inInvoicesStartDateTimePicker.Value, inInvoicesFinishDateTimePicker.Value);
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessage(this, ex);
				return;
			}
			foreach (InInvoice invoice in invoices)
			{
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(inInvoicesDataGridView,
					invoice.Id, invoice.Ts, invoice.OrderId, invoice.StoreWmId, invoice.StorePurse, invoice.Amount,
					invoice.Desc, invoice.Address, invoice.Period, invoice.Expiration, invoice.GetFriendlyState(),
					invoice.DateCrt, invoice.DateUpd, invoice.WmTranId);
				row.Tag = invoice;
				inInvoicesDataGridView.Rows.Add(row);
			}
		}

		private void inInvoicesDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			new InInvoiceDetailForm((InInvoice)inInvoicesDataGridView.Rows[e.RowIndex].Tag).Show();
		}

		private void payInvoiceButton_Click(object sender, EventArgs e)
		{
			if (inInvoicesDataGridView.SelectedRows.Count == 0) return;
			using (PayInvoiceForm form = new PayInvoiceForm((InInvoice)inInvoicesDataGridView.SelectedRows[0].Tag, _settings.GetCurrentPayPurses()))
			{
				form.ShowDialog(this);
			}
			showInInvoicesButton_Click(this, EventArgs.Empty);
		}

		#endregion

		#region Columns

		/// <summary>
		/// The columns shown follow the display settings.
		/// </summary>
		private void setColumnsView()
		{
			lock (UserSettings.SyncRoot)
			{
				UserSettings.OperationColumns operation = _settings.OperationColumnsAccessor;
				bool[] operationColumns = { operation.Id, operation.Ts, operation.Purse, operation.Debit, operation.Credit,
					operation.Comiss, operation.Rest, operation.OperType, operation.Desc, operation.CorrWm,
					operation.WmInvId, operation.OrderId, operation.TranId, operation.Period, operation.DateCrt, operation.DateUpd };
				for (int i = 0; i < operationColumns.Length; i++)
					operationsDataGridView.Columns[i].Visible = operationColumns[i];
				UserSettings.InInvoiceColumns invoice = _settings.InInvoiceColumnsAccessor;
				bool[] invoiceColumns = { invoice.Id, invoice.Ts, invoice.OrderId, invoice.StoreWmId, invoice.StorePurse,
					invoice.Amount, invoice.Desc, invoice.Address, invoice.Period, invoice.Expiration, invoice.State,
					invoice.DateCrt, invoice.DateUpd, invoice.WmTranId };
				for (int i = 0; i < invoiceColumns.Length; i++)
					inInvoicesDataGridView.Columns[i].Visible = invoiceColumns[i];
			}
		}

		private static void loadColumnsOrder(DataGridView grid, int[] displays)
		{
			if (displays == null || displays.Length != grid.Columns.Count) return;
			for (int i = 0; i < grid.Columns.Count; i++)
				grid.Columns[i].DisplayIndex = displays[i];
		}

		private static int[] saveColumnsOrder(DataGridView grid)
		{
			int[] displays = new int[grid.Columns.Count];
			for (int i = 0; i < grid.Columns.Count; i++)
				displays[i] = grid.Columns[i].DisplayIndex;
			return displays;
		}

		#endregion
	}
}
