namespace DorvaTo.BusinessTools
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.securityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wmIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addWmIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteWmIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.passportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findPassportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.invoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.outInvoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findWmIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createPurseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.messageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.smsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loginPanel = new System.Windows.Forms.Panel();
			this.loginWmIdLabel = new System.Windows.Forms.Label();
			this.loginWmIdBox = new DorvaTo.BusinessTools.Controls.DigitBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.loginButton = new System.Windows.Forms.Button();
			this.workPanel = new System.Windows.Forms.Panel();
			this.wmIdPanel = new System.Windows.Forms.Panel();
			this.wmIdLabel = new System.Windows.Forms.Label();
			this.wmIdComboBox = new System.Windows.Forms.ComboBox();
			this.pursesListView = new System.Windows.Forms.ListView();
			this.purseColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.amountColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.descColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.mainTabControl = new System.Windows.Forms.TabControl();
			this.journalTabPage = new System.Windows.Forms.TabPage();
			this.journalPanel = new System.Windows.Forms.Panel();
			this.journalPurseComboBox = new System.Windows.Forms.ComboBox();
			this.journalStartDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.journalFinishDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.showOperationsButton = new System.Windows.Forms.Button();
			this.protectionCodeLabel = new System.Windows.Forms.Label();
			this.protectionCodeTextBox = new System.Windows.Forms.TextBox();
			this.finishProtectButton = new System.Windows.Forms.Button();
			this.rejectProtectButton = new System.Windows.Forms.Button();
			this.moneybackButton = new System.Windows.Forms.Button();
			this.operationsDataGridView = new System.Windows.Forms.DataGridView();
			this.inInvoicesTabPage = new System.Windows.Forms.TabPage();
			this.inInvoicesPanel = new System.Windows.Forms.Panel();
			this.inInvoicesStartDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.inInvoicesFinishDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.showInInvoicesButton = new System.Windows.Forms.Button();
			this.payInvoiceButton = new System.Windows.Forms.Button();
			this.inInvoicesDataGridView = new System.Windows.Forms.DataGridView();
			this.operationIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationTsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationPurseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationDebitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationCreditColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationComissColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationRestColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationDescColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationCorrWmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationWmInvIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationOrderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationTranIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationPeriodColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationDateCrtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operationDateUpdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceTsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceOrderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceStoreWmIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceStorePurseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceAmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceDescColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoicePeriodColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceExpirationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceStateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceDateCrtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceDateUpdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inInvoiceWmTranIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mainMenuStrip.SuspendLayout();
			this.loginPanel.SuspendLayout();
			this.workPanel.SuspendLayout();
			this.wmIdPanel.SuspendLayout();
			this.mainTabControl.SuspendLayout();
			this.journalTabPage.SuspendLayout();
			this.journalPanel.SuspendLayout();
			this.inInvoicesTabPage.SuspendLayout();
			this.inInvoicesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.operationsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inInvoicesDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenuStrip
			// 
			this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.fileToolStripMenuItem, this.settingsToolStripMenuItem, this.wmIdToolStripMenuItem, this.purseToolStripMenuItem, this.helpToolStripMenuItem});
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.mainMenuStrip.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.newUserToolStripMenuItem, this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "Файл";
			// 
			// newUserToolStripMenuItem
			// 
			this.newUserToolStripMenuItem.Name = "newUserToolStripMenuItem";
			this.newUserToolStripMenuItem.Text = "Новый пользователь";
			this.newUserToolStripMenuItem.Click += new System.EventHandler(this.newUserToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Выход";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.securityToolStripMenuItem, this.viewToolStripMenuItem});
			this.settingsToolStripMenuItem.Enabled = false;
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Text = "Настройки";
			// 
			// securityToolStripMenuItem
			// 
			this.securityToolStripMenuItem.Name = "securityToolStripMenuItem";
			this.securityToolStripMenuItem.Text = "Безопасность";
			this.securityToolStripMenuItem.Click += new System.EventHandler(this.securityToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Text = "Отображение";
			this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
			// 
			// wmIdToolStripMenuItem
			// 
			this.wmIdToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.addWmIdToolStripMenuItem, this.deleteWmIdToolStripMenuItem, this.passportToolStripMenuItem, this.findPassportToolStripMenuItem});
			this.wmIdToolStripMenuItem.Enabled = false;
			this.wmIdToolStripMenuItem.Name = "wmIdToolStripMenuItem";
			this.wmIdToolStripMenuItem.Text = "WMID";
			// 
			// addWmIdToolStripMenuItem
			// 
			this.addWmIdToolStripMenuItem.Name = "addWmIdToolStripMenuItem";
			this.addWmIdToolStripMenuItem.Text = "Добавить WMID";
			this.addWmIdToolStripMenuItem.Click += new System.EventHandler(this.addWmIdToolStripMenuItem_Click);
			// 
			// deleteWmIdToolStripMenuItem
			// 
			this.deleteWmIdToolStripMenuItem.Name = "deleteWmIdToolStripMenuItem";
			this.deleteWmIdToolStripMenuItem.Text = "Удалить WMID";
			this.deleteWmIdToolStripMenuItem.Click += new System.EventHandler(this.deleteWmIdToolStripMenuItem_Click);
			// 
			// passportToolStripMenuItem
			// 
			this.passportToolStripMenuItem.Name = "passportToolStripMenuItem";
			this.passportToolStripMenuItem.Text = "Паспорт";
			this.passportToolStripMenuItem.Click += new System.EventHandler(this.passportToolStripMenuItem_Click);
			// 
			// findPassportToolStripMenuItem
			// 
			this.findPassportToolStripMenuItem.Name = "findPassportToolStripMenuItem";
			this.findPassportToolStripMenuItem.Text = "Паспорт по WMID";
			this.findPassportToolStripMenuItem.Click += new System.EventHandler(this.findPassportToolStripMenuItem_Click);
			// 
			// purseToolStripMenuItem
			// 
			this.purseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.refreshToolStripMenuItem, this.transferToolStripMenuItem, this.invoiceToolStripMenuItem, this.outInvoicesToolStripMenuItem, this.findWmIdToolStripMenuItem, this.createPurseToolStripMenuItem, this.trustToolStripMenuItem, this.messageToolStripMenuItem, this.smsToolStripMenuItem});
			this.purseToolStripMenuItem.Enabled = false;
			this.purseToolStripMenuItem.Name = "purseToolStripMenuItem";
			this.purseToolStripMenuItem.Text = "Кошелек";
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Text = "Обновить";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// transferToolStripMenuItem
			// 
			this.transferToolStripMenuItem.Name = "transferToolStripMenuItem";
			this.transferToolStripMenuItem.Text = "Перевод";
			this.transferToolStripMenuItem.Click += new System.EventHandler(this.transferToolStripMenuItem_Click);
			// 
			// invoiceToolStripMenuItem
			// 
			this.invoiceToolStripMenuItem.Name = "invoiceToolStripMenuItem";
			this.invoiceToolStripMenuItem.Text = "Выписать счет";
			this.invoiceToolStripMenuItem.Click += new System.EventHandler(this.invoiceToolStripMenuItem_Click);
			// 
			// outInvoicesToolStripMenuItem
			// 
			this.outInvoicesToolStripMenuItem.Name = "outInvoicesToolStripMenuItem";
			this.outInvoicesToolStripMenuItem.Text = "Исходящие счета";
			this.outInvoicesToolStripMenuItem.Click += new System.EventHandler(this.outInvoicesToolStripMenuItem_Click);
			// 
			// findWmIdToolStripMenuItem
			// 
			this.findWmIdToolStripMenuItem.Name = "findWmIdToolStripMenuItem";
			this.findWmIdToolStripMenuItem.Text = "Найти WMID";
			this.findWmIdToolStripMenuItem.Click += new System.EventHandler(this.findWmIdToolStripMenuItem_Click);
			// 
			// createPurseToolStripMenuItem
			// 
			this.createPurseToolStripMenuItem.Name = "createPurseToolStripMenuItem";
			this.createPurseToolStripMenuItem.Text = "Создать кошелек";
			this.createPurseToolStripMenuItem.Click += new System.EventHandler(this.createPurseToolStripMenuItem_Click);
			// 
			// trustToolStripMenuItem
			// 
			this.trustToolStripMenuItem.Name = "trustToolStripMenuItem";
			this.trustToolStripMenuItem.Text = "Доверие";
			this.trustToolStripMenuItem.Click += new System.EventHandler(this.trustToolStripMenuItem_Click);
			// 
			// messageToolStripMenuItem
			// 
			this.messageToolStripMenuItem.Name = "messageToolStripMenuItem";
			this.messageToolStripMenuItem.Text = "Сообщение";
			this.messageToolStripMenuItem.Click += new System.EventHandler(this.messageToolStripMenuItem_Click);
			// 
			// smsToolStripMenuItem
			// 
			this.smsToolStripMenuItem.Name = "smsToolStripMenuItem";
			this.smsToolStripMenuItem.Text = "SMS";
			this.smsToolStripMenuItem.Click += new System.EventHandler(this.smsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "Справка";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "О программе";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// loginPanel
			// 
			this.loginPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.loginPanel.Name = "loginPanel";
			this.loginPanel.Size = new System.Drawing.Size(784, 36);
			this.loginPanel.TabIndex = 1;
			this.loginPanel.Controls.Add(this.loginWmIdLabel);
			this.loginPanel.Controls.Add(this.loginWmIdBox);
			this.loginPanel.Controls.Add(this.passwordLabel);
			this.loginPanel.Controls.Add(this.passwordTextBox);
			this.loginPanel.Controls.Add(this.loginButton);
			// 
			// loginWmIdLabel
			// 
			this.loginWmIdLabel.AutoSize = true;
			this.loginWmIdLabel.Location = new System.Drawing.Point(12, 11);
			this.loginWmIdLabel.Name = "loginWmIdLabel";
			this.loginWmIdLabel.Text = "WMID:";
			// 
			// loginWmIdBox
			// 
			this.loginWmIdBox.MaxLength = 12;
			this.loginWmIdBox.Location = new System.Drawing.Point(60, 8);
			this.loginWmIdBox.Name = "loginWmIdBox";
			this.loginWmIdBox.Size = new System.Drawing.Size(110, 20);
			this.loginWmIdBox.TabIndex = 0;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(185, 11);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Text = "Пароль:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.UseSystemPasswordChar = true;
			this.passwordTextBox.Location = new System.Drawing.Point(240, 8);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(130, 20);
			this.passwordTextBox.TabIndex = 1;
			// 
			// loginButton
			// 
			this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
			this.loginButton.Location = new System.Drawing.Point(385, 6);
			this.loginButton.Name = "loginButton";
			this.loginButton.Size = new System.Drawing.Size(75, 23);
			this.loginButton.TabIndex = 2;
			this.loginButton.Text = "Войти";
			// 
			// workPanel
			// 
			this.workPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workPanel.Enabled = false;
			this.workPanel.Name = "workPanel";
			this.workPanel.TabIndex = 2;
			this.workPanel.Controls.Add(this.mainTabControl);
			this.workPanel.Controls.Add(this.pursesListView);
			this.workPanel.Controls.Add(this.wmIdPanel);
			// 
			// wmIdPanel
			// 
			this.wmIdPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.wmIdPanel.Name = "wmIdPanel";
			this.wmIdPanel.Size = new System.Drawing.Size(784, 32);
			this.wmIdPanel.TabIndex = 0;
			this.wmIdPanel.Controls.Add(this.wmIdLabel);
			this.wmIdPanel.Controls.Add(this.wmIdComboBox);
			// 
			// wmIdLabel
			// 
			this.wmIdLabel.AutoSize = true;
			this.wmIdLabel.Location = new System.Drawing.Point(12, 9);
			this.wmIdLabel.Name = "wmIdLabel";
			this.wmIdLabel.Text = "Текущий WMID:";
			// 
			// wmIdComboBox
			// 
			this.wmIdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.wmIdComboBox.SelectedIndexChanged += new System.EventHandler(this.wmIdComboBox_SelectedIndexChanged);
			this.wmIdComboBox.Location = new System.Drawing.Point(110, 6);
			this.wmIdComboBox.Name = "wmIdComboBox";
			this.wmIdComboBox.Size = new System.Drawing.Size(300, 21);
			this.wmIdComboBox.TabIndex = 0;
			// 
			// pursesListView
			// 
			this.pursesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.purseColumnHeader, this.amountColumnHeader, this.descColumnHeader });
			this.pursesListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.pursesListView.FullRowSelect = true;
			this.pursesListView.HideSelection = false;
			this.pursesListView.MultiSelect = false;
			this.pursesListView.View = System.Windows.Forms.View.Details;
			this.pursesListView.Name = "pursesListView";
			this.pursesListView.Size = new System.Drawing.Size(784, 140);
			this.pursesListView.TabIndex = 1;
			// 
			// purseColumnHeader
			// 
			this.purseColumnHeader.Text = "Кошелек";
			this.purseColumnHeader.Width = 140;
			// 
			// amountColumnHeader
			// 
			this.amountColumnHeader.Text = "Сумма";
			this.amountColumnHeader.Width = 110;
			// 
			// descColumnHeader
			// 
			this.descColumnHeader.Text = "Описание";
			this.descColumnHeader.Width = 250;
			// 
			// mainTabControl
			// 
			this.mainTabControl.Controls.Add(this.journalTabPage);
			this.mainTabControl.Controls.Add(this.inInvoicesTabPage);
			this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTabControl.Name = "mainTabControl";
			this.mainTabControl.TabIndex = 2;
			// 
			// journalTabPage
			// 
			this.journalTabPage.Controls.Add(this.operationsDataGridView);
			this.journalTabPage.Controls.Add(this.journalPanel);
			this.journalTabPage.Name = "journalTabPage";
			this.journalTabPage.TabIndex = 0;
			this.journalTabPage.Text = "Журнал операций";
			// 
			// journalPanel
			// 
			this.journalPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.journalPanel.Name = "journalPanel";
			this.journalPanel.Size = new System.Drawing.Size(776, 64);
			this.journalPanel.TabIndex = 0;
			this.journalPanel.Controls.Add(this.journalPurseComboBox);
			this.journalPanel.Controls.Add(this.journalStartDateTimePicker);
			this.journalPanel.Controls.Add(this.journalFinishDateTimePicker);
			this.journalPanel.Controls.Add(this.showOperationsButton);
			this.journalPanel.Controls.Add(this.protectionCodeLabel);
			this.journalPanel.Controls.Add(this.protectionCodeTextBox);
			this.journalPanel.Controls.Add(this.finishProtectButton);
			this.journalPanel.Controls.Add(this.rejectProtectButton);
			this.journalPanel.Controls.Add(this.moneybackButton);
			// 
			// journalPurseComboBox
			// 
			this.journalPurseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.journalPurseComboBox.Location = new System.Drawing.Point(8, 6);
			this.journalPurseComboBox.Name = "journalPurseComboBox";
			this.journalPurseComboBox.Size = new System.Drawing.Size(140, 21);
			this.journalPurseComboBox.TabIndex = 0;
			// 
			// journalStartDateTimePicker
			// 
			this.journalStartDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.journalStartDateTimePicker.Location = new System.Drawing.Point(156, 6);
			this.journalStartDateTimePicker.Name = "journalStartDateTimePicker";
			this.journalStartDateTimePicker.Size = new System.Drawing.Size(150, 20);
			this.journalStartDateTimePicker.TabIndex = 1;
			// 
			// journalFinishDateTimePicker
			// 
			this.journalFinishDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.journalFinishDateTimePicker.Location = new System.Drawing.Point(314, 6);
			this.journalFinishDateTimePicker.Name = "journalFinishDateTimePicker";
			this.journalFinishDateTimePicker.Size = new System.Drawing.Size(150, 20);
			this.journalFinishDateTimePicker.TabIndex = 2;
			// 
			// showOperationsButton
			// 
			this.showOperationsButton.Click += new System.EventHandler(this.showOperationsButton_Click);
			this.showOperationsButton.Location = new System.Drawing.Point(472, 5);
			this.showOperationsButton.Name = "showOperationsButton";
			this.showOperationsButton.Size = new System.Drawing.Size(90, 23);
			this.showOperationsButton.TabIndex = 3;
			this.showOperationsButton.Text = "Показать";
			// 
			// protectionCodeLabel
			// 
			this.protectionCodeLabel.AutoSize = true;
			this.protectionCodeLabel.Location = new System.Drawing.Point(8, 39);
			this.protectionCodeLabel.Name = "protectionCodeLabel";
			this.protectionCodeLabel.Text = "Код протекции:";
			// 
			// protectionCodeTextBox
			// 
			this.protectionCodeTextBox.Location = new System.Drawing.Point(100, 36);
			this.protectionCodeTextBox.Name = "protectionCodeTextBox";
			this.protectionCodeTextBox.Size = new System.Drawing.Size(110, 20);
			this.protectionCodeTextBox.TabIndex = 4;
			// 
			// finishProtectButton
			// 
			this.finishProtectButton.Click += new System.EventHandler(this.finishProtectButton_Click);
			this.finishProtectButton.Location = new System.Drawing.Point(218, 35);
			this.finishProtectButton.Name = "finishProtectButton";
			this.finishProtectButton.Size = new System.Drawing.Size(90, 23);
			this.finishProtectButton.TabIndex = 5;
			this.finishProtectButton.Text = "Завершить";
			// 
			// rejectProtectButton
			// 
			this.rejectProtectButton.Click += new System.EventHandler(this.rejectProtectButton_Click);
			this.rejectProtectButton.Location = new System.Drawing.Point(314, 35);
			this.rejectProtectButton.Name = "rejectProtectButton";
			this.rejectProtectButton.Size = new System.Drawing.Size(90, 23);
			this.rejectProtectButton.TabIndex = 6;
			this.rejectProtectButton.Text = "Отказать";
			// 
			// moneybackButton
			// 
			this.moneybackButton.Click += new System.EventHandler(this.moneybackButton_Click);
			this.moneybackButton.Location = new System.Drawing.Point(410, 35);
			this.moneybackButton.Name = "moneybackButton";
			this.moneybackButton.Size = new System.Drawing.Size(110, 23);
			this.moneybackButton.TabIndex = 7;
			this.moneybackButton.Text = "Вернуть деньги";
			// 
			// operationsDataGridView
			// 
			this.operationsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.operationIdColumn, this.operationTsColumn, this.operationPurseColumn, this.operationDebitColumn, this.operationCreditColumn, this.operationComissColumn, this.operationRestColumn, this.operationTypeColumn, this.operationDescColumn, this.operationCorrWmColumn, this.operationWmInvIdColumn, this.operationOrderIdColumn, this.operationTranIdColumn, this.operationPeriodColumn, this.operationDateCrtColumn, this.operationDateUpdColumn});
			this.operationsDataGridView.AllowUserToAddRows = false;
			this.operationsDataGridView.AllowUserToDeleteRows = false;
			this.operationsDataGridView.AllowUserToOrderColumns = true;
			this.operationsDataGridView.ReadOnly = true;
			this.operationsDataGridView.RowHeadersVisible = false;
			this.operationsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.operationsDataGridView.MultiSelect = false;
			this.operationsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operationsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.operationsDataGridView_CellDoubleClick);
			this.operationsDataGridView.Name = "operationsDataGridView";
			this.operationsDataGridView.TabIndex = 1;
			// 
			// operationIdColumn
			// 
			this.operationIdColumn.HeaderText = "Номер";
			this.operationIdColumn.Name = "operationIdColumn";
			// 
			// operationTsColumn
			// 
			this.operationTsColumn.HeaderText = "Служебный номер";
			this.operationTsColumn.Name = "operationTsColumn";
			// 
			// operationPurseColumn
			// 
			this.operationPurseColumn.HeaderText = "Корреспондент";
			this.operationPurseColumn.Name = "operationPurseColumn";
			// 
			// operationDebitColumn
			// 
			this.operationDebitColumn.HeaderText = "Расход";
			this.operationDebitColumn.Name = "operationDebitColumn";
			// 
			// operationCreditColumn
			// 
			this.operationCreditColumn.HeaderText = "Приход";
			this.operationCreditColumn.Name = "operationCreditColumn";
			// 
			// operationComissColumn
			// 
			this.operationComissColumn.HeaderText = "Комиссия";
			this.operationComissColumn.Name = "operationComissColumn";
			// 
			// operationRestColumn
			// 
			this.operationRestColumn.HeaderText = "Остаток";
			this.operationRestColumn.Name = "operationRestColumn";
			// 
			// operationTypeColumn
			// 
			this.operationTypeColumn.HeaderText = "Тип";
			this.operationTypeColumn.Name = "operationTypeColumn";
			// 
			// operationDescColumn
			// 
			this.operationDescColumn.HeaderText = "Описание";
			this.operationDescColumn.Name = "operationDescColumn";
			// 
			// operationCorrWmColumn
			// 
			this.operationCorrWmColumn.HeaderText = "WMID корреспондента";
			this.operationCorrWmColumn.Name = "operationCorrWmColumn";
			// 
			// operationWmInvIdColumn
			// 
			this.operationWmInvIdColumn.HeaderText = "Номер счета";
			this.operationWmInvIdColumn.Name = "operationWmInvIdColumn";
			// 
			// operationOrderIdColumn
			// 
			this.operationOrderIdColumn.HeaderText = "Номер заказа";
			this.operationOrderIdColumn.Name = "operationOrderIdColumn";
			// 
			// operationTranIdColumn
			// 
			this.operationTranIdColumn.HeaderText = "Номер перевода";
			this.operationTranIdColumn.Name = "operationTranIdColumn";
			// 
			// operationPeriodColumn
			// 
			this.operationPeriodColumn.HeaderText = "Срок протекции";
			this.operationPeriodColumn.Name = "operationPeriodColumn";
			// 
			// operationDateCrtColumn
			// 
			this.operationDateCrtColumn.HeaderText = "Время создания";
			this.operationDateCrtColumn.Name = "operationDateCrtColumn";
			// 
			// operationDateUpdColumn
			// 
			this.operationDateUpdColumn.HeaderText = "Время изменения";
			this.operationDateUpdColumn.Name = "operationDateUpdColumn";
			// 
			// inInvoiceIdColumn
			// 
			this.inInvoiceIdColumn.HeaderText = "Номер";
			this.inInvoiceIdColumn.Name = "inInvoiceIdColumn";
			// 
			// inInvoiceTsColumn
			// 
			this.inInvoiceTsColumn.HeaderText = "Служебный номер";
			this.inInvoiceTsColumn.Name = "inInvoiceTsColumn";
			// 
			// inInvoiceOrderIdColumn
			// 
			this.inInvoiceOrderIdColumn.HeaderText = "Номер заказа";
			this.inInvoiceOrderIdColumn.Name = "inInvoiceOrderIdColumn";
			// 
			// inInvoiceStoreWmIdColumn
			// 
			this.inInvoiceStoreWmIdColumn.HeaderText = "WMID продавца";
			this.inInvoiceStoreWmIdColumn.Name = "inInvoiceStoreWmIdColumn";
			// 
			// inInvoiceStorePurseColumn
			// 
			this.inInvoiceStorePurseColumn.HeaderText = "Кошелек продавца";
			this.inInvoiceStorePurseColumn.Name = "inInvoiceStorePurseColumn";
			// 
			// inInvoiceAmountColumn
			// 
			this.inInvoiceAmountColumn.HeaderText = "Сумма счета";
			this.inInvoiceAmountColumn.Name = "inInvoiceAmountColumn";
			// 
			// inInvoiceDescColumn
			// 
			this.inInvoiceDescColumn.HeaderText = "Описание товара";
			this.inInvoiceDescColumn.Name = "inInvoiceDescColumn";
			// 
			// inInvoiceAddressColumn
			// 
			this.inInvoiceAddressColumn.HeaderText = "Адрес доставки";
			this.inInvoiceAddressColumn.Name = "inInvoiceAddressColumn";
			// 
			// inInvoicePeriodColumn
			// 
			this.inInvoicePeriodColumn.HeaderText = "Срок протекции";
			this.inInvoicePeriodColumn.Name = "inInvoicePeriodColumn";
			// 
			// inInvoiceExpirationColumn
			// 
			this.inInvoiceExpirationColumn.HeaderText = "Срок оплаты";
			this.inInvoiceExpirationColumn.Name = "inInvoiceExpirationColumn";
			// 
			// inInvoiceStateColumn
			// 
			this.inInvoiceStateColumn.HeaderText = "Состояние счета";
			this.inInvoiceStateColumn.Name = "inInvoiceStateColumn";
			// 
			// inInvoiceDateCrtColumn
			// 
			this.inInvoiceDateCrtColumn.HeaderText = "Время создания";
			this.inInvoiceDateCrtColumn.Name = "inInvoiceDateCrtColumn";
			// 
			// inInvoiceDateUpdColumn
			// 
			this.inInvoiceDateUpdColumn.HeaderText = "Время изменения";
			this.inInvoiceDateUpdColumn.Name = "inInvoiceDateUpdColumn";
			// 
			// inInvoiceWmTranIdColumn
			// 
			this.inInvoiceWmTranIdColumn.HeaderText = "Номер в операции";
			this.inInvoiceWmTranIdColumn.Name = "inInvoiceWmTranIdColumn";
			// 
			// inInvoicesTabPage
			// 
			this.inInvoicesTabPage.Controls.Add(this.inInvoicesDataGridView);
			this.inInvoicesTabPage.Controls.Add(this.inInvoicesPanel);
			this.inInvoicesTabPage.Name = "inInvoicesTabPage";
			this.inInvoicesTabPage.TabIndex = 1;
			this.inInvoicesTabPage.Text = "Входящие счета";
			// 
			// inInvoicesPanel
			// 
			this.inInvoicesPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.inInvoicesPanel.Name = "inInvoicesPanel";
			this.inInvoicesPanel.Size = new System.Drawing.Size(776, 34);
			this.inInvoicesPanel.TabIndex = 0;
			this.inInvoicesPanel.Controls.Add(this.inInvoicesStartDateTimePicker);
			this.inInvoicesPanel.Controls.Add(this.inInvoicesFinishDateTimePicker);
			this.inInvoicesPanel.Controls.Add(this.showInInvoicesButton);
			this.inInvoicesPanel.Controls.Add(this.payInvoiceButton);
			// 
			// inInvoicesStartDateTimePicker
			// 
			this.inInvoicesStartDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.inInvoicesStartDateTimePicker.Location = new System.Drawing.Point(8, 6);
			this.inInvoicesStartDateTimePicker.Name = "inInvoicesStartDateTimePicker";
			this.inInvoicesStartDateTimePicker.Size = new System.Drawing.Size(150, 20);
			this.inInvoicesStartDateTimePicker.TabIndex = 0;
			// 
			// inInvoicesFinishDateTimePicker
			// 
			this.inInvoicesFinishDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.inInvoicesFinishDateTimePicker.Location = new System.Drawing.Point(166, 6);
			this.inInvoicesFinishDateTimePicker.Name = "inInvoicesFinishDateTimePicker";
			this.inInvoicesFinishDateTimePicker.Size = new System.Drawing.Size(150, 20);
			this.inInvoicesFinishDateTimePicker.TabIndex = 1;
			// 
			// showInInvoicesButton
			// 
			this.showInInvoicesButton.Click += new System.EventHandler(this.showInInvoicesButton_Click);
			this.showInInvoicesButton.Location = new System.Drawing.Point(324, 5);
			this.showInInvoicesButton.Name = "showInInvoicesButton";
			this.showInInvoicesButton.Size = new System.Drawing.Size(90, 23);
			this.showInInvoicesButton.TabIndex = 2;
			this.showInInvoicesButton.Text = "Показать";
			// 
			// payInvoiceButton
			// 
			this.payInvoiceButton.Click += new System.EventHandler(this.payInvoiceButton_Click);
			this.payInvoiceButton.Location = new System.Drawing.Point(420, 5);
			this.payInvoiceButton.Name = "payInvoiceButton";
			this.payInvoiceButton.Size = new System.Drawing.Size(90, 23);
			this.payInvoiceButton.TabIndex = 3;
			this.payInvoiceButton.Text = "Оплатить";
			// 
			// inInvoicesDataGridView
			// 
			this.inInvoicesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.inInvoiceIdColumn, this.inInvoiceTsColumn, this.inInvoiceOrderIdColumn, this.inInvoiceStoreWmIdColumn, this.inInvoiceStorePurseColumn, this.inInvoiceAmountColumn, this.inInvoiceDescColumn, this.inInvoiceAddressColumn, this.inInvoicePeriodColumn, this.inInvoiceExpirationColumn, this.inInvoiceStateColumn, this.inInvoiceDateCrtColumn, this.inInvoiceDateUpdColumn, this.inInvoiceWmTranIdColumn});
			this.inInvoicesDataGridView.AllowUserToAddRows = false;
			this.inInvoicesDataGridView.AllowUserToDeleteRows = false;
			this.inInvoicesDataGridView.AllowUserToOrderColumns = true;
			this.inInvoicesDataGridView.ReadOnly = true;
			this.inInvoicesDataGridView.RowHeadersVisible = false;
			this.inInvoicesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.inInvoicesDataGridView.MultiSelect = false;
			this.inInvoicesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inInvoicesDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.inInvoicesDataGridView_CellDoubleClick);
			this.inInvoicesDataGridView.Name = "inInvoicesDataGridView";
			this.inInvoicesDataGridView.TabIndex = 1;
			// 
			// MainForm
			// 
			this.AcceptButton = this.loginButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.workPanel);
			this.Controls.Add(this.loginPanel);
			this.Controls.Add(this.mainMenuStrip);
			this.MainMenuStrip = this.mainMenuStrip;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DorvaTo Business Tools";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.operationsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inInvoicesDataGridView)).EndInit();
			this.mainMenuStrip.ResumeLayout(false);
			this.loginPanel.ResumeLayout(false);
			this.workPanel.ResumeLayout(false);
			this.wmIdPanel.ResumeLayout(false);
			this.mainTabControl.ResumeLayout(false);
			this.journalTabPage.ResumeLayout(false);
			this.journalPanel.ResumeLayout(false);
			this.inInvoicesTabPage.ResumeLayout(false);
			this.inInvoicesPanel.ResumeLayout(false);
			this.mainMenuStrip.PerformLayout();
			this.loginPanel.PerformLayout();
			this.wmIdPanel.PerformLayout();
			this.journalPanel.PerformLayout();
			this.inInvoicesPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip mainMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newUserToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem securityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wmIdToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addWmIdToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteWmIdToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem passportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findPassportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem purseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem transferToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem invoiceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem outInvoicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findWmIdToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createPurseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trustToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem messageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Panel loginPanel;
		private System.Windows.Forms.Label loginWmIdLabel;
		private DorvaTo.BusinessTools.Controls.DigitBox loginWmIdBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.Panel workPanel;
		private System.Windows.Forms.Panel wmIdPanel;
		private System.Windows.Forms.Label wmIdLabel;
		private System.Windows.Forms.ComboBox wmIdComboBox;
		private System.Windows.Forms.ListView pursesListView;
		private System.Windows.Forms.ColumnHeader purseColumnHeader;
		private System.Windows.Forms.ColumnHeader amountColumnHeader;
		private System.Windows.Forms.ColumnHeader descColumnHeader;
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TabPage journalTabPage;
		private System.Windows.Forms.Panel journalPanel;
		private System.Windows.Forms.ComboBox journalPurseComboBox;
		private System.Windows.Forms.DateTimePicker journalStartDateTimePicker;
		private System.Windows.Forms.DateTimePicker journalFinishDateTimePicker;
		private System.Windows.Forms.Button showOperationsButton;
		private System.Windows.Forms.Label protectionCodeLabel;
		private System.Windows.Forms.TextBox protectionCodeTextBox;
		private System.Windows.Forms.Button finishProtectButton;
		private System.Windows.Forms.Button rejectProtectButton;
		private System.Windows.Forms.Button moneybackButton;
		private System.Windows.Forms.DataGridView operationsDataGridView;
		private System.Windows.Forms.TabPage inInvoicesTabPage;
		private System.Windows.Forms.Panel inInvoicesPanel;
		private System.Windows.Forms.DateTimePicker inInvoicesStartDateTimePicker;
		private System.Windows.Forms.DateTimePicker inInvoicesFinishDateTimePicker;
		private System.Windows.Forms.Button showInInvoicesButton;
		private System.Windows.Forms.Button payInvoiceButton;
		private System.Windows.Forms.DataGridView inInvoicesDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationTsColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationPurseColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationDebitColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationCreditColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationComissColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationRestColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationTypeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationDescColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationCorrWmColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationWmInvIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationOrderIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationTranIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationPeriodColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationDateCrtColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operationDateUpdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceTsColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceOrderIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceStoreWmIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceStorePurseColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceAmountColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceDescColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceAddressColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoicePeriodColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceExpirationColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceStateColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceDateCrtColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceDateUpdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inInvoiceWmTranIdColumn;
	}
}
