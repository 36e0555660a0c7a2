/*
 * Collects the fields of an invoice and sends it in the background. Each input control's Validated
 * handler parses its text into the nullable fields or shows an error icon. The OK handler re-runs
 * validation, stops if a required value is null, and hands the values to the background worker,
 * which calls InvoiceProvider.Send. The worker's completion handler restores the controls and
 * either closes the form or shows the error. Closing is refused while the worker is busy, and a
 * timer animates the progress bar in the meantime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using SydaLin.Types;

using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.RenroVo;


namespace DorvaTo.BusinessTools
{
    /// <summary>
    /// Форма выписки счета.
    /// </summary>
    public partial class CreateInvoiceForm : Form
    {
        #region Поля

        /// <summary>
        /// Recipient WMID. It is null after validation unless the text box holds exactly 12
        /// characters, and okButton_Click refuses to send while it is null.
        /// </summary>
        private WmId? _wmId;

        private Purse? _purse;

        private Amount? _amount;

        /// <summary>
        /// Supplies the combo box items; Load closes the form at once when this list is null or
        /// empty.
        /// </summary>
        private List<PurseInfo2> _purseInfo2List;

        /// <summary>
        /// Caption as it was at load, so each TextChanged rebuilds the title from it instead of
        /// appending to the previous title.
        /// </summary>
        private string _text;

        #endregion


        #region Конструкторы

        /// <summary>
        /// Инициализация экземпляра <see cref="CreateInvoiceForm"/>.
        /// </summary>
        /// <param name="wmId">WMID</param>
        /// <param name="purseInfo2List"></param>
        /// <param name="purse">Кошелек</param>
        public CreateInvoiceForm(WmId? wmId, List<PurseInfo2> purseInfo2List, Purse? purse)
        {
            // Инициализация компонентов
            InitializeComponent();

            _wmId = wmId;
            _purse = purse;
            _purseInfo2List = purseInfo2List;
        }

        #endregion


        #region Методы

        private void CreateInvoiceForm_Load(object sender, EventArgs e)
        {
            // Запоминаем
            this._text = this.Text;

            if (_wmId.HasValue)
                wmIdDigitTextBox.Text = _wmId.ToString();

            // With no purses there is nothing to pay into, so the form closes before the combo box
            // is filled.
            if (_purseInfo2List == null || _purseInfo2List.Count == 0)
            {
                ErrorForm.ShowMessage(this, "Нет ни одного кошелька! Сначала получите список кошельков.", "Для осуществления операции необходим как минимум один рабочий кошелек.");
                Close();
                return;
            }

            // index stays 0, so the first purse is selected when no purse was passed or none
            // matches. If the passed purse equals the third item, index becomes 2. Should several
            // items match, the last one wins.
            int index = 0, i = 0;
            foreach (PurseInfo2 pi in _purseInfo2List)
            {
                purseComboBox.Items.Add(pi);
                if (_purse != null && pi.Purse == _purse.Value)
                    index = i;
                i++;
            }

            // Ensures an item is always selected, because purseComboBox_Validated casts
            // SelectedItem without a null check.
            purseComboBox.SelectedIndex = index;
        }

        /// <summary>
        /// For example, typing 123 gives the title "&lt;original&gt; на WMID#123". The info button
        /// is enabled only at exactly 12 characters, the box's MaxLength.
        /// </summary>
        private void wmIdDigitTextBox_TextChanged(object sender, EventArgs e)
        {
            // Новый текст
            this.Text = String.Format(CultureInfo.InvariantCulture, "{0} на WMID#{1}", _text, wmIdDigitTextBox.Text);

            // Включатель кнопки получения информации о WMID
            if (wmIdDigitTextBox.Text.Length == 12)
            {
                wmIdInfoButton.Enabled = true;
                return;
            }
            wmIdInfoButton.Enabled = false;
        }

        private void wmIdInfoButton_Click(object sender, EventArgs e)
        {
            // Reached only while the button is enabled, that is, when the box holds 12 characters.
            new IdRequestForm(WmId.Parse(wmIdDigitTextBox.Text)).Show();
        }

        /// <summary>
        /// Assignment order matters, because NumericUpDown throws when Value falls outside
        /// Minimum..Maximum. When checking, Value is raised to 1 before Minimum. When unchecking,
        /// Minimum is lowered to 0 before Value. An unchecked box sends 0 days of protection.
        /// </summary>
        private void protectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (protectionCheckBox.Checked)
            {
                protectionNumericUpDown.Value = 1;
                protectionNumericUpDown.Minimum = 1;
                protectionGroupBox.Enabled = true;
            }
            else
            {
                protectionNumericUpDown.Minimum = 0;
                protectionNumericUpDown.Value = 0;
                protectionGroupBox.Enabled = false;
            }
        }

        /// <summary>
        /// Clearing the icon first means a corrected value no longer shows a stale error.
        /// </summary>
        private void wmIdDigitTextBox_Validated(object sender, System.EventArgs e)
        {
            // На всякий случай
            mErrorProvider.SetError(wmIdDigitTextBox, null);

            if (12 != wmIdDigitTextBox.Text.Length)
            {
                _wmId = null;
                mErrorProvider.SetIconAlignment(wmIdDigitTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(wmIdDigitTextBox, "Неверно задана WMID!");
            }
            else
            {
                _wmId = WmId.TryParse(wmIdDigitTextBox.Text);
            }
        }

        private void purseComboBox_Validated(object sender, EventArgs e)
        {
            // На всякий случай
            mErrorProvider.SetError(purseComboBox, null);

            _purse = ((PurseInfo2)purseComboBox.SelectedItem).Purse;
            if (_purse == null)
            {
                mErrorProvider.SetIconAlignment(purseComboBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(purseComboBox, "Неверно задан кошелек!");
            }
        }

        private void amountTextBox_Validated(object sender, EventArgs e)
        {
            // На всякий случай
            mErrorProvider.SetError(amountTextBox, null);

            // A null result marks the amount invalid, and okButton_Click then refuses to send.
            _amount = Amount.TryParse(amountTextBox.Text);
            if (_amount == null)
            {
                mErrorProvider.SetIconAlignment(amountTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(amountTextBox, "Неверно задана сумма!");
            }
        }

        /// <summary>
        /// This handler only shows the icon; okButton_Click checks the text itself rather than a
        /// field.
        /// </summary>
        private void descriptionTextBox_Validated(object sender, EventArgs e)
        {
            // На всякий случай
            mErrorProvider.SetError(descriptionTextBox, null);

            if (String.IsNullOrEmpty(descriptionTextBox.Text))
            {
                mErrorProvider.SetIconAlignment(descriptionTextBox, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetError(descriptionTextBox, "Нет описания!");
            }
        }

        /// <summary>
        /// Обработка события нажатия кнопки ОК.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Raises Validated on every enabled control, so the fields match the current text even
            // when the user never left a box.
            ValidateChildren(ValidationConstraints.Enabled);

            // Nothing is sent if any value is missing; the error icons set during validation tell
            // the user why.
            if (_wmId == null || _purse == null || _amount == null || String.IsNullOrEmpty(descriptionTextBox.Text))
                return;

            // Locking the inputs keeps the values from changing while the request runs. mTimer
            // drives the progress bar until completion.
            mPanel.Enabled = false;
            okButton.Enabled = false;
            mTimer.Enabled = true;
            mToolStripProgressBar.Visible = true;

            // Element order must match the indexes unpacked in DoWork. The term and protection
            // controls have a maximum of 255, so their byte casts fit.
            mBackgroundWorker.RunWorkerAsync(new object[] { _wmId.Value, _purse.Value, _amount.Value, descriptionTextBox.Text, (long)numberNumericUpDown.Value, addressTextBox.Text, (byte)termNumericUpDown.Value, (byte)protectionNumericUpDown.Value });
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CreateInvoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A sent request cannot be called back, so the form stays open while the worker runs;
            // its completion closes the form or shows the error.
            if (mBackgroundWorker.IsBusy)
                e.Cancel = true;
        }

        /// <summary>
        /// Рабочий метод BackgroundWorker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so it reads only the packed arguments and touches no
            // controls.
            object[] arguments = (object[])e.Argument;
            WmId wmId = (WmId)arguments[0];
            Purse purse = (Purse)arguments[1];
            Amount amount = (Amount)arguments[2];
            string desc = (string)arguments[3];
            long number = (long)arguments[4];
            string address = (string)arguments[5];
            byte term = (byte)arguments[6];
            byte protection = (byte)arguments[7];

            // Protection comes before term in this call, the reverse of the packing order. Any
            // exception thrown here reaches RunWorkerCompleted as e.Error.
            InvoiceProvider.Send(number, wmId, purse, amount, desc, address, protection, term);
        }

        /// <summary>
        /// Обработка события фоновой операции.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The controls are restored on both paths, so after an error the user can correct the
            // values and retry.
            mPanel.Enabled = true;
            okButton.Enabled = true;
            mTimer.Enabled = false;
            mToolStripProgressBar.Visible = false;
            if (e.Error != null)
            {
                ErrorForm.ShowMessage(this, e.Error);
                return;
            }
            // IsBusy is already false when RunWorkerCompleted runs, so FormClosing lets this close
            // through.
            Close();
        }


        /// <summary>
        /// Advances by Step and wraps to Minimum. With the default range of 0 to 100 and a step of
        /// 10, one cycle takes 11 ticks of 250 ms, about 2.75 s.
        /// </summary>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
                mToolStripProgressBar.Value += mToolStripProgressBar.Step;
            else
                mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
        }
        #endregion
    }
}
