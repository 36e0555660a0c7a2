/*
 * Builds a dialog that grants a trust on one of the user's purses: issuing invoices, checking the
 * balance, viewing history and transferring funds within four limit amounts. Load fills the purse
 * list, and when an existing trust is passed it pre-fills every field from that trust. Each
 * input's Validated handler parses its text into a nullable field and shows an error icon when
 * parsing fails. The OK button forces validation, checks those fields and hands a snapshot of them
 * to a background worker that sends the request through SydaLin.X15c. While the worker runs, the
 * panel is disabled, a timer animates the progress bar and closing is refused; completion either
 * shows the error or closes the dialog.
 */
namespace DorvaTo.BusinessTools
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DorvaTo.BusinessTools.Controls;
    using DorvaTo.BusinessTools.BO;
    using DorvaTo.BusinessTools.RenroVo.Internal;
    using SydaLin;
    using SydaLin.Types;

    public class CreateTrustForm : Form
    {
        private IContainer components = null;
        private Panel mPanel;
        private GroupBox limitsGroupBox;
        private Label limitLabel;
        private CheckBox transHistCheckBox;
        private CheckBox purseCheckBox;
        private CheckBox transCheckBox;
        private CheckBox invCheckBox;
        private Label monthLimitLabel;
        private Label weekLimitLabel;
        private Label dayLimitLabel;
        private TextBox monthLimitTextBox;
        private TextBox weekLimitTextBox;
        private TextBox dayLimitTextBox;
        private TextBox limitTextBox;
        private DigitBox wmIdDigitTextBox;
        private Label wmIdLabel;
        private ComboBox purseComboBox;
        private Label purseLabel;
        private Button wmIdInfoButton;
        private StatusStrip mStatusStrip;
        private Button okButton;
        private Button cancelButton;
        private ToolStripProgressBar mToolStripProgressBar;
        private BackgroundWorker mBackgroundWorker;
        private Timer mTimer;
        /// <summary>
        /// Comes from the constructor and is passed as the second argument of Send; the identifier
        /// typed into the form becomes _master, the first argument.
        /// </summary>
        private WmId? _slaveWmId;
        /// <summary>
        /// A null or empty list makes Load show a message and close the dialog.
        /// </summary>
        private List<PurseInfo2> _purseList;
        /// <summary>
        /// When set, Load selects this trust's purse and copies its flags and limits into the
        /// controls.
        /// </summary>
        private Trust? _trust;
        /// <summary>
        /// The title is captured in Load, so each TextChanged rebuilds it from this base instead of
        /// appending to the previous suffix.
        /// </summary>
        private string _text;

        private ErrorProvider mErrorProvider;
        /// <summary>
        /// These fields are filled only by the Validated handlers and hold null while their input
        /// is invalid, so okButton_Click can tell which inputs are usable.
        /// </summary>
        private WmId? _master;
        private Purse? _purse;
        private Amount? _limitAmount;
        private Amount? _dayLimitAmount;
        private Amount? _weekLimitAmount;
        private Amount? _monthLimitAmount;

        #region Dispose
        /// <summary>
        /// components owns the timer and the error provider, which are created with this.components
        /// in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// limitsGroupBox and wmIdInfoButton start disabled; transCheckBox_CheckedChanged and
        /// wmIdDigitTextBox_TextChanged switch them on later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTrustForm));
            this.mPanel = new System.Windows.Forms.Panel();
            this.purseComboBox = new System.Windows.Forms.ComboBox();
            this.purseLabel = new System.Windows.Forms.Label();
            this.wmIdInfoButton = new System.Windows.Forms.Button();
            this.wmIdDigitTextBox = new DorvaTo.BusinessTools.Controls.DigitBox();
            this.wmIdLabel = new System.Windows.Forms.Label();
            this.limitsGroupBox = new System.Windows.Forms.GroupBox();
            this.monthLimitTextBox = new System.Windows.Forms.TextBox();
            this.monthLimitLabel = new System.Windows.Forms.Label();
            this.weekLimitTextBox = new System.Windows.Forms.TextBox();
            this.weekLimitLabel = new System.Windows.Forms.Label();
            this.dayLimitTextBox = new System.Windows.Forms.TextBox();
            this.dayLimitLabel = new System.Windows.Forms.Label();
            this.limitLabel = new System.Windows.Forms.Label();
            this.limitTextBox = new System.Windows.Forms.TextBox();
            this.transHistCheckBox = new System.Windows.Forms.CheckBox();
            this.purseCheckBox = new System.Windows.Forms.CheckBox();
            this.transCheckBox = new System.Windows.Forms.CheckBox();
            this.invCheckBox = new System.Windows.Forms.CheckBox();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mPanel.SuspendLayout();
            this.limitsGroupBox.SuspendLayout();
            this.mStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanel
            // 
            this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel.Controls.Add(this.purseComboBox);
            this.mPanel.Controls.Add(this.purseLabel);
            this.mPanel.Controls.Add(this.wmIdInfoButton);
            this.mPanel.Controls.Add(this.wmIdDigitTextBox);
            this.mPanel.Controls.Add(this.wmIdLabel);
            this.mPanel.Controls.Add(this.limitsGroupBox);
            this.mPanel.Controls.Add(this.transHistCheckBox);
            this.mPanel.Controls.Add(this.purseCheckBox);
            this.mPanel.Controls.Add(this.transCheckBox);
            this.mPanel.Controls.Add(this.invCheckBox);
            this.mPanel.Location = new System.Drawing.Point(12, 12);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(335, 317);
            this.mPanel.TabIndex = 0;
            // 
            // purseComboBox
            // 
            this.purseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.purseComboBox.FormattingEnabled = true;
            this.purseComboBox.Location = new System.Drawing.Point(118, 38);
            this.purseComboBox.MaxLength = 13;
            this.purseComboBox.Name = "purseComboBox";
            this.purseComboBox.Size = new System.Drawing.Size(200, 21);
            this.purseComboBox.TabIndex = 4;
            this.purseComboBox.Validated += new System.EventHandler(this.purseComboBox_Validated);
            // 
            // purseLabel
            // 
            this.purseLabel.AutoSize = true;
            this.purseLabel.Location = new System.Drawing.Point(10, 41);
            this.purseLabel.Name = "purseLabel";
            this.purseLabel.Size = new System.Drawing.Size(55, 13);
            this.purseLabel.TabIndex = 3;
            this.purseLabel.Text = "Кошелек:";
            // 
            // wmIdInfoButton
            // 
            this.wmIdInfoButton.Enabled = false;
            this.wmIdInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmIdInfoButton.Image")));
            this.wmIdInfoButton.Location = new System.Drawing.Point(294, 9);
            this.wmIdInfoButton.Name = "wmIdInfoButton";
            this.wmIdInfoButton.Size = new System.Drawing.Size(24, 24);
            this.wmIdInfoButton.TabIndex = 2;
            this.wmIdInfoButton.UseVisualStyleBackColor = true;
            this.wmIdInfoButton.Click += new System.EventHandler(this.wmIdInfoButton_Click);
            // 
            // wmIdDigitTextBox
            // 
            this.wmIdDigitTextBox.Location = new System.Drawing.Point(118, 10);
            this.wmIdDigitTextBox.MaxLength = 12;
            this.wmIdDigitTextBox.Name = "wmIdDigitTextBox";
            this.wmIdDigitTextBox.Size = new System.Drawing.Size(170, 20);
            this.wmIdDigitTextBox.TabIndex = 1;
            this.wmIdDigitTextBox.TextChanged += new System.EventHandler(this.wmIdDigitTextBox_TextChanged);
            this.wmIdDigitTextBox.Validated += new System.EventHandler(this.wmIdDigitTextBox_Validated);
            // 
            // wmIdLabel
            // 
            this.wmIdLabel.AutoSize = true;
            this.wmIdLabel.Location = new System.Drawing.Point(10, 14);
            this.wmIdLabel.Name = "wmIdLabel";
            this.wmIdLabel.Size = new System.Drawing.Size(94, 13);
            this.wmIdLabel.TabIndex = 0;
            this.wmIdLabel.Text = "Доверять WMID:";
            // 
            // limitsGroupBox
            // 
            this.limitsGroupBox.Controls.Add(this.monthLimitTextBox);
            this.limitsGroupBox.Controls.Add(this.monthLimitLabel);
            this.limitsGroupBox.Controls.Add(this.weekLimitTextBox);
            this.limitsGroupBox.Controls.Add(this.weekLimitLabel);
            this.limitsGroupBox.Controls.Add(this.dayLimitTextBox);
            this.limitsGroupBox.Controls.Add(this.dayLimitLabel);
            this.limitsGroupBox.Controls.Add(this.limitLabel);
            this.limitsGroupBox.Controls.Add(this.limitTextBox);
            this.limitsGroupBox.Enabled = false;
            this.limitsGroupBox.Location = new System.Drawing.Point(13, 165);
            this.limitsGroupBox.Name = "limitsGroupBox";
            this.limitsGroupBox.Size = new System.Drawing.Size(305, 134);
            this.limitsGroupBox.TabIndex = 9;
            this.limitsGroupBox.TabStop = false;
            this.limitsGroupBox.Text = "Лимиты на перевод средств";
            // 
            // monthLimitTextBox
            // 
            this.monthLimitTextBox.Location = new System.Drawing.Point(136, 100);
            this.monthLimitTextBox.MaxLength = 15;
            this.monthLimitTextBox.Name = "monthLimitTextBox";
            this.monthLimitTextBox.Size = new System.Drawing.Size(155, 20);
            this.monthLimitTextBox.TabIndex = 7;
            this.monthLimitTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthLimitTextBox.Validated += new System.EventHandler(this.monthLimitTextBox_Validated);
            // 
            // monthLimitLabel
            // 
            this.monthLimitLabel.AutoSize = true;
            this.monthLimitLabel.Location = new System.Drawing.Point(10, 100);
            this.monthLimitLabel.Name = "monthLimitLabel";
            this.monthLimitLabel.Size = new System.Drawing.Size(96, 13);
            this.monthLimitLabel.TabIndex = 6;
            this.monthLimitLabel.Text = "Месячный лимит:";
            // 
            // weekLimitTextBox
            // 
            this.weekLimitTextBox.Location = new System.Drawing.Point(136, 74);
            this.weekLimitTextBox.MaxLength = 15;
            this.weekLimitTextBox.Name = "weekLimitTextBox";
            this.weekLimitTextBox.Size = new System.Drawing.Size(155, 20);
            this.weekLimitTextBox.TabIndex = 5;
            this.weekLimitTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.weekLimitTextBox.Validated += new System.EventHandler(this.weekLimitTextBox_Validated);
            // 
            // weekLimitLabel
            // 
            this.weekLimitLabel.AutoSize = true;
            this.weekLimitLabel.Location = new System.Drawing.Point(10, 74);
            this.weekLimitLabel.Name = "weekLimitLabel";
            this.weekLimitLabel.Size = new System.Drawing.Size(102, 13);
            this.weekLimitLabel.TabIndex = 4;
            this.weekLimitLabel.Text = "Недельный лимит:";
            // 
            // dayLimitTextBox
            // 
            this.dayLimitTextBox.Location = new System.Drawing.Point(136, 48);
            this.dayLimitTextBox.MaxLength = 15;
            this.dayLimitTextBox.Name = "dayLimitTextBox";
            this.dayLimitTextBox.Size = new System.Drawing.Size(155, 20);
            this.dayLimitTextBox.TabIndex = 3;
            this.dayLimitTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dayLimitTextBox.Validated += new System.EventHandler(this.dayLimitTextBox_Validated);
            // 
            // dayLimitLabel
            // 
            this.dayLimitLabel.AutoSize = true;
            this.dayLimitLabel.Location = new System.Drawing.Point(10, 48);
            this.dayLimitLabel.Name = "dayLimitLabel";
            this.dayLimitLabel.Size = new System.Drawing.Size(89, 13);
            this.dayLimitLabel.TabIndex = 2;
            this.dayLimitLabel.Text = "Дневной лимит:";
            // 
            // limitLabel
            // 
            this.limitLabel.AutoSize = true;
            this.limitLabel.Location = new System.Drawing.Point(10, 22);
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.Size = new System.Drawing.Size(92, 13);
            this.limitLabel.TabIndex = 0;
            this.limitLabel.Text = "Суточный лимит:";
            // 
            // limitTextBox
            // 
            this.limitTextBox.Location = new System.Drawing.Point(136, 22);
            this.limitTextBox.MaxLength = 15;
            this.limitTextBox.Name = "limitTextBox";
            this.limitTextBox.Size = new System.Drawing.Size(155, 20);
            this.limitTextBox.TabIndex = 1;
            this.limitTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limitTextBox.Validated += new System.EventHandler(this.limitTextBox_Validated);
            // 
            // transHistCheckBox
            // 
            this.transHistCheckBox.AutoSize = true;
            this.transHistCheckBox.Location = new System.Drawing.Point(13, 117);
            this.transHistCheckBox.Name = "transHistCheckBox";
            this.transHistCheckBox.Size = new System.Drawing.Size(203, 17);
            this.transHistCheckBox.TabIndex = 7;
            this.transHistCheckBox.Text = "Просматривать &историю операций";
            this.transHistCheckBox.UseVisualStyleBackColor = true;
            // 
            // purseCheckBox
            // 
            this.purseCheckBox.AutoSize = true;
            this.purseCheckBox.Location = new System.Drawing.Point(13, 94);
            this.purseCheckBox.Name = "purseCheckBox";
            this.purseCheckBox.Size = new System.Drawing.Size(120, 17);
            this.purseCheckBox.TabIndex = 6;
            this.purseCheckBox.Text = "Проверять &баланс";
            this.purseCheckBox.UseVisualStyleBackColor = true;
            // 
            // transCheckBox
            // 
            this.transCheckBox.AutoSize = true;
            this.transCheckBox.Location = new System.Drawing.Point(13, 140);
            this.transCheckBox.Name = "transCheckBox";
            this.transCheckBox.Size = new System.Drawing.Size(171, 17);
            this.transCheckBox.TabIndex = 8;
            this.transCheckBox.Text = "Совершать &перевод средств";
            this.transCheckBox.UseVisualStyleBackColor = true;
            this.transCheckBox.CheckedChanged += new System.EventHandler(this.transCheckBox_CheckedChanged);
            // 
            // invCheckBox
            // 
            this.invCheckBox.AutoSize = true;
            this.invCheckBox.Location = new System.Drawing.Point(13, 71);
            this.invCheckBox.Name = "invCheckBox";
            this.invCheckBox.Size = new System.Drawing.Size(121, 17);
            this.invCheckBox.TabIndex = 5;
            this.invCheckBox.Text = "Выпиcывать &счета";
            this.invCheckBox.UseVisualStyleBackColor = true;
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 378);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(362, 22);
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
            this.okButton.Location = new System.Drawing.Point(192, 342);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&Установить";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(273, 342);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mBackgroundWorker
            // 
            this.mBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mBackgroundWorker_DoWork);
            this.mBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mBackgroundWorker_RunWorkerCompleted);
            // 
            // mTimer
            // 
            this.mTimer.Interval = 250;
            this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // CreateTrustForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(362, 400);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.mPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateTrustForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Установить доверие";
            this.Load += new System.EventHandler(this.CreateTrustForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateTrustForm_FormClosing);
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.limitsGroupBox.ResumeLayout(false);
            this.limitsGroupBox.PerformLayout();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public CreateTrustForm(WmId slaveWmId, List<PurseInfo2> purseList, Trust? trust)
            : base()
        {
            // The controls must exist before anything touches them, but they are filled only in
            // Load.
            this.InitializeComponent();
            _slaveWmId = slaveWmId;
            _purseList = purseList;
            _trust = trust;
        }

        private void CreateTrustForm_Load(object sender, EventArgs e)
        {
            _text = Text;
            // Closing from inside Load ends the dialog before any control is filled.
            if (_purseList == null || _purseList.Count == 0)
            {
                ErrorForm.ShowMessage(this,
                    "Нет ни одного кошелька! Сначала получите список кошельков.",
                    "Для осуществления операции необходим как минимум один рабочий кошелек.");
                Close();
                return;
            }
            // selIndex stays 0 when there is no trust or its purse is not in the list, so the
            // first purse is selected. For example, if the trust's purse is the third item,
            // selIndex becomes 2; if the purse appears more than once, the last match wins.
            int selIndex = 0;
            int k = 0;
            foreach (PurseInfo2 pi2 in _purseList)
            {
                purseComboBox.Items.Add(pi2);
                if (_trust != null)
                {
                    if (pi2.Purse == _trust.Value.Purse)
                        selIndex = k;
                }
                k++;
            }
            purseComboBox.SelectedIndex = selIndex;
            // Setting transCheckBox.Checked raises CheckedChanged, which enables the limits group
            // when the trust allows transfers.
            if (_trust != null)
            {
                wmIdDigitTextBox.Text = _trust.Value.Master.ToString();
                invCheckBox.Checked = _trust.Value.InvTrust;
                purseCheckBox.Checked = _trust.Value.PurseTrust;
                transHistCheckBox.Checked = _trust.Value.TransHistTrust;
                transCheckBox.Checked = _trust.Value.TransTurst;
                dayLimitTextBox.Text = _trust.Value.DLimit.ToString();
                limitTextBox.Text = _trust.Value.DayLimit.ToString();
                weekLimitTextBox.Text = _trust.Value.WLimit.ToString();
                monthLimitTextBox.Text = _trust.Value.MLimit.ToString();
            }
        }

        private void wmIdDigitTextBox_TextChanged(object sender, EventArgs e)
        {
            // For example, with the base title "Установить доверие" and the input "12", the title
            // becomes "Установить доверие WMID#12".
            Text = string.Format(CultureInfo.InvariantCulture, "{0} WMID#{1}", _text, wmIdDigitTextBox.Text);
            // The info button is enabled only at exactly 12 characters, the MaxLength of the box.
            if (12 == wmIdDigitTextBox.Text.Length)
                wmIdInfoButton.Enabled = true;
            else 
                wmIdInfoButton.Enabled = false;
        }

        private void wmIdInfoButton_Click(object sender, EventArgs e)
        {
            // Parse is reached only with 12 characters, because the button is disabled otherwise;
            // the info window is shown modelessly.
            var idrf = new IdRequestForm(WmId.Parse(wmIdDigitTextBox.Text));
            idrf.Show();
        }

        private void transCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (transCheckBox.Checked)
                limitsGroupBox.Enabled = true;
            else
                limitsGroupBox.Enabled = false;
        }

        private void wmIdDigitTextBox_Validated(object sender, EventArgs e)
        {
            mErrorProvider.SetError(wmIdDigitTextBox, null);
            // Any length other than 12 clears _master, so OK will not start the request.
            if (12 != wmIdDigitTextBox.Text.Length)
            {
                _master = null;
                mErrorProvider.SetIconAlignment(wmIdDigitTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(wmIdDigitTextBox, "Неверно задана WMID!");
                return;
            }
            // TryParse can still give null here; OK then refuses to proceed, but no error icon is
            // set.
            _master = WmId.TryParse(wmIdDigitTextBox.Text);
        }

        private void purseComboBox_Validated(object sender, EventArgs e)
        {
            mErrorProvider.SetError(purseComboBox, null);
            // _purse is read from the selected PurseInfo2.
            _purse = ((PurseInfo2)purseComboBox.SelectedItem).Purse;
            if (_purse == null)
            {
                mErrorProvider.SetIconAlignment(purseComboBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(purseComboBox, "Неверно задан кошелек!");
            }
        }

        /// <summary>
        /// The four limit handlers work the same way: clear the icon, parse the text and flag a
        /// null result.
        /// </summary>
        private void limitTextBox_Validated(object sender, EventArgs e)
        {
            mErrorProvider.SetError(limitTextBox, null);
            _limitAmount = Amount.TryParse(limitTextBox.Text);
            if (_limitAmount == null)
            {
                mErrorProvider.SetIconAlignment(limitTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(limitTextBox, "Неверно задана сумма!");
            }
        }

        private void dayLimitTextBox_Validated(object sender, EventArgs e)
        {
            mErrorProvider.SetError(dayLimitTextBox, null);
            _dayLimitAmount = Amount.TryParse(dayLimitTextBox.Text);
            if (_dayLimitAmount == null)
            {
                mErrorProvider.SetIconAlignment(dayLimitTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(dayLimitTextBox, "Неверно задана сумма!");
            }
        }

        private void weekLimitTextBox_Validated(object sender, EventArgs e)
        {
            mErrorProvider.SetError(weekLimitTextBox, null);
            _weekLimitAmount = Amount.TryParse(weekLimitTextBox.Text);
            if (_weekLimitAmount == null)
            {
                mErrorProvider.SetIconAlignment(weekLimitTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(weekLimitTextBox, "Неверно задана сумма!");
            }
        }

        private void monthLimitTextBox_Validated(object sender, EventArgs e)
        {
            mErrorProvider.SetError(monthLimitTextBox, null);
            _monthLimitAmount = Amount.TryParse(monthLimitTextBox.Text);
            if (_monthLimitAmount == null)
            {
                mErrorProvider.SetIconAlignment(monthLimitTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(monthLimitTextBox, "Неверно задана сумма!");
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With ValidationConstraints.Enabled, Validated is raised only for enabled controls.
            // The limit boxes are skipped while the group is disabled, and their fields keep
            // whatever they last held.
            ValidateChildren(ValidationConstraints.Enabled);
            if (_master != null && _purse != null)
            {
                bool canAllow = true;
                // Limits matter only when transfer is checked. For example, with transfer checked
                // and the week limit unparsable, canAllow is false and nothing is sent.
                if (transCheckBox.Checked)
                    canAllow = _limitAmount != null && _dayLimitAmount != null && _weekLimitAmount != null && _monthLimitAmount != null;
                if (canAllow)
                {
                    mPanel.Enabled = false;
                    okButton.Enabled = false;
                    mTimer.Enabled = true;
                    mToolStripProgressBar.Visible = true;
                    // The values are copied on the UI thread, so the worker never reads controls.
                    // The index order of this array must match the unpacking in DoWork.
                    mBackgroundWorker.RunWorkerAsync(new object[]{ _slaveWmId, _master, _purse, invCheckBox.Checked, purseCheckBox.Checked, transHistCheckBox.Checked, transCheckBox.Checked,
                        _limitAmount, _dayLimitAmount, _weekLimitAmount, _monthLimitAmount });
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CreateTrustForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A sent request cannot be called back, so the form stays open while the worker runs;
            // its completion closes the form or shows the error.
            if (mBackgroundWorker.IsBusy)
                e.Cancel = true;
        }

        private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Indices 0–2 are the identifiers and the purse, 3–6 are the four flags, and 7–10 are
            // the limits.
            object[] p = (object[])e.Argument;
            WmId slaveWmId = (WmId)p[0];
            WmId master = (WmId)p[1];
            Purse purse = (Purse)p[2];
            bool invoices = (bool)p[3];
            bool purses = (bool)p[4];
            bool history = (bool)p[5];
            bool transfer = (bool)p[6];
            Amount limitAmount = new Amount(), daylimitAmount = new Amount(), weeklimitAmount = new Amount(), monthlimitAmount = new Amount();
            // The limits are unboxed only when transfer is set, because those entries may be null
            // and unboxing null into Amount throws.
            if (transfer)
            {
                limitAmount = (Amount)p[7];
                daylimitAmount = (Amount)p[8];
                weeklimitAmount = (Amount)p[9];
                monthlimitAmount = (Amount)p[10];
            }
            // A single request object is reused for every attempt, and each attempt reassigns all
            // of its settings before sending.
            SydaLin.X15c w15c = new SydaLin.X15c(Initializer.Instance);
            try
            {
                w15c.InvTrust = invoices;
                w15c.PurseTrust = purses;
                w15c.TransHistTrust = history;
                w15c.TransTrust = transfer;
                if (transfer)
                {
                    w15c.Limit = limitAmount;
                    w15c.DayLimit = daylimitAmount;
                    w15c.WeekLimit = weeklimitAmount;
                    w15c.MonthLimit = monthlimitAmount;
                }
                w15c.Send(master, slaveWmId, purse);
            }
            catch (SydaLin.WMException)
            {
                throw;
            }
            catch (Exception)
            {
                try
                {
                    w15c.InvTrust = invoices;
                    w15c.PurseTrust = purses;
                    w15c.TransHistTrust = history;
                    w15c.TransTrust = transfer;
                    if (transfer)
                    {
                        w15c.Limit = limitAmount;
                        w15c.DayLimit = daylimitAmount;
                        w15c.WeekLimit = weeklimitAmount;
                        w15c.MonthLimit = monthlimitAmount;
                    }
                    w15c.Send(master, slaveWmId, purse);
                }
                catch (SydaLin.WMException)
                {
                    throw;
                }
                catch (Exception)
                {
                    w15c.InvTrust = invoices;
                    w15c.PurseTrust = purses;
                    w15c.TransHistTrust = history;
                    w15c.TransTrust = transfer;
                    if (transfer)
                    {
                        w15c.Limit = limitAmount;
                        w15c.DayLimit = daylimitAmount;
                        w15c.WeekLimit = weeklimitAmount;
                        w15c.MonthLimit = monthlimitAmount;
                    }
                    w15c.Send(master, slaveWmId, purse);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and restores the controls in every case. On error the dialog stays
        /// open with its inputs intact so the user can try again.
        /// </summary>
        private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mPanel.Enabled = true;
            okButton.Enabled = true;
            mTimer.Enabled = false;
            mToolStripProgressBar.Visible = false;
            if (e.Error != null)
            {
                ErrorForm.ShowMessage(this, e.Error);
                return;
            }
            Close();
        }

        /// <summary>
        /// Every 250 ms the bar advances by Step and wraps back to Minimum once it reaches Maximum.
        /// </summary>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
                mToolStripProgressBar.Value += mToolStripProgressBar.Step;
            else
                mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
        }
    }
}
