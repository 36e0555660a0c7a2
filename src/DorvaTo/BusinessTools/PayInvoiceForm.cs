/*
 * Pays an incoming invoice from one of the caller's purses. On load, the source combo box is
 * filled with purses whose type matches the invoice's store purse, and the invoice fields are
 * shown read-only. Pressing OK validates the chosen purse, locks the inputs and starts a progress
 * timer, then hands the invoice, purse, protection period and code to a background worker that
 * calls TranProvider.Send. When the worker completes, the controls are re-enabled and the form
 * either shows the error or closes. Closing is refused while the worker is busy.
 */
namespace DorvaTo.BusinessTools
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using DorvaTo.BusinessTools.RenroVo;

    using SydaLin.Types;

    public class PayInvoiceForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox purseTextBox;
        private System.Windows.Forms.TextBox amountTextBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.TextBox invoiceNumberTextBox;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.TextBox payTermTextBox;
        private System.Windows.Forms.TextBox protectionTermTextBox;
        private System.Windows.Forms.TextBox wmIdTextBox;
        private System.Windows.Forms.Label wmIdLabel;
        private System.Windows.Forms.Label purseLabel;
        private System.Windows.Forms.Label amountLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label invoiceNumberLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label payTermLabel;
        private System.Windows.Forms.Label protectionTermLabel;
        private System.Windows.Forms.Button wmIdInfoButton;
        private System.Windows.Forms.GroupBox infoGroupBox;
        private System.Windows.Forms.Panel mPanel;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.CheckBox protectionCheckBox;
        private System.Windows.Forms.ComboBox fromComboBox;
        private System.Windows.Forms.GroupBox protectionGroupBox;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label periodLabel;
        private System.Windows.Forms.NumericUpDown periodNumericUpDown;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Timer mTimer;
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;
        private System.Windows.Forms.ToolStripProgressBar mToolStripProgressBar;
        private System.Windows.Forms.ErrorProvider mErrorProvider;

        /// <summary>
        /// Read on load and by the info button, and passed to the worker as its first argument.
        /// </summary>
        private InInvoice _invoice;
        /// <summary>
        /// May be null; then the combo box stays empty and the load-time type check is skipped.
        /// </summary>
        private List<Purse> _purseList;
        /// <summary>
        /// Set only by fromComboBox_Validated; no value means the combo text did not parse, which
        /// stops okButton_Click.
        /// </summary>
        private Purse? _purse;

        /// <summary>
        /// The combo box and invoice fields are filled in Load, not here, so both arguments must be
        /// set before the form is shown.
        /// </summary>
        public PayInvoiceForm(InInvoice invoice, List<Purse> purseList)
        {
            this.InitializeComponent();

            this._invoice = invoice;
            this._purseList = purseList;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The protection group and check box start disabled, and the progress bar starts hidden.
        /// OK is the AcceptButton, so Enter starts a payment, and Cancel is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayInvoiceForm));
            this.purseTextBox = new System.Windows.Forms.TextBox();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.invoiceNumberTextBox = new System.Windows.Forms.TextBox();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.payTermTextBox = new System.Windows.Forms.TextBox();
            this.protectionTermTextBox = new System.Windows.Forms.TextBox();
            this.wmIdTextBox = new System.Windows.Forms.TextBox();
            this.wmIdLabel = new System.Windows.Forms.Label();
            this.purseLabel = new System.Windows.Forms.Label();
            this.amountLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.invoiceNumberLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.payTermLabel = new System.Windows.Forms.Label();
            this.protectionTermLabel = new System.Windows.Forms.Label();
            this.wmIdInfoButton = new System.Windows.Forms.Button();
            this.infoGroupBox = new System.Windows.Forms.GroupBox();
            this.mPanel = new System.Windows.Forms.Panel();
            this.fromLabel = new System.Windows.Forms.Label();
            this.protectionCheckBox = new System.Windows.Forms.CheckBox();
            this.fromComboBox = new System.Windows.Forms.ComboBox();
            this.protectionGroupBox = new System.Windows.Forms.GroupBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.periodLabel = new System.Windows.Forms.Label();
            this.periodNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.codeLabel = new System.Windows.Forms.Label();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.infoGroupBox.SuspendLayout();
            this.mPanel.SuspendLayout();
            this.protectionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumericUpDown)).BeginInit();
            this.mStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // purseTextBox
            // 
            this.purseTextBox.Location = new System.Drawing.Point(125, 47);
            this.purseTextBox.Name = "purseTextBox";
            this.purseTextBox.ReadOnly = true;
            this.purseTextBox.Size = new System.Drawing.Size(131, 20);
            this.purseTextBox.TabIndex = 4;
            // 
            // amountTextBox
            // 
            this.amountTextBox.Location = new System.Drawing.Point(126, 73);
            this.amountTextBox.Name = "amountTextBox";
            this.amountTextBox.ReadOnly = true;
            this.amountTextBox.Size = new System.Drawing.Size(130, 20);
            this.amountTextBox.TabIndex = 6;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(126, 99);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.Size = new System.Drawing.Size(130, 20);
            this.descriptionTextBox.TabIndex = 8;
            // 
            // invoiceNumberTextBox
            // 
            this.invoiceNumberTextBox.Location = new System.Drawing.Point(126, 125);
            this.invoiceNumberTextBox.Name = "invoiceNumberTextBox";
            this.invoiceNumberTextBox.ReadOnly = true;
            this.invoiceNumberTextBox.Size = new System.Drawing.Size(130, 20);
            this.invoiceNumberTextBox.TabIndex = 10;
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(126, 151);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.ReadOnly = true;
            this.addressTextBox.Size = new System.Drawing.Size(130, 20);
            this.addressTextBox.TabIndex = 12;
            // 
            // payTermTextBox
            // 
            this.payTermTextBox.Location = new System.Drawing.Point(126, 177);
            this.payTermTextBox.Name = "payTermTextBox";
            this.payTermTextBox.ReadOnly = true;
            this.payTermTextBox.Size = new System.Drawing.Size(130, 20);
            this.payTermTextBox.TabIndex = 14;
            // 
            // protectionTermTextBox
            // 
            this.protectionTermTextBox.Location = new System.Drawing.Point(126, 203);
            this.protectionTermTextBox.Name = "protectionTermTextBox";
            this.protectionTermTextBox.ReadOnly = true;
            this.protectionTermTextBox.Size = new System.Drawing.Size(130, 20);
            this.protectionTermTextBox.TabIndex = 16;
            // 
            // wmIdTextBox
            // 
            this.wmIdTextBox.Location = new System.Drawing.Point(125, 21);
            this.wmIdTextBox.Name = "wmIdTextBox";
            this.wmIdTextBox.ReadOnly = true;
            this.wmIdTextBox.Size = new System.Drawing.Size(101, 20);
            this.wmIdTextBox.TabIndex = 1;
            // 
            // wmIdLabel
            // 
            this.wmIdLabel.AutoSize = true;
            this.wmIdLabel.Location = new System.Drawing.Point(16, 24);
            this.wmIdLabel.Name = "wmIdLabel";
            this.wmIdLabel.Size = new System.Drawing.Size(49, 13);
            this.wmIdLabel.TabIndex = 0;
            this.wmIdLabel.Text = "От кого:";
            // 
            // purseLabel
            // 
            this.purseLabel.AutoSize = true;
            this.purseLabel.Location = new System.Drawing.Point(16, 50);
            this.purseLabel.Name = "purseLabel";
            this.purseLabel.Size = new System.Drawing.Size(84, 13);
            this.purseLabel.TabIndex = 3;
            this.purseLabel.Text = "Для кошелька:";
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new System.Drawing.Point(16, 76);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Size = new System.Drawing.Size(44, 13);
            this.amountLabel.TabIndex = 5;
            this.amountLabel.Text = "Сумма:";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(16, 102);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(70, 13);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = "Примечание";
            // 
            // invoiceNumberLabel
            // 
            this.invoiceNumberLabel.AutoSize = true;
            this.invoiceNumberLabel.Location = new System.Drawing.Point(16, 128);
            this.invoiceNumberLabel.Name = "invoiceNumberLabel";
            this.invoiceNumberLabel.Size = new System.Drawing.Size(75, 13);
            this.invoiceNumberLabel.TabIndex = 9;
            this.invoiceNumberLabel.Text = "Номер счета:";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(16, 154);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(41, 13);
            this.addressLabel.TabIndex = 11;
            this.addressLabel.Text = "Адрес:";
            // 
            // payTermLabel
            // 
            this.payTermLabel.AutoSize = true;
            this.payTermLabel.Location = new System.Drawing.Point(16, 180);
            this.payTermLabel.Name = "payTermLabel";
            this.payTermLabel.Size = new System.Drawing.Size(75, 13);
            this.payTermLabel.TabIndex = 13;
            this.payTermLabel.Text = "Срок оплаты:";
            // 
            // protectionTermLabel
            // 
            this.protectionTermLabel.AutoSize = true;
            this.protectionTermLabel.Location = new System.Drawing.Point(16, 206);
            this.protectionTermLabel.Name = "protectionTermLabel";
            this.protectionTermLabel.Size = new System.Drawing.Size(104, 13);
            this.protectionTermLabel.TabIndex = 15;
            this.protectionTermLabel.Text = "Протекция сделки:";
            // 
            // wmIdInfoButton
            // 
            this.wmIdInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmIdInfoButton.Image")));
            this.wmIdInfoButton.Location = new System.Drawing.Point(232, 18);
            this.wmIdInfoButton.Name = "wmIdInfoButton";
            this.wmIdInfoButton.Size = new System.Drawing.Size(24, 24);
            this.wmIdInfoButton.TabIndex = 2;
            this.wmIdInfoButton.UseVisualStyleBackColor = true;
            this.wmIdInfoButton.Click += new System.EventHandler(this.wmIdInfoButton_Click);
            // 
            // infoGroupBox
            // 
            this.infoGroupBox.Controls.Add(this.descriptionTextBox);
            this.infoGroupBox.Controls.Add(this.wmIdInfoButton);
            this.infoGroupBox.Controls.Add(this.purseTextBox);
            this.infoGroupBox.Controls.Add(this.protectionTermLabel);
            this.infoGroupBox.Controls.Add(this.amountTextBox);
            this.infoGroupBox.Controls.Add(this.payTermLabel);
            this.infoGroupBox.Controls.Add(this.invoiceNumberTextBox);
            this.infoGroupBox.Controls.Add(this.addressLabel);
            this.infoGroupBox.Controls.Add(this.addressTextBox);
            this.infoGroupBox.Controls.Add(this.invoiceNumberLabel);
            this.infoGroupBox.Controls.Add(this.payTermTextBox);
            this.infoGroupBox.Controls.Add(this.descriptionLabel);
            this.infoGroupBox.Controls.Add(this.protectionTermTextBox);
            this.infoGroupBox.Controls.Add(this.amountLabel);
            this.infoGroupBox.Controls.Add(this.wmIdTextBox);
            this.infoGroupBox.Controls.Add(this.purseLabel);
            this.infoGroupBox.Controls.Add(this.wmIdLabel);
            this.infoGroupBox.Location = new System.Drawing.Point(258, 13);
            this.infoGroupBox.Name = "infoGroupBox";
            this.infoGroupBox.Size = new System.Drawing.Size(273, 241);
            this.infoGroupBox.TabIndex = 4;
            this.infoGroupBox.TabStop = false;
            this.infoGroupBox.Text = "Входящий счет";
            // 
            // mPanel
            // 
            this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel.Controls.Add(this.fromLabel);
            this.mPanel.Controls.Add(this.protectionCheckBox);
            this.mPanel.Controls.Add(this.fromComboBox);
            this.mPanel.Controls.Add(this.protectionGroupBox);
            this.mPanel.Controls.Add(this.infoGroupBox);
            this.mPanel.Location = new System.Drawing.Point(13, 14);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(550, 274);
            this.mPanel.TabIndex = 0;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fromLabel.Location = new System.Drawing.Point(13, 17);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(71, 13);
            this.fromLabel.TabIndex = 0;
            this.fromLabel.Text = "Платить с:";
            // 
            // protectionCheckBox
            // 
            this.protectionCheckBox.AutoSize = true;
            this.protectionCheckBox.Enabled = false;
            this.protectionCheckBox.Location = new System.Drawing.Point(16, 47);
            this.protectionCheckBox.Name = "protectionCheckBox";
            this.protectionCheckBox.Size = new System.Drawing.Size(196, 17);
            this.protectionCheckBox.TabIndex = 2;
            this.protectionCheckBox.Text = "&Использовать протекцию сделки";
            this.protectionCheckBox.UseVisualStyleBackColor = true;
            this.protectionCheckBox.CheckedChanged += new System.EventHandler(this.protectionCheckBox_CheckedChanged);
            // 
            // fromComboBox
            // 
            this.fromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromComboBox.FormattingEnabled = true;
            this.fromComboBox.Location = new System.Drawing.Point(98, 14);
            this.fromComboBox.MaxLength = 13;
            this.fromComboBox.Name = "fromComboBox";
            this.fromComboBox.Size = new System.Drawing.Size(133, 21);
            this.fromComboBox.TabIndex = 1;
            this.fromComboBox.Validated += new System.EventHandler(this.fromComboBox_Validated);
            // 
            // protectionGroupBox
            // 
            this.protectionGroupBox.Controls.Add(this.codeTextBox);
            this.protectionGroupBox.Controls.Add(this.periodLabel);
            this.protectionGroupBox.Controls.Add(this.periodNumericUpDown);
            this.protectionGroupBox.Controls.Add(this.codeLabel);
            this.protectionGroupBox.Enabled = false;
            this.protectionGroupBox.Location = new System.Drawing.Point(16, 70);
            this.protectionGroupBox.Name = "protectionGroupBox";
            this.protectionGroupBox.Size = new System.Drawing.Size(215, 84);
            this.protectionGroupBox.TabIndex = 3;
            this.protectionGroupBox.TabStop = false;
            this.protectionGroupBox.Text = "Протекция сделки";
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(124, 48);
            this.codeTextBox.MaxLength = 255;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(76, 20);
            this.codeTextBox.TabIndex = 3;
            // 
            // periodLabel
            // 
            this.periodLabel.AutoSize = true;
            this.periodLabel.Location = new System.Drawing.Point(9, 24);
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Size = new System.Drawing.Size(91, 13);
            this.periodLabel.TabIndex = 0;
            this.periodLabel.Text = "Срок протекции:";
            // 
            // periodNumericUpDown
            // 
            this.periodNumericUpDown.Location = new System.Drawing.Point(124, 22);
            this.periodNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.periodNumericUpDown.Name = "periodNumericUpDown";
            this.periodNumericUpDown.Size = new System.Drawing.Size(76, 20);
            this.periodNumericUpDown.TabIndex = 1;
            this.periodNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Location = new System.Drawing.Point(9, 51);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(29, 13);
            this.codeLabel.TabIndex = 2;
            this.codeLabel.Text = "Код:";
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 343);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(582, 22);
            this.mStatusStrip.TabIndex = 3;
            // 
            // mToolStripProgressBar
            // 
            this.mToolStripProgressBar.Name = "mToolStripProgressBar";
            this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.mToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.mToolStripProgressBar.Visible = false;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(407, 304);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&Оплатить";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(488, 304);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mTimer
            // 
            this.mTimer.Interval = 250;
            this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
            // 
            // mBackgroundWorker
            // 
            this.mBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mBackgroundWorker_DoWork);
            this.mBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mBackgroundWorker_RunWorkerCompleted);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // PayInvoiceForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(582, 365);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.mPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayInvoiceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Оплатить счет";
            this.Load += new System.EventHandler(this.PayInvoiceForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PayInvoiceForm_FormClosing);
            this.infoGroupBox.ResumeLayout(false);
            this.infoGroupBox.PerformLayout();
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.protectionGroupBox.ResumeLayout(false);
            this.protectionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumericUpDown)).EndInit();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void PayInvoiceForm_Load(object sender, EventArgs e)
        {
            if (this._purseList != null)
            {
                // Only purses of the invoice's store purse type can pay it, so others are left out
                // of the combo box.
                Purse.PurseType neededType = this._invoice.StorePurse.Type;
                bool isPurseExisted = false;

                foreach (Purse p in this._purseList)
                {
                    if (neededType == p.Type)
                    {
                        this.fromComboBox.Items.Add(p);
                        isPurseExisted = true;
                    }
                }

                // With no matching purse the user is told, the form closes, and the return skips
                // filling the invoice fields.
                if (!isPurseExisted)
                {
                    ErrorForm.ShowMessage(this, "Нет ни одного кошелька заданного типа! " +
                        "Сначала получите список кошельков.", "Для осуществления операции необходим как минимум " +
                            "один рабочий кошелек типа " + neededType + ".");

                    this.Close();
                    return;
                }

                if (this.fromComboBox.Items.Count > 0)
                {
                    // Selecting the first item gives the combo box the text that
                    // fromComboBox_Validated later parses.
                    this.fromComboBox.SelectedIndex = 0;
                }
            }

            // A period of zero leaves protection unavailable, because the check box stays
            // disabled.
            if (this._invoice.Period > 0)
            {
                this.protectionCheckBox.Enabled = true;
            }

            // With a Period of 0 the spinner's range becomes 0..0.
            this.periodNumericUpDown.Maximum = this._invoice.Period;
            // Invariant culture keeps the number format the same under every locale.
            this.amountTextBox.Text = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", this._invoice.Amount, this._invoice.StorePurse.Type);
            this.purseTextBox.Text = this._invoice.StorePurse.ToString();
            this.descriptionTextBox.Text = this._invoice.Desc;
            this.invoiceNumberTextBox.Text = this._invoice.Id.ToString();
            this.addressTextBox.Text = this._invoice.Address;
            this.payTermTextBox.Text = this._invoice.Expiration.ToString();
            this.protectionTermTextBox.Text = this._invoice.Period.ToString();
            this.wmIdTextBox.Text = this._invoice.StoreWmId.ToString();
        }

        private void wmIdInfoButton_Click(object sender, EventArgs e)
        {
            // Opens as a separate, non-modal window, so it is not closed together with this form.
            IdRequestForm ifrm = new IdRequestForm(this._invoice.StoreWmId);
            ifrm.Show();
        }

        private void protectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.protectionCheckBox.Checked)
            {
                // Setting 1 needs a Maximum of at least 1, which holds because the check box is
                // enabled only when Period > 0.
                this.periodNumericUpDown.Value = 1;
                this.periodNumericUpDown.Minimum = 1;
                this.protectionGroupBox.Enabled = true;
                return;
            }

            // Minimum is lowered before Value is set to 0; otherwise 0 would be below a Minimum of
            // 1 and the setter would throw.
            this.periodNumericUpDown.Minimum = 0;
            this.periodNumericUpDown.Value = 0;
            this.protectionGroupBox.Enabled = false;
        }

        private void fromComboBox_Validated(object sender, EventArgs e)
        {
            // The old error is cleared first, so the icon stays only when this parse fails again.
            this.mErrorProvider.SetError(this.fromComboBox, null);
            // The purse is rebuilt from the combo box text rather than taken from SelectedItem.
            this._purse = Purse.TryParse(this.fromComboBox.Text);

            if (!this._purse.HasValue || this._purse.Value.Type != this._invoice.StorePurse.Type)
            {
                this.mErrorProvider.SetIconAlignment(this.fromComboBox, ErrorIconAlignment.MiddleLeft);
                this.mErrorProvider.SetError(this.fromComboBox, "Неверно задан кошелек!");
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This runs the Validated handlers of enabled children, which refreshes _purse before
            // the check below.
            this.ValidateChildren(ValidationConstraints.Enabled);

            if (!this._purse.HasValue)
            {
                return;
            }

            // Zero means no protection. DoWork unboxes this value as a byte, so it must be boxed
            // as a byte here.
            byte protectionPeriod = 0;
            if (this.protectionCheckBox.Checked)
            {
                protectionPeriod = (byte)this.periodNumericUpDown.Value;
            }

            // Disabling both controls prevents a second submission; RunWorkerAsync on a busy
            // worker throws.
            this.mPanel.Enabled = false;
            this.okButton.Enabled = false;

            this.mTimer.Enabled = true;
            this.mToolStripProgressBar.Visible = true;

            // DoWork reads these values by index (invoice, purse, period, code), so the order must
            // match.
            this.mBackgroundWorker.RunWorkerAsync(new Object[]
            {
                this._invoice,
                this._purse,
                protectionPeriod,
                this.codeTextBox.Text
            });
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The close goes through PayInvoiceForm_FormClosing, which cancels it while a payment
            // is running.
            this.Close();
        }

        private void PayInvoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A sent request cannot be called back, so the form stays open while the worker runs;
            // its completion closes the form or shows the error.
            if (this.mBackgroundWorker.IsBusy)
                e.Cancel = true;
        }

        /// <summary>
        /// Runs off the UI thread and must not touch controls. An exception from Send reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void mBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Object[] p = (Object[])e.Argument;

            InInvoice invoice = (InInvoice)p[0];
            // Boxing a Purse? that has a value stores the plain Purse, so this cast unboxes it
            // directly.
            Purse purse = (Purse)p[1];

            byte protectionPeriod = (byte)p[2];
            String protectionCode = (string)p[3];

            if (protectionPeriod == 0)
            {
                // Code text typed while protection was off is not sent with an unprotected
                // payment.
                protectionCode = String.Empty;
            }

            TranProvider.Send(
                purse, 
                invoice.StorePurse, 
                invoice.Amount, 
                protectionPeriod, 
                protectionCode, 
                String.Empty, 
                invoice.Id);
        }

        private void mBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Controls are re-enabled before any error is shown, so the user can retry the
            // payment.
            this.mPanel.Enabled = true;
            this.okButton.Enabled = true;

            this.mTimer.Enabled = false;
            this.mToolStripProgressBar.Visible = false;

            if (e.Error != null)
            {
                ErrorForm.ShowMessage(this, e.Error);
                return;
            }

            // IsBusy is already false when this handler runs, so FormClosing lets the close
            // through.
            this.Close();
        }

        /// <summary>
        /// Every 250 ms the bar's Value grows by Step and returns to Minimum once it reaches
        /// Maximum. With the default range of 0..100 and a Step of 10, it wraps every 10 ticks.
        /// </summary>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
            {
                mToolStripProgressBar.Value += mToolStripProgressBar.Step;
            }
            else
            {
                mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
            }
        }
    }
}
