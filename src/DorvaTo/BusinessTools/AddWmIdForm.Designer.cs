namespace DorvaTo.BusinessTools
{
    partial class AddWmIdForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mPanel;
        private System.Windows.Forms.Label wmIdLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private DorvaTo.BusinessTools.Controls.DigitBox wmIdDigitTextBox;
        private System.Windows.Forms.Button wmIdInfoButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddWmIdForm));
            this.mPanel = new System.Windows.Forms.Panel();
            this.wmIdInfoButton = new System.Windows.Forms.Button();
            this.wmIdDigitTextBox = new DorvaTo.BusinessTools.Controls.DigitBox();
            this.wmIdLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPanel
            // 
            this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel.Controls.Add(this.wmIdInfoButton);
            this.mPanel.Controls.Add(this.wmIdDigitTextBox);
            this.mPanel.Controls.Add(this.wmIdLabel);
            this.mPanel.Controls.Add(this.nameTextBox);
            this.mPanel.Controls.Add(this.nameLabel);
            this.mPanel.Location = new System.Drawing.Point(12, 14);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(199, 73);
            this.mPanel.TabIndex = 0;
            // 
            // wmIdInfoButton
            // 
            this.wmIdInfoButton.Enabled = false;
            this.wmIdInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("wmIdInfoButton.Image")));
            this.wmIdInfoButton.Location = new System.Drawing.Point(161, 10);
            this.wmIdInfoButton.Name = "wmIdInfoButton";
            this.wmIdInfoButton.Size = new System.Drawing.Size(24, 24);
            this.wmIdInfoButton.TabIndex = 2;
            this.wmIdInfoButton.UseVisualStyleBackColor = true;
            this.wmIdInfoButton.Click += new System.EventHandler(this.wmIdInfoButton_Click);
            // 
            // wmIdDigitTextBox
            // 
            this.wmIdDigitTextBox.Location = new System.Drawing.Point(55, 12);
            this.wmIdDigitTextBox.MaxLength = 12;
            this.wmIdDigitTextBox.Name = "wmIdDigitTextBox";
            this.wmIdDigitTextBox.Size = new System.Drawing.Size(100, 20);
            this.wmIdDigitTextBox.TabIndex = 1;
            this.wmIdDigitTextBox.TextChanged += new System.EventHandler(this.wmIdDigitTextBox_TextChanged);
            // 
            // wmIdLabel
            // 
            this.wmIdLabel.AutoSize = true;
            this.wmIdLabel.Location = new System.Drawing.Point(8, 16);
            this.wmIdLabel.Name = "wmIdLabel";
            this.wmIdLabel.Size = new System.Drawing.Size(41, 13);
            this.wmIdLabel.TabIndex = 0;
            this.wmIdLabel.Text = "WMID:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Enabled = false;
            this.nameTextBox.Location = new System.Drawing.Point(55, 38);
            this.nameTextBox.MaxLength = 25;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(129, 20);
            this.nameTextBox.TabIndex = 4;
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(8, 41);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(41, 13);
            this.nameLabel.TabIndex = 3;
            this.nameLabel.Text = "Алиас:";
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(56, 101);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&Добавить";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(137, 101);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AddWmIdForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(224, 138);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.mPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddWmIdForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление идентификатора";
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
