namespace DorvaTo.BusinessTools
{
    partial class ErrorForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            this.iTextBox = new System.Windows.Forms.TextBox();
            this.iLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.sendButton = new System.Windows.Forms.Button();
            this.errPictureBox = new System.Windows.Forms.PictureBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.detailsButton = new System.Windows.Forms.Button();
            this.detailsTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errPictureBox)).BeginInit();
            this.mStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // iTextBox
            // 
            this.iTextBox.Location = new System.Drawing.Point(52, 25);
            this.iTextBox.Multiline = true;
            this.iTextBox.Name = "iTextBox";
            this.iTextBox.ReadOnly = true;
            this.iTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.iTextBox.Size = new System.Drawing.Size(370, 81);
            this.iTextBox.TabIndex = 1;
            // 
            // iLabel
            // 
            this.iLabel.AutoSize = true;
            this.iLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.iLabel.Location = new System.Drawing.Point(49, 9);
            this.iLabel.Name = "iLabel";
            this.iLabel.Size = new System.Drawing.Size(186, 13);
            this.iLabel.TabIndex = 0;
            this.iLabel.Text = "Описание возникшей ошибки:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(350, 147);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Закрыть";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // sendButton
            // 
            this.sendButton.Enabled = false;
            this.sendButton.Location = new System.Drawing.Point(226, 147);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(118, 23);
            this.sendButton.TabIndex = 4;
            this.sendButton.Text = "&Отправить отчет";
            this.sendButton.UseVisualStyleBackColor = true;
            // 
            // errPictureBox
            // 
            this.errPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("errPictureBox.Image")));
            this.errPictureBox.Location = new System.Drawing.Point(12, 25);
            this.errPictureBox.Name = "errPictureBox";
            this.errPictureBox.Size = new System.Drawing.Size(34, 34);
            this.errPictureBox.TabIndex = 4;
            this.errPictureBox.TabStop = false;
            // 
            // helpLabel
            // 
            this.helpLabel.Location = new System.Drawing.Point(52, 109);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(370, 30);
            this.helpLabel.TabIndex = 2;
            this.helpLabel.Text = "Если причина возникновения ошибки Вам не ясна, отправьте отчет разработчику для проведения расследования.";
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 182);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(439, 22);
            this.mStatusStrip.TabIndex = 7;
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
            // 
            // detailsButton
            // 
            this.detailsButton.Location = new System.Drawing.Point(55, 147);
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Size = new System.Drawing.Size(118, 23);
            this.detailsButton.TabIndex = 3;
            this.detailsButton.Text = "Детали >>";
            this.detailsButton.UseVisualStyleBackColor = true;
            this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
            // 
            // detailsTextBox
            // 
            this.detailsTextBox.Location = new System.Drawing.Point(52, 183);
            this.detailsTextBox.Multiline = true;
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.detailsTextBox.Size = new System.Drawing.Size(373, 139);
            this.detailsTextBox.TabIndex = 6;
            // 
            // ErrorForm
            // 
            this.AcceptButton = this.sendButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(439, 204);
            this.Controls.Add(this.detailsButton);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.errPictureBox);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.iLabel);
            this.Controls.Add(this.iTextBox);
            this.Controls.Add(this.detailsTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Операцию выполнить не удалось";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ErrorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errPictureBox)).EndInit();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox iTextBox;
        private System.Windows.Forms.Label iLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.PictureBox errPictureBox;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripProgressBar mToolStripProgressBar;
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;
        private System.Windows.Forms.Timer mTimer;
        private System.Windows.Forms.Button detailsButton;
        private System.Windows.Forms.TextBox detailsTextBox;
    }
}
