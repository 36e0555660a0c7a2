namespace DorvaTo.BusinessTools
{
    partial class FindWmIdForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pursePanel;
        private System.Windows.Forms.TextBox purseTextBox;
        private System.Windows.Forms.Label purseLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripProgressBar mToolStripProgressBar;
        private System.Windows.Forms.TextBox wmIdTextBox;
        private System.Windows.Forms.Label wmIdLabel;
        private System.Windows.Forms.Button wmIdInfoButton;
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;
        private System.Windows.Forms.Timer mTimer;
        private System.Windows.Forms.Panel wmIdPanel;
        private System.Windows.Forms.ErrorProvider mErrorProvider;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindWmIdForm));
            this.pursePanel = new System.Windows.Forms.Panel();
            this.purseTextBox = new System.Windows.Forms.TextBox();
            this.purseLabel = new System.Windows.Forms.Label();
            this.wmIdInfoButton = new System.Windows.Forms.Button();
            this.wmIdTextBox = new System.Windows.Forms.TextBox();
            this.wmIdLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.wmIdPanel = new System.Windows.Forms.Panel();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pursePanel.SuspendLayout();
            this.mStatusStrip.SuspendLayout();
            this.wmIdPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pursePanel
            // 
            this.pursePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pursePanel.Controls.Add(this.purseTextBox);
            this.pursePanel.Controls.Add(this.purseLabel);
            this.pursePanel.Location = new System.Drawing.Point(13, 13);
            this.pursePanel.Name = "pursePanel";
            this.pursePanel.Size = new System.Drawing.Size(229, 49);
            this.pursePanel.TabIndex = 0;
            // 
            // purseTextBox
            // 
            this.purseTextBox.Location = new System.Drawing.Point(78, 13);
            this.purseTextBox.MaxLength = 13;
            this.purseTextBox.Name = "purseTextBox";
            this.purseTextBox.Size = new System.Drawing.Size(136, 20);
            this.purseTextBox.TabIndex = 1;
            this.purseTextBox.Validated += new System.EventHandler(this.purseTextBox_Validated);
            // 
            // purseLabel
            // 
            this.purseLabel.AutoSize = true;
            this.purseLabel.Location = new System.Drawing.Point(9, 16);
            this.purseLabel.Name = "purseLabel";
            this.purseLabel.Size = new System.Drawing.Size(55, 13);
            this.purseLabel.TabIndex = 0;
            this.purseLabel.Text = "Кошелек:";
            // 
            // wmIdInfoButton
            // 
            this.wmIdInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmIdInfoButton.Image")));
            this.wmIdInfoButton.Location = new System.Drawing.Point(191, 12);
            this.wmIdInfoButton.Name = "wmIdInfoButton";
            this.wmIdInfoButton.Size = new System.Drawing.Size(24, 24);
            this.wmIdInfoButton.TabIndex = 2;
            this.wmIdInfoButton.UseVisualStyleBackColor = true;
            this.wmIdInfoButton.Click += new System.EventHandler(this.wmIdInfoButton_Click);
            // 
            // wmIdTextBox
            // 
            this.wmIdTextBox.Location = new System.Drawing.Point(71, 14);
            this.wmIdTextBox.Name = "wmIdTextBox";
            this.wmIdTextBox.ReadOnly = true;
            this.wmIdTextBox.Size = new System.Drawing.Size(114, 20);
            this.wmIdTextBox.TabIndex = 1;
            // 
            // wmIdLabel
            // 
            this.wmIdLabel.AutoSize = true;
            this.wmIdLabel.Location = new System.Drawing.Point(10, 17);
            this.wmIdLabel.Name = "wmIdLabel";
            this.wmIdLabel.Size = new System.Drawing.Size(41, 13);
            this.wmIdLabel.TabIndex = 0;
            this.wmIdLabel.Text = "WMID:";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(256, 12);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&Найти >>";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(256, 41);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 79);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(346, 22);
            this.mStatusStrip.TabIndex = 4;
            // 
            // mToolStripProgressBar
            // 
            this.mToolStripProgressBar.Name = "mToolStripProgressBar";
            this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.mToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.mToolStripProgressBar.Visible = false;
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
            // wmIdPanel
            // 
            this.wmIdPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wmIdPanel.Controls.Add(this.wmIdTextBox);
            this.wmIdPanel.Controls.Add(this.wmIdInfoButton);
            this.wmIdPanel.Controls.Add(this.wmIdLabel);
            this.wmIdPanel.Location = new System.Drawing.Point(346, 14);
            this.wmIdPanel.Name = "wmIdPanel";
            this.wmIdPanel.Size = new System.Drawing.Size(229, 49);
            this.wmIdPanel.TabIndex = 3;
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // FindWmIdForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(346, 101);
            this.Controls.Add(this.wmIdPanel);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.pursePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindWmIdForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Найти WMID по кошельку";
            this.Load += new System.EventHandler(this.FindWmIdForm_Load);
            this.pursePanel.ResumeLayout(false);
            this.pursePanel.PerformLayout();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.wmIdPanel.ResumeLayout(false);
            this.wmIdPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
