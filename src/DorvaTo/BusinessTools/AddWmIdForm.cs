/*
 * Dialog that adds a WMID with an alias to the user's settings. The WMID digit box enables the
 * alias box and the info button only when it holds exactly ID_LENGTH characters. It then re-runs
 * the alias check, so OK is enabled only while the alias box is both enabled and non-empty. OK
 * wraps the WMID and alias in a Slave with an empty purse list and adds it under
 * UserSettings.SyncRoot; the dialog closes with OK only if AddSlave accepts it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SydaLin.Types;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;

namespace DorvaTo.BusinessTools
{
    internal partial class AddWmIdForm : Form
    {
        /// <summary>
        /// Same as the digit box's MaxLength of 12 set in the designer, so only a fully typed WMID
        /// unlocks the rest of the form; 11 digits keep it locked.
        /// </summary>
        private const int ID_LENGTH = 12;
        private UserSettings _userSettings;

        #region Controls events

        public AddWmIdForm(UserSettings userSettings)
            : base()
        {
            InitializeComponent();

            this._userSettings = userSettings;
        }

        private void wmIdDigitTextBox_TextChanged(object sender, EventArgs e)
        {
            if (AddWmIdForm.ID_LENGTH != this.wmIdDigitTextBox.Text.Length)
            {
                this.nameTextBox.Enabled = false;
                this.wmIdInfoButton.Enabled = false;
            }
            else
            {
                this.nameTextBox.Enabled = true;
                this.wmIdInfoButton.Enabled = true;
            }

            // Called directly with null arguments, which the handler ignores. Without it,
            // shortening the WMID would disable the alias box but leave OK enabled from the
            // earlier alias text.
            this.nameTextBox_TextChanged(this, null);
        }

        private void wmIdInfoButton_Click(object sender, EventArgs e)
        {
            // This button is enabled only at exactly 12 characters, so Parse always receives a
            // full-length WMID string here.
            IdRequestForm form = new IdRequestForm(WmId.Parse(this.wmIdDigitTextBox.Text));
            form.Show();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.nameTextBox.Text) || !this.nameTextBox.Enabled)
            {
                this.okButton.Enabled = false;
            }
            else
            {
                this.okButton.Enabled = true;
            }

        }

        private void okButton_Click(object sender, EventArgs e)
        {
            WmIdInfo wmIdInfo = new WmIdInfo(WmId.Parse(this.wmIdDigitTextBox.Text), this.nameTextBox.Text);
            UserSettings.Slave slave = new UserSettings.Slave(wmIdInfo, new List<PurseInfo2>());
            bool result;
            // Settings are changed only under UserSettings.SyncRoot. AddSlave returns false for a
            // WMID already in the list, and the dialog then stays open.
            lock (UserSettings.SyncRoot)
            {
                result = this._userSettings.AddSlave(slave);
            }
            if (result)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(this, String.Format("WMID#{0} невозможно добавить, так как он уже содержится в списке.",
                wmIdInfo.Id), "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion

    }
}
