/*
 * Collects a transfer (source purse from the supplied list, typed destination purse, amount,
 * description, optional protection) and sends it on a BackgroundWorker. Validated handlers parse
 * each input into the nullable fields and mark failures with the error provider. The OK button
 * reruns validation and starts the worker only when every field holds a value. While the worker
 * runs, the panel and OK button are disabled, the timer animates the progress bar and closing is
 * refused. Completion re-enables the controls and then either closes the form or shows the error.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SydaLin.Types;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo;

namespace DorvaTo.BusinessTools
	{
	internal partial class TransferForm : Form
		{
		/// <summary>
		/// Title captured at load, so each destination edit rebuilds the title from it instead of
		/// appending to the last one.
		/// </summary>
		private string _text;
		private List<Purse> _purseList;
		/// <summary>
		/// Null means the input is missing or failed to parse; okButton_Click sends nothing while
		/// any of these is null.
		/// </summary>
		private Purse? _fromPurse;
		private Purse? _toPurse;
		private Amount? _amount;

		#region --- Конструктор ---

		public TransferForm(Purse? fromPurse, List<Purse> purseList)
			{
			InitializeComponent();
			_purseList = purseList;
			_fromPurse = fromPurse;
			}
		
		#endregion

		#region --- Методы ---

		#region Реакция на события

		#region Events of Form

		private void TransferForm_Load(object sender, EventArgs e)
			{
			_text = Text;
			// With no purse to send from, the form shows the message and closes itself at once.
			if (_purseList == null || _purseList.Count == 0)
				{
				ErrorForm.ShowMessage(this, "Нет ни одного кошелька! Сначала получите список кошельков.", "Для осуществления операции необходим как минимум один рабочий кошелек.");
				Close();
				return;
				}
			if (_purseList != null && _purseList.Count != 0)
				{
				foreach (Purse purse in _purseList)
					fromComboBox.Items.Add(purse);
				fromComboBox.SelectedIndex = 0;
				}
			// A purse passed by the caller replaces the default selection of the first item.
			if (_fromPurse != null)
				fromComboBox.SelectedItem = _fromPurse.Value;
			}

		#endregion

		#region Events of Control

		private void toTextBox_TextChanged(object sender, EventArgs e)
			{
			// The info button is enabled only while the text parses, so toInfoButton_Click
			// receives a parsed purse.
			Text = string.Format(CultureInfo.InvariantCulture, "{0} на {1}", _text, toTextBox.Text);
			_toPurse = Purse.TryParse(toTextBox.Text);
			if (_toPurse != null)
				toInfoButton.Enabled = true;
			else
				toInfoButton.Enabled = false;
			}

		[SuppressMessage("Microsoft.Security", "CA2000:DisposeObjectsBeforeLosingScope")]
		private void toInfoButton_Click(object sender, EventArgs e)
			{
			FindWmIdForm findWmIdForm = new FindWmIdForm(_toPurse);
			findWmIdForm.Show();
			}

		private void protectionCheckBox_CheckedChanged(object sender, EventArgs e)
			{
			if (protectionCheckBox.Checked)
				{
				periodNumericUpDown.Value = 1;
				periodNumericUpDown.Minimum = 1;
				protectionGroupBox.Enabled = true;
				}
			else
				{
				// Minimum is lowered before Value is set to 0, because NumericUpDown throws when
				// Value is set below Minimum. In the checked branch Value becomes 1 before Minimum
				// rises to 1.
				periodNumericUpDown.Minimum = 0;
				periodNumericUpDown.Value = 0;
				protectionGroupBox.Enabled = false;
				}
			}

		private void toTextBox_Validated(object sender, EventArgs e)
			{
			// Clearing first removes an earlier error icon once the input becomes valid; the other
			// Validated handlers follow the same order.
			mErrorProvider.SetError(toTextBox, null);
			_toPurse = Purse.TryParse(toTextBox.Text);
			if (_toPurse == null)
				{
				mErrorProvider.SetIconAlignment(toTextBox, ErrorIconAlignment.MiddleLeft);
				mErrorProvider.SetError(toTextBox, "Неверно задан кошелек!");
				}
			}

		private void fromComboBox_Validated(object sender, EventArgs e)
			{
			mErrorProvider.SetError(fromComboBox, null);
			// The source purse is re-read by parsing the combo box's displayed text, not taken
			// from SelectedItem.
			_fromPurse = Purse.TryParse(fromComboBox.Text);
			if (_fromPurse == null)
				{
				mErrorProvider.SetIconAlignment(fromComboBox, ErrorIconAlignment.MiddleLeft);
				mErrorProvider.SetError(fromComboBox, "Неверно задан кошелек!");
				}
			}

		private void amountTextBox_Validated(object sender, EventArgs e)
			{
			mErrorProvider.SetError(amountTextBox, null);
			_amount = Amount.TryParse(amountTextBox.Text);
			if (_amount == null)
				{
				mErrorProvider.SetIconAlignment(amountTextBox, ErrorIconAlignment.MiddleLeft);
				mErrorProvider.SetError(amountTextBox, "Неверно задана сумма!");
				}
			}

		private void descriptionTextBox_Validated(object sender, EventArgs e)
			{
			mErrorProvider.SetError(descriptionTextBox, null);
			if (string.IsNullOrEmpty(descriptionTextBox.Text))
				{
				mErrorProvider.SetIconAlignment(descriptionTextBox, ErrorIconAlignment.MiddleLeft);
				mErrorProvider.SetError(descriptionTextBox, "Нет описания!");
				}
			}

		private void okButton_Click(object sender, EventArgs e)
			{
			// Raises the Validated handlers of the enabled controls, so the fields and error icons
			// are current even for inputs the user never left.
			ValidateChildren(ValidationConstraints.Enabled);
			if (_toPurse == null || _fromPurse == null || _amount == null || string.IsNullOrEmpty(descriptionTextBox.Text))
				return;
			mPanel.Enabled = false;
			okButton.Enabled = false;
			mTimer.Enabled = true;
			mToolStripProgressBar.Visible = true;
			// DoWork unpacks this array by index, so the order must match. A boxed non-null Purse?
			// becomes a boxed Purse, so the casts there succeed. The period fits a byte because
			// the up-down maximum is 255.
			mBackgroundWorker.RunWorkerAsync(new object[] { _toPurse, _fromPurse, _amount, descriptionTextBox.Text, (byte)periodNumericUpDown.Value, codeTextBox.Text });
			}

		private void cancelButton_Click(object sender, EventArgs e)
			{
			Close();
			}

		private void TransferForm_FormClosing(object sender, FormClosingEventArgs e)
			{
			// A sent request cannot be called back, so the form stays open while the worker runs;
			// its completion closes the form or shows the error.
			if (mBackgroundWorker.IsBusy)
				e.Cancel = true;
			}
		
		#endregion

		#region Events of BackgroundWorker

		private void mBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
			{
			object[] argument = (object[])e.Argument;
			Purse toPurse = (Purse)argument[0];
			Purse fromPurse = (Purse)argument[1];
			Amount amount = (Amount)argument[2];
			string description = (string)argument[3];
			byte protectionPeriod = (byte)argument[4];
			string protectionCode = (string)argument[5];
			// Runs on the worker thread; an exception from Send arrives in e.Error of the
			// completion handler.
			TranProvider.Send(fromPurse, toPurse, amount, protectionPeriod, protectionCode, description, 0L);
			}

		private void mBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
			{
			mPanel.Enabled = true;
			okButton.Enabled = true;
			mTimer.Enabled = false;
			mToolStripProgressBar.Visible = false;
			// On error the form stays open with its inputs enabled again, so the user can correct
			// them and retry.
			if (e.Error != null)
				ErrorForm.ShowMessage(this, e.Error);
			else
				Close();
			}
		
		#endregion

		#region Events of Timer

		private void mTimer_Tick(object sender, EventArgs e)
			{
			// Steps the bar up to Maximum, then wraps it back to Minimum.
			if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
				mToolStripProgressBar.Value += mToolStripProgressBar.Step;
			else
				mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
			}
		
		#endregion
		#endregion

		#endregion
		} // TransferForm
	} // DorvaTo.BusinessTools


namespace DorvaTo.BusinessTools
	{
	partial class TransferForm
		{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
			{
			// The timer and error provider were created with this container, so disposing it
			// releases them.
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferForm));
			this.mPanel = new System.Windows.Forms.Panel();
			this.protectionCheckBox = new System.Windows.Forms.CheckBox();
			this.protectionGroupBox = new System.Windows.Forms.GroupBox();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.periodLabel = new System.Windows.Forms.Label();
			this.periodNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.codeLabel = new System.Windows.Forms.Label();
			this.toTextBox = new System.Windows.Forms.TextBox();
			this.toInfoButton = new System.Windows.Forms.Button();
			this.amountTextBox = new System.Windows.Forms.TextBox();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.amountLabel = new System.Windows.Forms.Label();
			this.fromComboBox = new System.Windows.Forms.ComboBox();
			this.toLabel = new System.Windows.Forms.Label();
			this.fromLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.mStatusStrip = new System.Windows.Forms.StatusStrip();
			this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.mTimer = new System.Windows.Forms.Timer(this.components);
			this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mPanel.SuspendLayout();
			this.protectionGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.periodNumericUpDown)).BeginInit();
			this.mStatusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mPanel
			// 
			this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanel.Controls.Add(this.protectionCheckBox);
			this.mPanel.Controls.Add(this.protectionGroupBox);
			this.mPanel.Controls.Add(this.toTextBox);
			this.mPanel.Controls.Add(this.toInfoButton);
			this.mPanel.Controls.Add(this.amountTextBox);
			this.mPanel.Controls.Add(this.descriptionTextBox);
			this.mPanel.Controls.Add(this.descriptionLabel);
			this.mPanel.Controls.Add(this.amountLabel);
			this.mPanel.Controls.Add(this.fromComboBox);
			this.mPanel.Controls.Add(this.toLabel);
			this.mPanel.Controls.Add(this.fromLabel);
			this.mPanel.Location = new System.Drawing.Point(12, 12);
			this.mPanel.Name = "mPanel";
			this.mPanel.Size = new System.Drawing.Size(246, 257);
			this.mPanel.TabIndex = 0;
			// 
			// protectionCheckBox
			// 
			this.protectionCheckBox.AutoSize = true;
			this.protectionCheckBox.Location = new System.Drawing.Point(13, 131);
			this.protectionCheckBox.Name = "protectionCheckBox";
			this.protectionCheckBox.Size = new System.Drawing.Size(196, 17);
			this.protectionCheckBox.TabIndex = 9;
			this.protectionCheckBox.Text = "Использовать протекцию сделки";
			this.protectionCheckBox.UseVisualStyleBackColor = true;
			this.protectionCheckBox.CheckedChanged += new System.EventHandler(this.protectionCheckBox_CheckedChanged);
			// 
			// protectionGroupBox
			// 
			this.protectionGroupBox.Controls.Add(this.codeTextBox);
			this.protectionGroupBox.Controls.Add(this.periodLabel);
			this.protectionGroupBox.Controls.Add(this.periodNumericUpDown);
			this.protectionGroupBox.Controls.Add(this.codeLabel);
			this.protectionGroupBox.Enabled = false;
			this.protectionGroupBox.Location = new System.Drawing.Point(13, 154);
			this.protectionGroupBox.Name = "protectionGroupBox";
			this.protectionGroupBox.Size = new System.Drawing.Size(215, 84);
			this.protectionGroupBox.TabIndex = 10;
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
			// toTextBox
			// 
			this.toTextBox.Location = new System.Drawing.Point(107, 14);
			this.toTextBox.MaxLength = 13;
			this.toTextBox.Name = "toTextBox";
			this.toTextBox.Size = new System.Drawing.Size(91, 20);
			this.toTextBox.TabIndex = 1;
			this.toTextBox.TextChanged += new System.EventHandler(this.toTextBox_TextChanged);
			this.toTextBox.Validated += new System.EventHandler(this.toTextBox_Validated);
			// 
			// toInfoButton
			// 
			this.toInfoButton.Enabled = false;
			this.toInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("toInfoButton.Image")));
			this.toInfoButton.Location = new System.Drawing.Point(204, 12);
			this.toInfoButton.Name = "toInfoButton";
			this.toInfoButton.Size = new System.Drawing.Size(24, 24);
			this.toInfoButton.TabIndex = 2;
			this.toInfoButton.UseVisualStyleBackColor = true;
			this.toInfoButton.Click += new System.EventHandler(this.toInfoButton_Click);
			// 
			// amountTextBox
			// 
			this.amountTextBox.Location = new System.Drawing.Point(107, 69);
			this.amountTextBox.MaxLength = 16;
			this.amountTextBox.Name = "amountTextBox";
			this.amountTextBox.Size = new System.Drawing.Size(121, 20);
			this.amountTextBox.TabIndex = 6;
			this.amountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amountTextBox.Validated += new System.EventHandler(this.amountTextBox_Validated);
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(107, 95);
			this.descriptionTextBox.MaxLength = 255;
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Size = new System.Drawing.Size(121, 20);
			this.descriptionTextBox.TabIndex = 8;
			this.descriptionTextBox.Validated += new System.EventHandler(this.descriptionTextBox_Validated);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.descriptionLabel.Location = new System.Drawing.Point(10, 98);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(84, 13);
			this.descriptionLabel.TabIndex = 7;
			this.descriptionLabel.Text = "Примечание:";
			// 
			// amountLabel
			// 
			this.amountLabel.AutoSize = true;
			this.amountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.amountLabel.Location = new System.Drawing.Point(10, 72);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.Size = new System.Drawing.Size(50, 13);
			this.amountLabel.TabIndex = 5;
			this.amountLabel.Text = "Сумма:";
			// 
			// fromComboBox
			// 
			this.fromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fromComboBox.FormattingEnabled = true;
			this.fromComboBox.Location = new System.Drawing.Point(107, 42);
			this.fromComboBox.Name = "fromComboBox";
			this.fromComboBox.Size = new System.Drawing.Size(121, 21);
			this.fromComboBox.TabIndex = 4;
			this.fromComboBox.Validated += new System.EventHandler(this.fromComboBox_Validated);
			// 
			// toLabel
			// 
			this.toLabel.AutoSize = true;
			this.toLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.toLabel.Location = new System.Drawing.Point(10, 18);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(39, 13);
			this.toLabel.TabIndex = 0;
			this.toLabel.Text = "Куда:";
			// 
			// fromLabel
			// 
			this.fromLabel.AutoSize = true;
			this.fromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.fromLabel.Location = new System.Drawing.Point(10, 45);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(53, 13);
			this.fromLabel.TabIndex = 3;
			this.fromLabel.Text = "Откуда:";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(183, 287);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(102, 287);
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
			this.mStatusStrip.Location = new System.Drawing.Point(0, 326);
			this.mStatusStrip.Name = "mStatusStrip";
			this.mStatusStrip.Size = new System.Drawing.Size(271, 22);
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
			// mErrorProvider
			// 
			this.mErrorProvider.ContainerControl = this;
			// 
			// TransferForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(271, 348);
			this.Controls.Add(this.mStatusStrip);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.mPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransferForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Перевод средств";
			this.Load += new System.EventHandler(this.TransferForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferForm_FormClosing);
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

		#endregion

		private System.Windows.Forms.Panel mPanel;
		private Label toLabel;
		private Label fromLabel;
		private ComboBox fromComboBox;
		private Label descriptionLabel;
		private Label amountLabel;
		private TextBox descriptionTextBox;
		private Label codeLabel;
		private NumericUpDown periodNumericUpDown;
		private Label periodLabel;
		private TextBox codeTextBox;
		private Button cancelButton;
		private Button okButton;
		private StatusStrip mStatusStrip;
		private ToolStripProgressBar mToolStripProgressBar;
		private Timer mTimer;
		private System.ComponentModel.BackgroundWorker mBackgroundWorker;
		private TextBox amountTextBox;
		private ErrorProvider mErrorProvider;
		private Button toInfoButton;
		private TextBox toTextBox;
		private GroupBox protectionGroupBox;
		private CheckBox protectionCheckBox;
		} // TransferForm
	} // DorvaTo.BusinessTools
