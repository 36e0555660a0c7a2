/*
 * Dialog for installing a Classic key file. The user types the key file password and picks a file,
 * then installKey decrypts the file with the master WMID and stores the keys in the user's key
 * container under the main window's password. The password box and install button are usable only
 * in Classic authorization mode. OK and Cancel just close the dialog with the matching result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.Security;
using DorvaTo.SignerFX;

namespace DorvaTo.BusinessTools
{
    public class SecuritySettingsForm : Form
    {
        /// <summary>
        /// Supplies the password that the stored keys are protected with.
        /// </summary>
        MainForm _mForm;
        UserSettings _userSettings;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private PictureBox keysPictureBox;
        private OpenFileDialog mOpenFileDialog;
        private TextBox keyPasswordTextBox;
        private Button installKeyButton;

        public SecuritySettingsForm(MainForm mForm, UserSettings userSettings)
        {
            InitializeComponent();

            _mForm = mForm;
            _userSettings = userSettings;
            // Both controls are enabled only when the mode is Classic; in any other mode the
            // dialog offers nothing to install.
            keyPasswordTextBox.Enabled = installKeyButton.Enabled = UserSettings.AuthorizationMode.Classic == userSettings.Mode;
        }

        private void installKeyButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != mOpenFileDialog.ShowDialog(this))
                return;
            // A cancelled file dialog returns before this point. A false result covers any read or
            // extraction failure, and every such failure is reported with the password message.
            if (installKey(mOpenFileDialog.FileName))
                MessageBox.Show(this, "Ключ DorvaTo Keeper Classic установлен.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, "Введен неверный пароль к файлу ключей!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reads the key file for the master WMID with the key password and stores the keys under
        /// the user's container with the password the main window logged in with. False when the
        /// file can't be read with that WMID and password.
        /// </summary>
        internal bool installKey(string fileName)
        {
            BKeys keys;
            try
            {
                byte[] keyData = ReadKeysFile.ReadFromName(fileName);
                keys = new Extractor(keyData, _userSettings.MasterWmId.ToString(), keyPasswordTextBox.Text).Keys;
                // A null result is turned into an exception so that the single catch below maps it
                // to false like any other read failure.
                if (keys == null)
                    throw new ArgumentNullException("keys");
            }
            catch (Exception)
            {
                return false;
            }
            // Saving sits outside the try, so an error from KeySafe reaches the caller instead of
            // becoming false.
            KeySafe.SaveKey(keys, _userSettings.ClassicKeyContainerName, _mForm.Password);
            return true;
        }


        private void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the Cancel button gets the same effect
            // from its DialogResult property.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SecuritySettingsForm));
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.keysPictureBox = new PictureBox();
            this.mOpenFileDialog = new OpenFileDialog();
            this.keyPasswordTextBox = new TextBox();
            this.installKeyButton = new Button();
            ((ISupportInitialize)(this.keysPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new Point(172, 157);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&ОК";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(253, 157);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // keysPictureBox
            // 
            this.keysPictureBox.Image = ((Image)(resources.GetObject("keysPictureBox.Image")));
            this.keysPictureBox.Location = new Point(12, 12);
            this.keysPictureBox.Name = "keysPictureBox";
            this.keysPictureBox.Size = new Size(31, 34);
            this.keysPictureBox.TabIndex = 4;
            this.keysPictureBox.TabStop = false;
            // 
            // mOpenFileDialog
            // 
            this.mOpenFileDialog.Filter = "WM Keys' file | *.kwm";
            // 
            // keyPasswordTextBox
            // 
            this.keyPasswordTextBox.Location = new Point(55, 19);
            this.keyPasswordTextBox.Name = "keyPasswordTextBox";
            this.keyPasswordTextBox.Size = new Size(140, 20);
            this.keyPasswordTextBox.TabIndex = 0;
            this.keyPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // installKeyButton
            // 
            this.installKeyButton.Location = new Point(201, 17);
            this.installKeyButton.Name = "installKeyButton";
            this.installKeyButton.Size = new Size(127, 23);
            this.installKeyButton.TabIndex = 3;
            this.installKeyButton.Text = "Установить ключ...";
            this.installKeyButton.UseVisualStyleBackColor = true;
            this.installKeyButton.Click += new EventHandler(this.installKeyButton_Click);
            // 
            // SecuritySettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(343, 192);
            this.Controls.Add(this.installKeyButton);
            this.Controls.Add(this.keyPasswordTextBox);
            this.Controls.Add(this.keysPictureBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecuritySettingsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Настройки безопасности";
            ((ISupportInitialize)(this.keysPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
