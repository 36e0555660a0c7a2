namespace DorvaTo.BusinessTools
{
    partial class SendMessageForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendMessageForm));
            this.contentTextBox = new System.Windows.Forms.TextBox();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.wmIdLabel = new System.Windows.Forms.Label();
            this.wmidInfoButton = new System.Windows.Forms.Button();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.mPanel = new System.Windows.Forms.Panel();
            this.wmIdDigitTextBox = new DorvaTo.BusinessTools.Controls.DigitBox();
            this.mStatusStrip.SuspendLayout();
            this.mPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentTextBox
            // 
            this.contentTextBox.Enabled = false;
            this.contentTextBox.Location = new System.Drawing.Point(13, 73);
            this.contentTextBox.MaxLength = 1024;
            this.contentTextBox.Multiline = true;
            this.contentTextBox.Name = "contentTextBox";
            this.contentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.contentTextBox.Size = new System.Drawing.Size(312, 88);
            this.contentTextBox.TabIndex = 5;
            this.contentTextBox.TextChanged += new System.EventHandler(this.contentTextBox_TextChanged);
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 243);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(367, 22);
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
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(278, 206);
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
            this.okButton.Location = new System.Drawing.Point(197, 206);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&Отправить";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // wmIdLabel
            // 
            this.wmIdLabel.AutoSize = true;
            this.wmIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.wmIdLabel.Location = new System.Drawing.Point(10, 16);
            this.wmIdLabel.Name = "wmIdLabel";
            this.wmIdLabel.Size = new System.Drawing.Size(46, 13);
            this.wmIdLabel.TabIndex = 0;
            this.wmIdLabel.Text = "WMID:";
            // 
            // wmidInfoButton
            // 
            this.wmidInfoButton.Enabled = false;
            this.wmidInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmidInfoButton.Image")));
            this.wmidInfoButton.Location = new System.Drawing.Point(301, 10);
            this.wmidInfoButton.Name = "wmidInfoButton";
            this.wmidInfoButton.Size = new System.Drawing.Size(24, 24);
            this.wmidInfoButton.TabIndex = 2;
            this.wmidInfoButton.UseVisualStyleBackColor = true;
            this.wmidInfoButton.Click += new System.EventHandler(this.wmidInfoButton_Click);
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Location = new System.Drawing.Point(10, 46);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(37, 13);
            this.subjectLabel.TabIndex = 3;
            this.subjectLabel.Text = "Тема:";
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Enabled = false;
            this.subjectTextBox.Location = new System.Drawing.Point(62, 43);
            this.subjectTextBox.MaxLength = 255;
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(263, 20);
            this.subjectTextBox.TabIndex = 4;
            // 
            // mPanel
            // 
            this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel.Controls.Add(this.contentTextBox);
            this.mPanel.Controls.Add(this.wmIdDigitTextBox);
            this.mPanel.Controls.Add(this.subjectLabel);
            this.mPanel.Controls.Add(this.wmidInfoButton);
            this.mPanel.Controls.Add(this.subjectTextBox);
            this.mPanel.Controls.Add(this.wmIdLabel);
            this.mPanel.Location = new System.Drawing.Point(12, 12);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(341, 180);
            this.mPanel.TabIndex = 0;
            // 
            // wmIdDigitTextBox
            // 
            this.wmIdDigitTextBox.Location = new System.Drawing.Point(62, 12);
            this.wmIdDigitTextBox.MaxLength = 12;
            this.wmIdDigitTextBox.Name = "wmIdDigitTextBox";
            this.wmIdDigitTextBox.Size = new System.Drawing.Size(233, 20);
            this.wmIdDigitTextBox.TabIndex = 1;
            this.wmIdDigitTextBox.TextChanged += new System.EventHandler(this.wmIdDigitTextBox_TextChanged);
            // 
            // SendMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(367, 265);
            this.Controls.Add(this.mPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.mStatusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отправить сообщение";
            this.Load += new System.EventHandler(this.SendMessageForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendMessageForm_FormClosing);
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox contentTextBox;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripProgressBar mToolStripProgressBar;
        private System.Windows.Forms.Timer mTimer;
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label wmIdLabel;
        private System.Windows.Forms.Button wmidInfoButton;
        private DorvaTo.BusinessTools.Controls.DigitBox wmIdDigitTextBox;
        private System.Windows.Forms.TextBox subjectTextBox;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.Panel mPanel;
    }
}
