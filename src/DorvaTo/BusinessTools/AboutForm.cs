using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace DorvaTo.BusinessTools {
    [DebuggerNonUserCode]
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    internal class AboutForm : Form {
        private IContainer components;
        private Label lLabel;
        private TextBox idTextBox;
        /// <summary>
        /// The button carries DialogResult.Cancel and is also the AcceptButton, so when the form is
        /// shown with ShowDialog, either a click or Enter ends the dialog.
        /// </summary>
        private Button okButton;
        private PictureBox LPictureBox;
        private Label captionLabel;
        private Label copyLabel;
        private Label detailsLabel;
        private Label warningLabel;
        private RichTextBox detailsRichTextBox;

        internal AboutForm() {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, System.EventArgs e) {

        }

        private void LPictureBox_Click(object sender, System.EventArgs e) {
            Process.Start("https://passport.example/asp/certView.asp?wmid=000000000000");
        }

        private void detailsRichTextBox_LinkClicked(object sender, LinkClickedEventArgs e) {
            // The rich text box marks URLs in its text as links because DetectUrls is true by
            // default; Process.Start hands the clicked text to the shell, which opens it in the
            // default program.
            Process.Start(e.LinkText);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            lLabel = new Label();
            idTextBox = new TextBox();
            okButton = new Button();
            LPictureBox = new PictureBox();
            captionLabel = new Label();
            copyLabel = new Label();
            detailsLabel = new Label();
            warningLabel = new Label();
            detailsRichTextBox = new RichTextBox();
            ((ISupportInitialize)LPictureBox).BeginInit();
            SuspendLayout();
            // lLabel
            lLabel.AutoSize = true;
            lLabel.Location = new Point(96, 41);
            lLabel.Name = "lLabel";
            lLabel.Size = new Size(60, 13);
            lLabel.TabIndex = 1;
            lLabel.Text = "Лицензия:";
            // idTextBox
            idTextBox.Location = new Point(163, 38);
            idTextBox.Name = "idTextBox";
            idTextBox.ReadOnly = true;
            idTextBox.Size = new Size(147, 20);
            idTextBox.TabIndex = 2;
            idTextBox.Text = "Демо";
            // okButton
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Location = new Point(235, 239);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 7;
            okButton.Text = "ОК";
            okButton.UseVisualStyleBackColor = true;
            // LPictureBox
            LPictureBox.Cursor = Cursors.Hand;
            LPictureBox.Image = (Image)resources.GetObject("LPictureBox.Image");
            LPictureBox.Location = new Point(12, 12);
            LPictureBox.Name = "LPictureBox";
            LPictureBox.Size = new Size(75, 75);
            LPictureBox.TabIndex = 7;
            LPictureBox.TabStop = false;
            LPictureBox.Click += new System.EventHandler(LPictureBox_Click);
            // captionLabel
            captionLabel.AutoSize = true;
            captionLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            captionLabel.Location = new Point(96, 12);
            captionLabel.Name = "captionLabel";
            captionLabel.Size = new Size(194, 13);
            captionLabel.TabIndex = 0;
            captionLabel.Text = "WM Business Tools Beta Version";
            // copyLabel
            copyLabel.AutoSize = true;
            copyLabel.Location = new Point(98, 67);
            copyLabel.Name = "copyLabel";
            copyLabel.Size = new Size(129, 13);
            copyLabel.TabIndex = 3;
            copyLabel.Text = "© Example Team  2009";
            // detailsLabel
            detailsLabel.AutoSize = true;
            detailsLabel.Location = new Point(12, 102);
            detailsLabel.Name = "detailsLabel";
            detailsLabel.Size = new Size(67, 13);
            detailsLabel.TabIndex = 4;
            detailsLabel.Text = "О продукте:";
            // warningLabel
            warningLabel.Location = new Point(12, 200);
            warningLabel.Name = "warningLabel";
            warningLabel.Size = new Size(298, 29);
            warningLabel.TabIndex = 6;
            warningLabel.Text = "Внимание! Программа защищена законами и международными соглашениями об авторском праве.";
            // detailsRichTextBox
            detailsRichTextBox.BackColor = SystemColors.Window;
            detailsRichTextBox.BorderStyle = BorderStyle.FixedSingle;
            detailsRichTextBox.Location = new Point(15, 118);
            detailsRichTextBox.Name = "detailsRichTextBox";
            detailsRichTextBox.ReadOnly = true;
            detailsRichTextBox.Size = new Size(295, 70);
            detailsRichTextBox.TabIndex = 5;
            detailsRichTextBox.Text = "Данная версия программы служит исключительно для демонстрационных целей. Детальную информацию о программе смотрите на сайте http://tools.example/bt/";
            detailsRichTextBox.LinkClicked += new LinkClickedEventHandler(detailsRichTextBox_LinkClicked);
            // AboutForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(322, 272);
            Controls.Add(detailsRichTextBox);
            Controls.Add(warningLabel);
            Controls.Add(detailsLabel);
            Controls.Add(copyLabel);
            Controls.Add(captionLabel);
            Controls.Add(LPictureBox);
            Controls.Add(okButton);
            Controls.Add(idTextBox);
            Controls.Add(lLabel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "О программе DorvaTo Business Tools";
            Load += new System.EventHandler(AboutForm_Load);
            ((ISupportInitialize)LPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
