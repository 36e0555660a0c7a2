using System.Windows.Forms;

namespace DorvaTo.BusinessTools
{
	partial class CreateInvoiceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateInvoiceForm));
            this.mPanel = new System.Windows.Forms.Panel();
            this.protectionCheckBox = new System.Windows.Forms.CheckBox();
            this.protectionGroupBox = new System.Windows.Forms.GroupBox();
            this.protectionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.protectionLabel = new System.Windows.Forms.Label();
            this.wmIdInfoButton = new System.Windows.Forms.Button();
            this.termNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.termLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.numberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.numberLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.amountLabel = new System.Windows.Forms.Label();
            this.wmIdDigitTextBox = new DorvaTo.BusinessTools.Controls.DigitBox();
            this.wmIdLabel = new System.Windows.Forms.Label();
            this.purseLabel = new System.Windows.Forms.Label();
            this.purseComboBox = new System.Windows.Forms.ComboBox();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mPanel.SuspendLayout();
            this.protectionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protectionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.termNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNumericUpDown)).BeginInit();
            this.mStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanel
            // 
            this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel.Controls.Add(this.protectionCheckBox);
            this.mPanel.Controls.Add(this.protectionGroupBox);
            this.mPanel.Controls.Add(this.wmIdInfoButton);
            this.mPanel.Controls.Add(this.termNumericUpDown);
            this.mPanel.Controls.Add(this.termLabel);
            this.mPanel.Controls.Add(this.addressTextBox);
            this.mPanel.Controls.Add(this.numberNumericUpDown);
            this.mPanel.Controls.Add(this.numberLabel);
            this.mPanel.Controls.Add(this.addressLabel);
            this.mPanel.Controls.Add(this.descriptionTextBox);
            this.mPanel.Controls.Add(this.descriptionLabel);
            this.mPanel.Controls.Add(this.amountTextBox);
            this.mPanel.Controls.Add(this.amountLabel);
            this.mPanel.Controls.Add(this.wmIdDigitTextBox);
            this.mPanel.Controls.Add(this.wmIdLabel);
            this.mPanel.Controls.Add(this.purseLabel);
            this.mPanel.Controls.Add(this.purseComboBox);
            this.mPanel.Location = new System.Drawing.Point(12, 12);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(327, 317);
            this.mPanel.TabIndex = 0;
            // 
            // protectionCheckBox
            // 
            this.protectionCheckBox.AutoSize = true;
            this.protectionCheckBox.Location = new System.Drawing.Point(13, 210);
            this.protectionCheckBox.Name = "protectionCheckBox";
            this.protectionCheckBox.Size = new System.Drawing.Size(190, 17);
            this.protectionCheckBox.TabIndex = 15;
            this.protectionCheckBox.Text = "Разрешить оплату с протекцией";
            this.protectionCheckBox.UseVisualStyleBackColor = true;
            this.protectionCheckBox.CheckedChanged += new System.EventHandler(this.protectionCheckBox_CheckedChanged);
            // 
            // protectionGroupBox
            // 
            this.protectionGroupBox.Controls.Add(this.protectionNumericUpDown);
            this.protectionGroupBox.Controls.Add(this.protectionLabel);
            this.protectionGroupBox.Enabled = false;
            this.protectionGroupBox.Location = new System.Drawing.Point(13, 237);
            this.protectionGroupBox.Name = "protectionGroupBox";
            this.protectionGroupBox.Size = new System.Drawing.Size(296, 63);
            this.protectionGroupBox.TabIndex = 16;
            this.protectionGroupBox.TabStop = false;
            this.protectionGroupBox.Text = "Протекция сделки";
            // 
            // protectionNumericUpDown
            // 
            this.protectionNumericUpDown.Location = new System.Drawing.Point(64, 25);
            this.protectionNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.protectionNumericUpDown.Name = "protectionNumericUpDown";
            this.protectionNumericUpDown.Size = new System.Drawing.Size(214, 20);
            this.protectionNumericUpDown.TabIndex = 1;
            this.protectionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // protectionLabel
            // 
            this.protectionLabel.AutoSize = true;
            this.protectionLabel.Location = new System.Drawing.Point(8, 29);
            this.protectionLabel.Name = "protectionLabel";
            this.protectionLabel.Size = new System.Drawing.Size(50, 13);
            this.protectionLabel.TabIndex = 0;
            this.protectionLabel.Text = "Срок до:";
            // 
            // wmIdInfoButton
            // 
            this.wmIdInfoButton.Enabled = false;
            this.wmIdInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmIdInfoButton.Image")));
            this.wmIdInfoButton.Location = new System.Drawing.Point(285, 11);
            this.wmIdInfoButton.Name = "wmIdInfoButton";
            this.wmIdInfoButton.Size = new System.Drawing.Size(24, 24);
            this.wmIdInfoButton.TabIndex = 2;
            this.wmIdInfoButton.UseVisualStyleBackColor = true;
            this.wmIdInfoButton.Click += new System.EventHandler(this.wmIdInfoButton_Click);
            // 
            // termNumericUpDown
            // 
            this.termNumericUpDown.Location = new System.Drawing.Point(107, 170);
            this.termNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.termNumericUpDown.Name = "termNumericUpDown";
            this.termNumericUpDown.Size = new System.Drawing.Size(202, 20);
            this.termNumericUpDown.TabIndex = 14;
            this.termNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // termLabel
            // 
            this.termLabel.AutoSize = true;
            this.termLabel.Location = new System.Drawing.Point(10, 172);
            this.termLabel.Name = "termLabel";
            this.termLabel.Size = new System.Drawing.Size(75, 13);
            this.termLabel.TabIndex = 13;
            this.termLabel.Text = "Срок оплаты:";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(107, 144);
            this.addressTextBox.MaxLength = 255;
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(202, 20);
            this.addressTextBox.TabIndex = 12;
            // 
            // numberNumericUpDown
            // 
            this.numberNumericUpDown.Location = new System.Drawing.Point(107, 118);
            this.numberNumericUpDown.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberNumericUpDown.Name = "numberNumericUpDown";
            this.numberNumericUpDown.Size = new System.Drawing.Size(202, 20);
            this.numberNumericUpDown.TabIndex = 10;
            this.numberNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numberLabel
            // 
            this.numberLabel.AutoSize = true;
            this.numberLabel.Location = new System.Drawing.Point(10, 120);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(83, 13);
            this.numberLabel.TabIndex = 9;
            this.numberLabel.Text = "Номер заказа:";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(10, 147);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(41, 13);
            this.addressLabel.TabIndex = 11;
            this.addressLabel.Text = "Адрес:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(107, 92);
            this.descriptionTextBox.MaxLength = 255;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(202, 20);
            this.descriptionTextBox.TabIndex = 8;
            this.descriptionTextBox.Validated += new System.EventHandler(this.descriptionTextBox_Validated);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.descriptionLabel.Location = new System.Drawing.Point(10, 95);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(84, 13);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = "Примечание:";
            // 
            // amountTextBox
            // 
            this.amountTextBox.Location = new System.Drawing.Point(107, 66);
            this.amountTextBox.MaxLength = 15;
            this.amountTextBox.Name = "amountTextBox";
            this.amountTextBox.Size = new System.Drawing.Size(202, 20);
            this.amountTextBox.TabIndex = 6;
            this.amountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amountTextBox.Validated += new System.EventHandler(this.amountTextBox_Validated);
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.amountLabel.Location = new System.Drawing.Point(10, 69);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Size = new System.Drawing.Size(50, 13);
            this.amountLabel.TabIndex = 5;
            this.amountLabel.Text = "Сумма:";
            // 
            // wmIdDigitTextBox
            // 
            this.wmIdDigitTextBox.Location = new System.Drawing.Point(107, 13);
            this.wmIdDigitTextBox.MaxLength = 12;
            this.wmIdDigitTextBox.Name = "wmIdDigitTextBox";
            this.wmIdDigitTextBox.Size = new System.Drawing.Size(172, 20);
            this.wmIdDigitTextBox.TabIndex = 1;
            this.wmIdDigitTextBox.TextChanged += new System.EventHandler(this.wmIdDigitTextBox_TextChanged);
            this.wmIdDigitTextBox.Validated += new System.EventHandler(this.wmIdDigitTextBox_Validated);
            // 
            // wmIdLabel
            // 
            this.wmIdLabel.AutoSize = true;
            this.wmIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.wmIdLabel.Location = new System.Drawing.Point(10, 16);
            this.wmIdLabel.Name = "wmIdLabel";
            this.wmIdLabel.Size = new System.Drawing.Size(41, 13);
            this.wmIdLabel.TabIndex = 0;
            this.wmIdLabel.Text = "Кому:";
            // 
            // purseLabel
            // 
            this.purseLabel.AutoSize = true;
            this.purseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.purseLabel.Location = new System.Drawing.Point(10, 42);
            this.purseLabel.Name = "purseLabel";
            this.purseLabel.Size = new System.Drawing.Size(85, 13);
            this.purseLabel.TabIndex = 3;
            this.purseLabel.Text = "Оплатить на:";
            // 
            // purseComboBox
            // 
            this.purseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.purseComboBox.ForeColor = System.Drawing.Color.Blue;
            this.purseComboBox.FormattingEnabled = true;
            this.purseComboBox.Location = new System.Drawing.Point(107, 39);
            this.purseComboBox.MaxLength = 13;
            this.purseComboBox.Name = "purseComboBox";
            this.purseComboBox.Size = new System.Drawing.Size(202, 21);
            this.purseComboBox.TabIndex = 4;
            this.purseComboBox.Validated += new System.EventHandler(this.purseComboBox_Validated);
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 388);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(353, 22);
            this.mStatusStrip.TabIndex = 3;
            // 
            // mToolStripProgressBar
            // 
            this.mToolStripProgressBar.Name = "mToolStripProgressBar";
            this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.mToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.mToolStripProgressBar.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(264, 346);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(183, 346);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&Выписать";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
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
            // CreateInvoiceForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(353, 410);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.mPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateInvoiceForm";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выписка счета";
            this.Load += new System.EventHandler(this.CreateInvoiceForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateInvoiceForm_FormClosing);
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.protectionGroupBox.ResumeLayout(false);
            this.protectionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protectionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.termNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNumericUpDown)).EndInit();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        // Панель с параметрами операции
        private System.Windows.Forms.Panel mPanel;

        #region Поля параметров операции

        private DorvaTo.BusinessTools.Controls.DigitBox wmIdDigitTextBox;
        private System.Windows.Forms.Label wmIdLabel;
        private System.Windows.Forms.Label purseLabel;
        private System.Windows.Forms.ComboBox purseComboBox;
        private System.Windows.Forms.TextBox amountTextBox;
        private System.Windows.Forms.Label amountLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label addressLabel;

        /// <summary>
        /// Количество дней для оплаты (в случае неоплаты счет аннулируется).
        /// </summary>
        private System.Windows.Forms.NumericUpDown termNumericUpDown;

        /// <summary>
        /// Количество дней протекции для протекции не оплаченного покупателем счета (установка протекции, 
        /// поле "ProtectionNotPayment" объекта WM Invoice, возможно после оплаты счета покупателем).
        /// </summary>
        private NumericUpDown protectionNumericUpDown;

		private System.Windows.Forms.Label termLabel;
        private Label protectionLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.NumericUpDown numberNumericUpDown;
        private System.Windows.Forms.Label numberLabel;
        #endregion

        // Панель состояния
        private System.Windows.Forms.StatusStrip mStatusStrip;

        // Кнопка "Отмена"
		private System.Windows.Forms.Button cancelButton;

        // Кнопка "ОК"
        private System.Windows.Forms.Button okButton;

        // Кнопка информации о WMID
        private System.Windows.Forms.Button wmIdInfoButton;

        // Указатель прогресса
        private System.Windows.Forms.ToolStripProgressBar mToolStripProgressBar;

        private System.Windows.Forms.Timer mTimer;
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;
        private System.Windows.Forms.ErrorProvider mErrorProvider;
        private GroupBox protectionGroupBox;
        private CheckBox protectionCheckBox;
	}
}
