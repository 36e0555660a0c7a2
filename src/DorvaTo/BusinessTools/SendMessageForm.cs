using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DorvaTo.BusinessTools.RenroVo;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
    /// <summary>
    /// Форма отправки сообщения
    /// </summary>
    public partial class SendMessageForm : Form
    {
        /// <summary>
        /// WMID получателя сообщения
        /// </summary>
        private WmId? _id;
        /// <summary>
        /// Основной текст заголовка
        /// </summary>
        private string _text;

        /// <summary>
        /// Конструктор формы отправки сообщения
        /// </summary>
        /// <param name="id">WMID получателя сообщения</param>
        public SendMessageForm(WmId? id)
        {
            InitializeComponent();

            _id = id;
        }

        /// <summary>
        /// Обработчик события загрузки формы
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void SendMessageForm_Load(object sender, EventArgs e)
        {
            // The designer title is saved before anything rewrites it. Setting the identifier
            // below raises TextChanged, which builds the title from _text, so this line must come
            // first.
            _text = Text;

            if (_id != null)
                wmIdDigitTextBox.Text = _id.ToString();
        }

        /// <summary>
        /// Обработчик события изменения WMID получателя сообщения
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void wmIdDigitTextBox_TextChanged(object sender, EventArgs e)
        {
            // Example title: "Отправить сообщение на WMID#123456789012". InvariantCulture keeps
            // the formatting independent of the user's locale.
            Text = string.Format(CultureInfo.InvariantCulture, "{0} на WMID#{1}", _text, wmIdDigitTextBox.Text);

            // Only a full 12-character identifier unlocks the subject, the text and the info
            // button, and only then is _id replaced.
            if (wmIdDigitTextBox.Text.Length == 12)
            {
                wmidInfoButton.Enabled = true;
                subjectTextBox.Enabled = true;
                contentTextBox.Enabled = true;

                _id = WmId.Parse(wmIdDigitTextBox.Text);
            }
            else
            {
                wmidInfoButton.Enabled = false;
                subjectTextBox.Enabled = false;
                contentTextBox.Enabled = false;
            }

            // Send is re-checked here too, so an identifier cut short disables it.
            contentTextBox_TextChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Обработчик события изменения текста сообщения
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void contentTextBox_TextChanged(object sender, EventArgs e)
        {
            // Send stays disabled while the content box is disabled, that is, until a full
            // identifier has been entered.
            if (!string.IsNullOrEmpty(contentTextBox.Text) && contentTextBox.Enabled)
                okButton.Enabled = true;
            else
                okButton.Enabled = false;
        }

        /// <summary>
        /// Обработчик события нажатия кнопки запроса информации о пользователе
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void wmidInfoButton_Click(object sender, EventArgs e)
        {
            // The info form is modeless, so it stays open independently of this dialog.
            IdRequestForm form = new IdRequestForm(_id);
            form.Show();
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Ok"
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (_id == null || string.IsNullOrEmpty(contentTextBox.Text))
                return;

            // Inputs and Send are disabled before starting, so the values cannot change mid-send.
            // This also stops a second RunWorkerAsync, which throws while the worker is busy.
            mPanel.Enabled = false;
            okButton.Enabled = false;
            mTimer.Enabled = true;
            mToolStripProgressBar.Visible = true;

            // The values are read here on the UI thread because DoWork runs on a pool thread and
            // must not touch controls. The element order must match the unpacking in DoWork.
            mBackgroundWorker.RunWorkerAsync(new object[] { _id, subjectTextBox.Text, contentTextBox.Text });
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Cancel"
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SendMessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A sent request cannot be called back, so the form stays open while the worker runs;
            // its completion closes the form or shows the error.
            if (mBackgroundWorker.IsBusy)
                e.Cancel = true;
        }

        /// <summary>
        /// Событие в рабочем потоке
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] objs = (object[])e.Argument;

            // _id was checked for null before starting, and a boxed nullable boxes its underlying
            // value, so this unboxing cast succeeds.
            WmId id = (WmId)objs[0];
            string subject = (string)objs[1];
            string content = (string)objs[2];

            // Any exception thrown here reaches RunWorkerCompleted as e.Error instead of crashing
            // the worker thread.
            SendMsgProvider.Send(id, subject, content);
        }

        /// <summary>
        /// Событие завершения потока
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Controls are restored on both outcomes, so the user can retry after an error.
            mPanel.Enabled = true;
            okButton.Enabled = true;
            mTimer.Enabled = false;
            mToolStripProgressBar.Visible = false;

            if (e.Error != null)
            {
                ErrorForm.ShowMessage(this, e.Error);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Обработчик события таймера
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент события</param>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            // With the default range 0–100 and step 10, the value goes 0, 10, …, 100 and then back
            // to 0, one step every 250 ms.
            if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
                mToolStripProgressBar.Value += mToolStripProgressBar.Step;
            else
                mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
        }
    }
}
