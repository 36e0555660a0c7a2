/*
 * Looks up the WMID that owns a purse. The purse is parsed when its text box is validated. The
 * search button runs FindWMPurseProvider.Do on a BackgroundWorker while a timer animates the
 * progress bar. The completion handler either re-enables input after an error or an unknown purse,
 * or widens the form to show the found WMID. After a success _purse is cleared, so the next press
 * of the same button takes the null branch and resets the form to its narrow search state instead
 * of searching again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SydaLin.Types;
using DorvaTo.BusinessTools.RenroVo;

namespace DorvaTo.BusinessTools
{
    /// <summary>
    /// Форма поиска номера <seealso cref="WmId"/> по номеру кошелька <seealso cref="Purse"/>.
    /// </summary>
    public partial class FindWmIdForm : Form
    {
        /// <summary>
        /// The WMID panel starts at x=346, so the narrow width hides it and the wide width (past
        /// 346+229) reveals it.
        /// </summary>
        private const int SIMPLE_WIDTH = 352;
        private const int ADV_WIDTH = 596;

        /// <summary>
        /// Null either after an invalid entry or right after a successful search; both make the
        /// search button reset the form.
        /// </summary>
        private Purse? _purse = null;
        private WmId? _wmId = null;

        #region Form events

        /// <summary>
        /// Конструктор, вызывающий метод, содержащий код для инициализации <seealso cref="FindWmIdForm"/>.
        /// </summary>
        /// <param name="purse">Кошелек, по которому выполняется поиск <seealso cref="WmId"/>а.</param>
        public FindWmIdForm(Purse? purse)
        {
            InitializeComponent();

            this._purse = purse;
        }

        /// <summary>
        /// Загружка <seealso cref="FindWmIdForm"/>.
        /// </summary>
        private void FindWmIdForm_Load(object sender, EventArgs e)
        {
            if (this._purse.HasValue)
            {
                // Only fills the box; _purse was already set by the constructor, so a search can
                // start without the box being validated.
                this.purseTextBox.Text = this._purse.ToString();
            }
        }

        #endregion

        #region Controls events

        /// <summary>
        /// Метод проверки кошелька.
        /// </summary>
        private void purseTextBox_Validated(object sender, EventArgs e)
        {
            // The old error is cleared first so a corrected entry loses its icon; a failed
            // TryParse leaves _purse null.
            this.mErrorProvider.SetError(this.purseTextBox, null);
            this._purse = Purse.TryParse(this.purseTextBox.Text);
            if (!this._purse.HasValue)
            {
                this.mErrorProvider.SetIconAlignment(this.purseTextBox, ErrorIconAlignment.MiddleLeft);
                this.mErrorProvider.SetError(this.purseTextBox, "Неверно задан кошелек!");
            }
        }

        /// <summary>
        /// Нажатие на кнопку "Найти".
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Reached on an invalid purse or on the second press after a success, when the button
            // reads "<< Поиск".
            if (!this._purse.HasValue)
            {
                this.Width = SIMPLE_WIDTH;
                this.pursePanel.Enabled = true;
                this.wmIdInfoButton.Enabled = false;
                this.purseTextBox.Text = string.Empty;
                this.okButton.Text = "&Найти >>";
                this.purseTextBox.Focus();

                return;
            }

            this.pursePanel.Enabled = false;
            this.okButton.Enabled = false;

            this.mTimer.Enabled = true;
            this.mToolStripProgressBar.Visible = true;

            // The purse is wrapped in an object array, which DoWork unpacks from its first
            // element.
            this.mBackgroundWorker.RunWorkerAsync(new object[] { this._purse.Value });
        }

        /// <summary>
        /// Нажатие на кнопку "Отмена".
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Нажатие на кнопку "Информация по <seealso cref="WmId"/>у".
        /// </summary>
        private void wmIdInfoButton_Click(object sender, EventArgs e)
        {
            // Guards against a click before any WMID has been found.
            if (!this._wmId.HasValue)
            {
                return;
            }

            IdRequestForm form = new IdRequestForm(this._wmId);
            form.Show();
        }

        /// <summary>
        /// Работа с фоном. Метод инициализации.
        /// </summary>
        private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arguments = (object[])e.Argument;
            Purse purse = (Purse)arguments[0];

            // Runs off the UI thread and touches no controls; an exception here arrives in
            // RunWorkerCompleted as e.Error.
            e.Result = FindWMPurseProvider.Do(purse);
        }

        /// <summary>
        /// Работа с фоном. Когда окончательно закончено.
        /// </summary>
        private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.mTimer.Enabled = false;
            this.mToolStripProgressBar.Visible = false;

            #region Если возникло исключение

            // On failure _purse is kept, so pressing search again retries the same purse.
            if (e.Error != null)
            {
                this.pursePanel.Enabled = true;
                this.okButton.Enabled = true;

                #region Обработка исключения

                ErrorForm.ShowMessage(this, e.Error);

                #endregion

                return;
            }

            #endregion

            // The as-cast yields null when the result is null or not a WmId, which is treated as
            // purse not found.
            this._wmId = e.Result as WmId?;
            if (!this._wmId.HasValue) 
            {
                this.pursePanel.Enabled = true;
                this.okButton.Enabled = true;
                ErrorForm.ShowMessage(this, "Указанный Вами кошелек не найден!",
                    string.Format("Кошелек {0} не найден. Возможно Вы ошиблись при вводе номера кошелька.",
                    this._purse.Value));
                return;
            }

            // Clearing the purse turns the next button press into a reset.
            this._purse = null;
            this.okButton.Enabled = true;
            this.wmIdInfoButton.Enabled = true;
            this.Width = ADV_WIDTH;
            this.okButton.Text = "<< &Поиск";
            this.wmIdTextBox.Text = this._wmId.Value.ToString();
        }

        /// <summary>
        /// Обновление тайма ProgressBar'а.
        /// </summary>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            // The bar wraps back to Minimum once it reaches Maximum, so it cycles for as long as
            // the timer runs.
            if (this.mToolStripProgressBar.Value >= this.mToolStripProgressBar.Maximum)
            {
                this.mToolStripProgressBar.Value = this.mToolStripProgressBar.Minimum;
                return;
            }

            this.mToolStripProgressBar.Value += this.mToolStripProgressBar.Step;
        }

        #endregion
    }
}
