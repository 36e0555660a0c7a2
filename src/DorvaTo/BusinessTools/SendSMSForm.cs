/*
 * Shows a dialog that takes a 12-digit phone number, a message and a Z or R purse, and sends the
 * SMS on a background worker. Entering exactly 12 digits enables the message box, and a non-empty
 * message in an enabled box enables OK. OK copies the inputs on the UI thread, optionally
 * transliterates the message and passes them to the worker. The completion handler closes the form
 * on success or shows the error and leaves the form open. FormClosing blocks closing while the
 * worker runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
    /// <summary>
    /// Представляет форму отправки SMS-сообщения.
    /// </summary>
    public class SendSMSForm : Form
    {
        /// <summary>
        /// Количество символов в номере телефона, без учета билинга.
        /// </summary>
        public const int PHONE_LEN = 12;

        /// <summary>
        /// Количество латинских символов в SMS, при использовании транслита.
        /// </summary>
        public const int SMS_SIZE = 140;

        /// <summary>
        /// Holds the constructor's number, then whatever the digit box contains, even an incomplete
        /// number; OK stays disabled until it has 12 characters.
        /// </summary>
        private string _phone;

        /// <summary>
        /// Создает новый экземпляр класса SendSMSForm с заранее заданным номером.
        /// </summary>
        /// <param name="phone">Номер телефона на который отправлять SMS-сообщение
        /// в формате 12 цифр без пробелов и других разделителей</param>
        public SendSMSForm(string phone)
        {
            // Null or empty is allowed and leaves the number for the user to type; otherwise it
            // must be exactly 12 characters that parse as a long, e.g. "123456789012".
            if (!string.IsNullOrEmpty(phone))
            {
                long value;
                if (!long.TryParse(phone, out value) || (phone.Length != PHONE_LEN)) {
                    throw new ArgumentException("Неверно задан номер телефона!", "phone");
                }
            }

            // This is stored before InitializeComponent and is copied into the digit box only in
            // Load.
            _phone = phone;

            InitializeComponent();
        }

        /// <summary>
        /// With no Z or R purse the form shows an error and closes; the return stops the code below
        /// from selecting an item in an empty list.
        /// </summary>
        private void SendSMSForm_Load(object sender, EventArgs e)
        {
            List<Purse> masterZrPurses = UserSettings.CurrentInstance.GetMasterZRPurses();
            if ((masterZrPurses == null) || (masterZrPurses.Count == 0))
            {
                ErrorForm.ShowMessage(this, "Нет ни одного Z или R кошелька!", "Для отправки SMS-сообщения через сервис sms.dorvato.ru необходимо списание с кошелька Z или R типа.");
                this.Close();
                return;
            }

            foreach (Purse purse in masterZrPurses)
            {
                purseComboBox.Items.Add(purse);
            }
            // The list has at least one purse here, so okButton_Click always finds a selected
            // purse.
            purseComboBox.SelectedIndex = 0;

            if (_phone != null)
            {
                // Setting Text raises numberDigitBox_TextChanged, which enables the message box
                // when the number has 12 characters. An empty string from the constructor is not
                // null, so it is assigned as well.
                numberDigitBox.Text = _phone;
            }
        }

        /// <summary>
        /// Both branches store the text in _phone; only whether the message box is enabled depends
        /// on the length being PHONE_LEN.
        /// </summary>
        private void numberDigitBox_TextChanged(object sender, EventArgs e)
        {
            if (PHONE_LEN == numberDigitBox.Text.Length) {
                messageTextBox.Enabled = true;

                _phone = numberDigitBox.Text;
            } else {
                messageTextBox.Enabled = false;

                _phone = numberDigitBox.Text;
            }

            // Disabling the message box does not raise its TextChanged, so the OK check is run
            // directly here.
            messageTextBox_TextChanged(this, null);
        }

        /// <summary>
        /// Requires a non-empty message in an enabled box, which means a 12-digit number is
        /// present.
        /// </summary>
        private void messageTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(messageTextBox.Text) && messageTextBox.Enabled) {
                okButton.Enabled = true;
            } else {
                okButton.Enabled = false;
            }
        }

        /// <summary>
        /// Checked allows SMS_SIZE (140) characters; unchecked allows 70.
        /// </summary>
        private void transliterateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (transliterateCheckBox.Checked) {
                messageTextBox.MaxLength = SMS_SIZE;
            } else {
                messageTextBox.MaxLength = 70;
                // MaxLength does not shorten text already typed.
                if (messageTextBox.TextLength > 70) {
                    // With 100 characters typed, unchecking keeps the first 70; setting Text
                    // raises messageTextBox_TextChanged, which rechecks OK.
                    messageTextBox.Text = messageTextBox.Text.Substring(0, 70);
                }
            }
        }

        /// <summary>
        /// Locks the inputs and starts the progress animation before the send, so the user cannot
        /// change them or click again mid-request.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            mPanel.Enabled = false;
            okButton.Enabled = false;
            mTimer.Enabled = true;
            mToolStripProgressBar.Visible = true;

            // выделяем переменные для потока
            string message = messageTextBox.Text;
            // Transliteration happens on the UI thread before sending, so the worker receives the
            // final text.
            if (transliterateCheckBox.Checked)
            {
                message = Translit.Get(message);
            }

            // DoWork must not touch controls from its thread, so the values are packed here; the
            // array order (phone, message, WmId, purse) must match the casts in
            // mBackgroundWorker_DoWork.
            mBackgroundWorker.RunWorkerAsync(
                new object[] {
                    _phone,
                    message,
                    UserSettings.CurrentInstance.MasterWmId,
                    (Purse)purseComboBox.SelectedItem
                }
            );
        }

        /// <summary>
        /// Closing goes through SendSMSForm_FormClosing, which cancels while a send is running.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SendSMSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A sent request cannot be called back, so the form stays open while the worker runs;
            // its completion closes the form or shows the error.
            if (this.mBackgroundWorker.IsBusy)
                e.Cancel = true;
        }

        #region Реализация работы в отдельном потоке

        /// <summary>
        /// Runs on a worker thread. An exception from Send is caught by BackgroundWorker and
        /// reported as e.Error in mBackgroundWorker_RunWorkerCompleted.
        /// </summary>
        private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] parameters = (object[])e.Argument;

            string phone = (string)parameters[0];
            string message = (string)parameters[1];
            WmId masterWmId = (WmId)parameters[2];
            Purse purse = (Purse)parameters[3];

            SMSSender smsSender = new SMSSender(Initializer.Instance);
            smsSender.Send(phone, message, masterWmId, purse);
        }

        /// <summary>
        /// Runs on the UI thread and undoes the changes made in okButton_Click. By now IsBusy is
        /// false, so Close is not cancelled by FormClosing.
        /// </summary>
        private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mPanel.Enabled = true;
            okButton.Enabled = true;
            mTimer.Enabled = false;
            mToolStripProgressBar.Visible = false;

            // On failure the form stays open with its inputs kept, so the user can retry.
            if (e.Error != null)
            {
                ErrorForm.ShowMessage(this, e.Error);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Fires every 250 ms while a send runs, advancing the bar by Step and wrapping to Minimum
        /// once Maximum is reached.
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

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mPanel;
        private System.Windows.Forms.TextBox messageTextBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripProgressBar mToolStripProgressBar;
        private System.Windows.Forms.Timer mTimer;
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;
        private System.Windows.Forms.CheckBox transliterateCheckBox;
        private System.Windows.Forms.Label plusLabel;
        private DorvaTo.BusinessTools.Controls.DigitBox numberDigitBox;
        private System.Windows.Forms.Label purseLabel;
        private System.Windows.Forms.ComboBox purseComboBox;

        /// <summary>
        /// Disposes the components container, which owns mTimer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets Checked on the transliteration box before its CheckedChanged handler is attached,
        /// so the handler does not run during setup. The box's MaxLength of 140 matches SMS_SIZE,
        /// and the digit box's MaxLength of 12 matches PHONE_LEN.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSMSForm));
            this.mPanel = new System.Windows.Forms.Panel();
            this.purseLabel = new System.Windows.Forms.Label();
            this.purseComboBox = new System.Windows.Forms.ComboBox();
            this.plusLabel = new System.Windows.Forms.Label();
            this.numberDigitBox = new DorvaTo.BusinessTools.Controls.DigitBox();
            this.transliterateCheckBox = new System.Windows.Forms.CheckBox();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mPanel.SuspendLayout();
            this.mStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPanel
            // 
            this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel.Controls.Add(this.purseLabel);
            this.mPanel.Controls.Add(this.purseComboBox);
            this.mPanel.Controls.Add(this.plusLabel);
            this.mPanel.Controls.Add(this.numberDigitBox);
            this.mPanel.Controls.Add(this.transliterateCheckBox);
            this.mPanel.Controls.Add(this.messageTextBox);
            this.mPanel.Controls.Add(this.phoneLabel);
            this.mPanel.Location = new System.Drawing.Point(14, 13);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(260, 167);
            this.mPanel.TabIndex = 0;
            // 
            // purseLabel
            // 
            this.purseLabel.AutoSize = true;
            this.purseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.purseLabel.Location = new System.Drawing.Point(10, 41);
            this.purseLabel.Name = "purseLabel";
            this.purseLabel.Size = new System.Drawing.Size(78, 13);
            this.purseLabel.TabIndex = 5;
            this.purseLabel.Text = "Оплатить с:";
            // 
            // purseComboBox
            // 
            this.purseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.purseComboBox.FormattingEnabled = true;
            this.purseComboBox.Location = new System.Drawing.Point(98, 38);
            this.purseComboBox.MaxLength = 13;
            this.purseComboBox.Name = "purseComboBox";
            this.purseComboBox.Size = new System.Drawing.Size(146, 21);
            this.purseComboBox.TabIndex = 6;
            // 
            // plusLabel
            // 
            this.plusLabel.AutoSize = true;
            this.plusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.plusLabel.Location = new System.Drawing.Point(79, 15);
            this.plusLabel.Name = "plusLabel";
            this.plusLabel.Size = new System.Drawing.Size(14, 13);
            this.plusLabel.TabIndex = 1;
            this.plusLabel.Text = "+";
            // 
            // numberDigitBox
            // 
            this.numberDigitBox.Location = new System.Drawing.Point(98, 12);
            this.numberDigitBox.MaxLength = 12;
            this.numberDigitBox.Name = "numberDigitBox";
            this.numberDigitBox.Size = new System.Drawing.Size(146, 20);
            this.numberDigitBox.TabIndex = 2;
            this.numberDigitBox.TextChanged += new System.EventHandler(this.numberDigitBox_TextChanged);
            // 
            // transliterateCheckBox
            // 
            this.transliterateCheckBox.AutoSize = true;
            this.transliterateCheckBox.Checked = true;
            this.transliterateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.transliterateCheckBox.Location = new System.Drawing.Point(13, 140);
            this.transliterateCheckBox.Name = "transliterateCheckBox";
            this.transliterateCheckBox.Size = new System.Drawing.Size(110, 17);
            this.transliterateCheckBox.TabIndex = 4;
            this.transliterateCheckBox.Text = "Транслитерация";
            this.transliterateCheckBox.UseVisualStyleBackColor = true;
            this.transliterateCheckBox.CheckedChanged += new System.EventHandler(this.transliterateCheckBox_CheckedChanged);
            // 
            // messageTextBox
            // 
            this.messageTextBox.Enabled = false;
            this.messageTextBox.Location = new System.Drawing.Point(13, 65);
            this.messageTextBox.MaxLength = 140;
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(231, 69);
            this.messageTextBox.TabIndex = 3;
            this.messageTextBox.TextChanged += new System.EventHandler(this.messageTextBox_TextChanged);
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.phoneLabel.Location = new System.Drawing.Point(10, 15);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(63, 13);
            this.phoneLabel.TabIndex = 0;
            this.phoneLabel.Text = "Телефон:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(199, 195);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(118, 195);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "ОК";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 233);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(287, 22);
            this.mStatusStrip.TabIndex = 3;
            // 
            // mToolStripProgressBar
            // 
            this.mToolStripProgressBar.Name = "mToolStripProgressBar";
            this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.mToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.mToolStripProgressBar.Visible = false;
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
            // SendSMSForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(287, 255);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.mPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendSMSForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отправить SMS-сообщение";
            this.Load += new System.EventHandler(this.SendSMSForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendSMSForm_FormClosing);
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
