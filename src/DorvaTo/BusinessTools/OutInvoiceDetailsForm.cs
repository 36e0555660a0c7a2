/*
 * Shows one OutInvoice in a fixed-size, read-only dialog. The constructor builds the controls and
 * stores the invoice. The Load handler then copies each invoice field as text into read-only text
 * boxes on two tabs. The WMID button opens IdRequestForm for the customer's WMID, OK closes the
 * dialog with DialogResult.OK, and Cancel closes it.
 */
using System;
using System.Windows.Forms;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
	public class OutInvoiceDetailsForm : Form
	{
		/// <summary>
		/// Set only by the constructor and read by the Load handler and the WMID button, so it must
		/// be non-null by the time the form loads.
		/// </summary>
		private OutInvoice _outInvoice;

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel mTableLayoutPanel;
		private TabControl mTabControl;
		private TabPage generalInfoTabPage;
		private Button wmIdInfoButton;
		private TextBox dateUpdTextBox;
		private TextBox periodTextBox;
		private TextBox descTextBox;
		private TextBox dateCrtTextBox;
		private TextBox amountTextBox;
		private TextBox customerPurseTextBox;
		private TextBox storePurseTextBox;
		private TextBox stateTextBox;
		private TextBox customerWmIdTextBox;
		private Label dateUpdLabel;
		private Label dateCrtLabel;
		private Label descLabel;
		private Label periodLabel;
		private Label stateLabel;
		private Label amountLabel;
		private Label customerPurseLabel;
		private Label storePurseLabel;
		private Label customerWmIdlabel;
		private TabPage systemInfoTabPage;
		private TextBox wmInvIdTextBox;
		private Label wmInvIdLabel;
		private TextBox orderIdTextBox;
		private Label orderIdLabel;
		private TextBox tsTextBox;
		private Label tsLabel;
		private TextBox idTextBox;
		private Label idLabel;
		private Panel bottomPanel;
		private Button okButton;
		private Button cancelButton;
		private Splitter bottomSplitter;
		private TextBox expirationTextBox;
		private Label expirationLabel;
		private TextBox addressTextBox;
		private Label addressLabel;
		private Button wmInvIdButton;
		private StatusStrip mStatusStrip;
		private ToolStripProgressBar mToolStripProgressBar;
		private System.ComponentModel.BackgroundWorker mBackgroundWorker;

		public OutInvoiceDetailsForm(OutInvoice outInvoice)
		{
			InitializeComponent();
			// Storing the invoice after InitializeComponent works because no control reads it
			// until Load, which fires when the form is first shown.
			_outInvoice = outInvoice;
		}

		private void OutInvoiceDetailsForm_Load(object sender, EventArgs e)
		{
			dateUpdTextBox.Text = _outInvoice.DateUpd.ToString();
			periodTextBox.Text = _outInvoice.Period.ToString();
			descTextBox.Text = _outInvoice.Desc.ToString();
			dateCrtTextBox.Text = _outInvoice.DateCrt.ToString();
			amountTextBox.Text = _outInvoice.Amount.ToString();
			customerPurseTextBox.Text = _outInvoice.CustomerPurse.ToString();
			storePurseTextBox.Text = _outInvoice.StorePurse.ToString();
			// The state text comes from GetFriendlyState instead of a plain ToString.
			stateTextBox.Text = _outInvoice.GetFriendlyState();
			customerWmIdTextBox.Text = _outInvoice.CustomerWmId.ToString();
			wmInvIdTextBox.Text = _outInvoice.WmTranId.ToString();
			tsTextBox.Text = _outInvoice.Ts.ToString();
			idTextBox.Text = _outInvoice.Id.ToString();
			expirationTextBox.Text = _outInvoice.Expiration.ToString();
			// Address is assigned without ToString, so a null address gives an empty box, since
			// TextBox treats null Text as empty.
			addressTextBox.Text = _outInvoice.Address;
			orderIdTextBox.Text = _outInvoice.OrderId.ToString();
		}

		private void wmIdInfoButton_Click(object sender, EventArgs e)
		{
			IdRequestForm idRequestForm = new IdRequestForm(_outInvoice.CustomerWmId);
			// Show opens the lookup window modelessly, so it stays open independently of this
			// dialog.
			idRequestForm.Show();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Setting OK lets a caller that used ShowDialog tell a confirmed close from a
			// cancelled one.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// The designer gives this button DialogResult.Cancel and makes it the form's
			// CancelButton, so pressing Esc also ends here.
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this check skips that dispose here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The table has three rows: a 15-pixel spacer, the tab control taking the remaining
		/// height, and a 50-pixel button bar. AcceptButton and CancelButton map Enter and Esc to OK
		/// and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutInvoiceDetailsForm));
			this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mTabControl = new System.Windows.Forms.TabControl();
			this.generalInfoTabPage = new System.Windows.Forms.TabPage();
			this.addressTextBox = new System.Windows.Forms.TextBox();
			this.addressLabel = new System.Windows.Forms.Label();
			this.expirationTextBox = new System.Windows.Forms.TextBox();
			this.expirationLabel = new System.Windows.Forms.Label();
			this.wmIdInfoButton = new System.Windows.Forms.Button();
			this.dateUpdTextBox = new System.Windows.Forms.TextBox();
			this.periodTextBox = new System.Windows.Forms.TextBox();
			this.descTextBox = new System.Windows.Forms.TextBox();
			this.dateCrtTextBox = new System.Windows.Forms.TextBox();
			this.amountTextBox = new System.Windows.Forms.TextBox();
			this.customerPurseTextBox = new System.Windows.Forms.TextBox();
			this.storePurseTextBox = new System.Windows.Forms.TextBox();
			this.stateTextBox = new System.Windows.Forms.TextBox();
			this.customerWmIdTextBox = new System.Windows.Forms.TextBox();
			this.dateUpdLabel = new System.Windows.Forms.Label();
			this.dateCrtLabel = new System.Windows.Forms.Label();
			this.descLabel = new System.Windows.Forms.Label();
			this.periodLabel = new System.Windows.Forms.Label();
			this.stateLabel = new System.Windows.Forms.Label();
			this.amountLabel = new System.Windows.Forms.Label();
			this.customerPurseLabel = new System.Windows.Forms.Label();
			this.storePurseLabel = new System.Windows.Forms.Label();
			this.customerWmIdlabel = new System.Windows.Forms.Label();
			this.systemInfoTabPage = new System.Windows.Forms.TabPage();
			this.wmInvIdButton = new System.Windows.Forms.Button();
			this.wmInvIdTextBox = new System.Windows.Forms.TextBox();
			this.wmInvIdLabel = new System.Windows.Forms.Label();
			this.orderIdTextBox = new System.Windows.Forms.TextBox();
			this.orderIdLabel = new System.Windows.Forms.Label();
			this.tsTextBox = new System.Windows.Forms.TextBox();
			this.tsLabel = new System.Windows.Forms.Label();
			this.idTextBox = new System.Windows.Forms.TextBox();
			this.idLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.bottomSplitter = new System.Windows.Forms.Splitter();
			this.mStatusStrip = new System.Windows.Forms.StatusStrip();
			this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.mTableLayoutPanel.SuspendLayout();
			this.mTabControl.SuspendLayout();
			this.generalInfoTabPage.SuspendLayout();
			this.systemInfoTabPage.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.mStatusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTableLayoutPanel
			// 
			this.mTableLayoutPanel.ColumnCount = 1;
			this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mTableLayoutPanel.Controls.Add(this.mTabControl, 0, 1);
			this.mTableLayoutPanel.Controls.Add(this.bottomPanel, 0, 2);
			this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.mTableLayoutPanel.Name = "mTableLayoutPanel";
			this.mTableLayoutPanel.RowCount = 3;
			this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.mTableLayoutPanel.Size = new System.Drawing.Size(601, 335);
			this.mTableLayoutPanel.TabIndex = 1;
			// 
			// mTabControl
			// 
			this.mTabControl.Controls.Add(this.generalInfoTabPage);
			this.mTabControl.Controls.Add(this.systemInfoTabPage);
			this.mTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mTabControl.Location = new System.Drawing.Point(3, 18);
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.SelectedIndex = 0;
			this.mTabControl.Size = new System.Drawing.Size(595, 264);
			this.mTabControl.TabIndex = 0;
			// 
			// generalInfoTabPage
			// 
			this.generalInfoTabPage.Controls.Add(this.addressTextBox);
			this.generalInfoTabPage.Controls.Add(this.addressLabel);
			this.generalInfoTabPage.Controls.Add(this.expirationTextBox);
			this.generalInfoTabPage.Controls.Add(this.expirationLabel);
			this.generalInfoTabPage.Controls.Add(this.wmIdInfoButton);
			this.generalInfoTabPage.Controls.Add(this.dateUpdTextBox);
			this.generalInfoTabPage.Controls.Add(this.periodTextBox);
			this.generalInfoTabPage.Controls.Add(this.descTextBox);
			this.generalInfoTabPage.Controls.Add(this.dateCrtTextBox);
			this.generalInfoTabPage.Controls.Add(this.amountTextBox);
			this.generalInfoTabPage.Controls.Add(this.customerPurseTextBox);
			this.generalInfoTabPage.Controls.Add(this.storePurseTextBox);
			this.generalInfoTabPage.Controls.Add(this.stateTextBox);
			this.generalInfoTabPage.Controls.Add(this.customerWmIdTextBox);
			this.generalInfoTabPage.Controls.Add(this.dateUpdLabel);
			this.generalInfoTabPage.Controls.Add(this.dateCrtLabel);
			this.generalInfoTabPage.Controls.Add(this.descLabel);
			this.generalInfoTabPage.Controls.Add(this.periodLabel);
			this.generalInfoTabPage.Controls.Add(this.stateLabel);
			this.generalInfoTabPage.Controls.Add(this.amountLabel);
			this.generalInfoTabPage.Controls.Add(this.customerPurseLabel);
			this.generalInfoTabPage.Controls.Add(this.storePurseLabel);
			this.generalInfoTabPage.Controls.Add(this.customerWmIdlabel);
			this.generalInfoTabPage.Location = new System.Drawing.Point(4, 22);
			this.generalInfoTabPage.Name = "generalInfoTabPage";
			this.generalInfoTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.generalInfoTabPage.Size = new System.Drawing.Size(587, 238);
			this.generalInfoTabPage.TabIndex = 0;
			this.generalInfoTabPage.Text = "Общая информация";
			this.generalInfoTabPage.UseVisualStyleBackColor = true;
			// 
			// addressTextBox
			// 
			this.addressTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.addressTextBox.Location = new System.Drawing.Point(441, 15);
			this.addressTextBox.Name = "addressTextBox";
			this.addressTextBox.ReadOnly = true;
			this.addressTextBox.Size = new System.Drawing.Size(130, 20);
			this.addressTextBox.TabIndex = 16;
			// 
			// addressLabel
			// 
			this.addressLabel.AutoSize = true;
			this.addressLabel.Location = new System.Drawing.Point(299, 18);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(41, 13);
			this.addressLabel.TabIndex = 15;
			this.addressLabel.Text = "Адрес:";
			// 
			// expirationTextBox
			// 
			this.expirationTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.expirationTextBox.Location = new System.Drawing.Point(441, 41);
			this.expirationTextBox.Name = "expirationTextBox";
			this.expirationTextBox.ReadOnly = true;
			this.expirationTextBox.Size = new System.Drawing.Size(130, 20);
			this.expirationTextBox.TabIndex = 18;
			// 
			// expirationLabel
			// 
			this.expirationLabel.AutoSize = true;
			this.expirationLabel.Location = new System.Drawing.Point(299, 44);
			this.expirationLabel.Name = "expirationLabel";
			this.expirationLabel.Size = new System.Drawing.Size(75, 13);
			this.expirationLabel.TabIndex = 17;
			this.expirationLabel.Text = "Срок оплаты:";
			// 
			// wmIdInfoButton
			// 
			this.wmIdInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmIdInfoButton.Image")));
			this.wmIdInfoButton.Location = new System.Drawing.Point(252, 14);
			this.wmIdInfoButton.Name = "wmIdInfoButton";
			this.wmIdInfoButton.Size = new System.Drawing.Size(24, 24);
			this.wmIdInfoButton.TabIndex = 2;
			this.wmIdInfoButton.UseVisualStyleBackColor = true;
			this.wmIdInfoButton.Click += new System.EventHandler(this.wmIdInfoButton_Click);
			// 
			// dateUpdTextBox
			// 
			this.dateUpdTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.dateUpdTextBox.Location = new System.Drawing.Point(441, 93);
			this.dateUpdTextBox.Name = "dateUpdTextBox";
			this.dateUpdTextBox.ReadOnly = true;
			this.dateUpdTextBox.Size = new System.Drawing.Size(130, 20);
			this.dateUpdTextBox.TabIndex = 22;
			// 
			// periodTextBox
			// 
			this.periodTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.periodTextBox.Location = new System.Drawing.Point(441, 67);
			this.periodTextBox.Name = "periodTextBox";
			this.periodTextBox.ReadOnly = true;
			this.periodTextBox.Size = new System.Drawing.Size(130, 20);
			this.periodTextBox.TabIndex = 20;
			// 
			// descTextBox
			// 
			this.descTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.descTextBox.Location = new System.Drawing.Point(146, 171);
			this.descTextBox.Multiline = true;
			this.descTextBox.Name = "descTextBox";
			this.descTextBox.ReadOnly = true;
			this.descTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.descTextBox.Size = new System.Drawing.Size(130, 53);
			this.descTextBox.TabIndex = 14;
			// 
			// dateCrtTextBox
			// 
			this.dateCrtTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.dateCrtTextBox.Location = new System.Drawing.Point(146, 145);
			this.dateCrtTextBox.Name = "dateCrtTextBox";
			this.dateCrtTextBox.ReadOnly = true;
			this.dateCrtTextBox.Size = new System.Drawing.Size(130, 20);
			this.dateCrtTextBox.TabIndex = 12;
			// 
			// amountTextBox
			// 
			this.amountTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.amountTextBox.Location = new System.Drawing.Point(146, 119);
			this.amountTextBox.Name = "amountTextBox";
			this.amountTextBox.ReadOnly = true;
			this.amountTextBox.Size = new System.Drawing.Size(130, 20);
			this.amountTextBox.TabIndex = 10;
			// 
			// customerPurseTextBox
			// 
			this.customerPurseTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.customerPurseTextBox.Location = new System.Drawing.Point(146, 93);
			this.customerPurseTextBox.Name = "customerPurseTextBox";
			this.customerPurseTextBox.ReadOnly = true;
			this.customerPurseTextBox.Size = new System.Drawing.Size(130, 20);
			this.customerPurseTextBox.TabIndex = 8;
			// 
			// storePurseTextBox
			// 
			this.storePurseTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.storePurseTextBox.Location = new System.Drawing.Point(146, 67);
			this.storePurseTextBox.Name = "storePurseTextBox";
			this.storePurseTextBox.ReadOnly = true;
			this.storePurseTextBox.Size = new System.Drawing.Size(130, 20);
			this.storePurseTextBox.TabIndex = 6;
			// 
			// stateTextBox
			// 
			this.stateTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.stateTextBox.Location = new System.Drawing.Point(146, 41);
			this.stateTextBox.Name = "stateTextBox";
			this.stateTextBox.ReadOnly = true;
			this.stateTextBox.Size = new System.Drawing.Size(130, 20);
			this.stateTextBox.TabIndex = 4;
			// 
			// customerWmIdTextBox
			// 
			this.customerWmIdTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.customerWmIdTextBox.Location = new System.Drawing.Point(146, 15);
			this.customerWmIdTextBox.Name = "customerWmIdTextBox";
			this.customerWmIdTextBox.ReadOnly = true;
			this.customerWmIdTextBox.Size = new System.Drawing.Size(100, 20);
			this.customerWmIdTextBox.TabIndex = 1;
			// 
			// dateUpdLabel
			// 
			this.dateUpdLabel.AutoSize = true;
			this.dateUpdLabel.Location = new System.Drawing.Point(299, 96);
			this.dateUpdLabel.Name = "dateUpdLabel";
			this.dateUpdLabel.Size = new System.Drawing.Size(102, 13);
			this.dateUpdLabel.TabIndex = 21;
			this.dateUpdLabel.Text = "Время изменения:";
			// 
			// dateCrtLabel
			// 
			this.dateCrtLabel.AutoSize = true;
			this.dateCrtLabel.Location = new System.Drawing.Point(13, 148);
			this.dateCrtLabel.Name = "dateCrtLabel";
			this.dateCrtLabel.Size = new System.Drawing.Size(94, 13);
			this.dateCrtLabel.TabIndex = 11;
			this.dateCrtLabel.Text = "Время создания:";
			// 
			// descLabel
			// 
			this.descLabel.AutoSize = true;
			this.descLabel.Location = new System.Drawing.Point(13, 174);
			this.descLabel.Name = "descLabel";
			this.descLabel.Size = new System.Drawing.Size(73, 13);
			this.descLabel.TabIndex = 13;
			this.descLabel.Text = "Примечание:";
			// 
			// periodLabel
			// 
			this.periodLabel.AutoSize = true;
			this.periodLabel.Location = new System.Drawing.Point(299, 70);
			this.periodLabel.Name = "periodLabel";
			this.periodLabel.Size = new System.Drawing.Size(91, 13);
			this.periodLabel.TabIndex = 19;
			this.periodLabel.Text = "Срок протекции:";
			// 
			// stateLabel
			// 
			this.stateLabel.AutoSize = true;
			this.stateLabel.Location = new System.Drawing.Point(13, 44);
			this.stateLabel.Name = "stateLabel";
			this.stateLabel.Size = new System.Drawing.Size(95, 13);
			this.stateLabel.TabIndex = 3;
			this.stateLabel.Text = "Состояние счета:";
			// 
			// amountLabel
			// 
			this.amountLabel.AutoSize = true;
			this.amountLabel.Location = new System.Drawing.Point(13, 122);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.Size = new System.Drawing.Size(44, 13);
			this.amountLabel.TabIndex = 9;
			this.amountLabel.Text = "Сумма:";
			// 
			// customerPurseLabel
			// 
			this.customerPurseLabel.AutoSize = true;
			this.customerPurseLabel.Location = new System.Drawing.Point(13, 96);
			this.customerPurseLabel.Name = "customerPurseLabel";
			this.customerPurseLabel.Size = new System.Drawing.Size(116, 13);
			this.customerPurseLabel.TabIndex = 7;
			this.customerPurseLabel.Text = "Кошелек покупателя:";
			// 
			// storePurseLabel
			// 
			this.storePurseLabel.AutoSize = true;
			this.storePurseLabel.Location = new System.Drawing.Point(13, 70);
			this.storePurseLabel.Name = "storePurseLabel";
			this.storePurseLabel.Size = new System.Drawing.Size(106, 13);
			this.storePurseLabel.TabIndex = 5;
			this.storePurseLabel.Text = "Кошелек продавца:";
			// 
			// customerWmIdlabel
			// 
			this.customerWmIdlabel.AutoSize = true;
			this.customerWmIdlabel.Location = new System.Drawing.Point(13, 18);
			this.customerWmIdlabel.Name = "customerWmIdlabel";
			this.customerWmIdlabel.Size = new System.Drawing.Size(102, 13);
			this.customerWmIdlabel.TabIndex = 0;
			this.customerWmIdlabel.Text = "WMID покупателя:";
			// 
			// systemInfoTabPage
			// 
			this.systemInfoTabPage.Controls.Add(this.wmInvIdButton);
			this.systemInfoTabPage.Controls.Add(this.wmInvIdTextBox);
			this.systemInfoTabPage.Controls.Add(this.wmInvIdLabel);
			this.systemInfoTabPage.Controls.Add(this.orderIdTextBox);
			this.systemInfoTabPage.Controls.Add(this.orderIdLabel);
			this.systemInfoTabPage.Controls.Add(this.tsTextBox);
			this.systemInfoTabPage.Controls.Add(this.tsLabel);
			this.systemInfoTabPage.Controls.Add(this.idTextBox);
			this.systemInfoTabPage.Controls.Add(this.idLabel);
			this.systemInfoTabPage.Location = new System.Drawing.Point(4, 22);
			this.systemInfoTabPage.Name = "systemInfoTabPage";
			this.systemInfoTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.systemInfoTabPage.Size = new System.Drawing.Size(587, 238);
			this.systemInfoTabPage.TabIndex = 1;
			this.systemInfoTabPage.Text = "Системные данные";
			this.systemInfoTabPage.UseVisualStyleBackColor = true;
			// 
			// wmInvIdButton
			// 
			this.wmInvIdButton.Enabled = false;
			this.wmInvIdButton.Image = ((System.Drawing.Image)(resources.GetObject("wmInvIdButton.Image")));
			this.wmInvIdButton.Location = new System.Drawing.Point(343, 64);
			this.wmInvIdButton.Name = "wmInvIdButton";
			this.wmInvIdButton.Size = new System.Drawing.Size(24, 24);
			this.wmInvIdButton.TabIndex = 6;
			this.wmInvIdButton.UseVisualStyleBackColor = true;
			// 
			// wmInvIdTextBox
			// 
			this.wmInvIdTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.wmInvIdTextBox.Location = new System.Drawing.Point(236, 66);
			this.wmInvIdTextBox.Name = "wmInvIdTextBox";
			this.wmInvIdTextBox.ReadOnly = true;
			this.wmInvIdTextBox.Size = new System.Drawing.Size(101, 20);
			this.wmInvIdTextBox.TabIndex = 5;
			// 
			// wmInvIdLabel
			// 
			this.wmInvIdLabel.AutoSize = true;
			this.wmInvIdLabel.Location = new System.Drawing.Point(14, 69);
			this.wmInvIdLabel.Name = "wmInvIdLabel";
			this.wmInvIdLabel.Size = new System.Drawing.Size(208, 13);
			this.wmInvIdLabel.TabIndex = 4;
			this.wmInvIdLabel.Text = "Номер операции в системе DorvaTo:";
			// 
			// orderIdTextBox
			// 
			this.orderIdTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.orderIdTextBox.Location = new System.Drawing.Point(236, 92);
			this.orderIdTextBox.Name = "orderIdTextBox";
			this.orderIdTextBox.ReadOnly = true;
			this.orderIdTextBox.Size = new System.Drawing.Size(130, 20);
			this.orderIdTextBox.TabIndex = 8;
			// 
			// orderIdLabel
			// 
			this.orderIdLabel.AutoSize = true;
			this.orderIdLabel.Location = new System.Drawing.Point(14, 95);
			this.orderIdLabel.Name = "orderIdLabel";
			this.orderIdLabel.Size = new System.Drawing.Size(190, 13);
			this.orderIdLabel.TabIndex = 7;
			this.orderIdLabel.Text = "Номер заказа в системе магазина:";
			// 
			// tsTextBox
			// 
			this.tsTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.tsTextBox.Location = new System.Drawing.Point(236, 40);
			this.tsTextBox.Name = "tsTextBox";
			this.tsTextBox.ReadOnly = true;
			this.tsTextBox.Size = new System.Drawing.Size(130, 20);
			this.tsTextBox.TabIndex = 3;
			// 
			// tsLabel
			// 
			this.tsLabel.AutoSize = true;
			this.tsLabel.Location = new System.Drawing.Point(14, 43);
			this.tsLabel.Name = "tsLabel";
			this.tsLabel.Size = new System.Drawing.Size(216, 13);
			this.tsLabel.TabIndex = 2;
			this.tsLabel.Text = "Cлужебный номер в системе DorvaTo:";
			// 
			// idTextBox
			// 
			this.idTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.idTextBox.Location = new System.Drawing.Point(236, 14);
			this.idTextBox.Name = "idTextBox";
			this.idTextBox.ReadOnly = true;
			this.idTextBox.Size = new System.Drawing.Size(130, 20);
			this.idTextBox.TabIndex = 1;
			// 
			// idLabel
			// 
			this.idLabel.AutoSize = true;
			this.idLabel.Location = new System.Drawing.Point(14, 17);
			this.idLabel.Name = "idLabel";
			this.idLabel.Size = new System.Drawing.Size(188, 13);
			this.idLabel.TabIndex = 0;
			this.idLabel.Text = "Номер счета в системе DorvaTo:";
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.bottomSplitter);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomPanel.Location = new System.Drawing.Point(3, 288);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(595, 44);
			this.bottomPanel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(427, 12);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "ОК";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(508, 12);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// bottomSplitter
			// 
			this.bottomSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomSplitter.Cursor = System.Windows.Forms.Cursors.Default;
			this.bottomSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.bottomSplitter.Location = new System.Drawing.Point(0, 0);
			this.bottomSplitter.Name = "bottomSplitter";
			this.bottomSplitter.Size = new System.Drawing.Size(595, 1);
			this.bottomSplitter.TabIndex = 0;
			this.bottomSplitter.TabStop = false;
			// 
			// mStatusStrip
			// 
			this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
			this.mStatusStrip.Location = new System.Drawing.Point(0, 335);
			this.mStatusStrip.Name = "mStatusStrip";
			this.mStatusStrip.Size = new System.Drawing.Size(601, 22);
			this.mStatusStrip.TabIndex = 2;
			// 
			// mToolStripProgressBar
			// 
			this.mToolStripProgressBar.Name = "mToolStripProgressBar";
			this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
			this.mToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.mToolStripProgressBar.Visible = false;
			// 
			// OutInvoiceDetailsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(601, 357);
			this.Controls.Add(this.mTableLayoutPanel);
			this.Controls.Add(this.mStatusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OutInvoiceDetailsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Детали исходящего счета";
			this.Load += new System.EventHandler(this.OutInvoiceDetailsForm_Load);
			this.mTableLayoutPanel.ResumeLayout(false);
			this.mTabControl.ResumeLayout(false);
			this.generalInfoTabPage.ResumeLayout(false);
			this.generalInfoTabPage.PerformLayout();
			this.systemInfoTabPage.ResumeLayout(false);
			this.systemInfoTabPage.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.mStatusStrip.ResumeLayout(false);
			this.mStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
