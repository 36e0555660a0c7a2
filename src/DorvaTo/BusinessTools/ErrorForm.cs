/*
 * Modal error dialog: a static ShowMessage overload builds the form from a main message and
 * optional detail text, shows it modally and disposes it. The constructor only stores the two
 * strings; ErrorForm_Load writes them into the text boxes, and the details button switches the
 * window between a short and a tall height so the details box can be seen.
 */
using System;
using System.Windows.Forms;
using SydaLin;

namespace DorvaTo.BusinessTools
{
    internal partial class ErrorForm : Form
    {
        /// <summary>
        /// Outer window heights: SIMPLE_HEIGHT cuts the form off above the details text box,
        /// ADV_HEIGHT makes it visible.
        /// </summary>
        private const int SIMPLE_HEIGHT = 228;
        private const int ADV_HEIGHT = 385;

        private String _message;
        private String _information;

        internal ErrorForm(
            String message,
            String information
        )
        {
            InitializeComponent();

            this._message = message;
            this._information = information;
        }

        private void ErrorForm_Load(object sender, EventArgs e)
        {
            // With no message, a default text is used, the details box becomes editable with a
            // prompt, and the form opens already expanded; any information is then appended after
            // that prompt.
            if (String.IsNullOrEmpty(this._message))
            {
                this._message =
                    "Причина ошибки не определена. Мы будем благодарны, если вы опишите ниже в какой ситуации возникла данная ошибка и отправите отчет разработчику.";
                this.detailsTextBox.ReadOnly = false;
                this.detailsTextBox.Text = "Опишите здесь после чего возникла ошибка: ";
                // Called with null EventArgs only to flip _detailsShown and switch to ADV_HEIGHT.
                this.detailsButton_Click(this, null);
            }

            this.iTextBox.AppendText(this._message);
            if (!String.IsNullOrEmpty(this._information))
            {
                this.detailsTextBox.AppendText(this._information);
            }
        }

        private Boolean _detailsShown = false;

        /// <summary>
        /// _detailsShown records the current height and starts false, so the first click expands
        /// the form and the next one collapses it.
        /// </summary>
        private void detailsButton_Click(object sender, EventArgs e)
        {
            if (!this._detailsShown)
            {
                this.Height = ADV_HEIGHT;
            }
            else
            {
                this.Height = SIMPLE_HEIGHT;
            }
            this._detailsShown = !this._detailsShown;
        }

        public static void ShowMessage(IWin32Window window, String message)
        {
            ErrorForm.ShowMessage(window, message, String.Empty);
        }

        public static void ShowMessage(IWin32Window window, Exception e)
        {
            // The details get the exception's full ToString, plus a WMException's Xml on a new
            // line; e.Message becomes the main text.
            String extendedInformation = e.ToString();
            if (e is WMException)
            {
                extendedInformation = extendedInformation + "\r\n" + ((WMException)e).Xml;
            }
            ErrorForm.ShowMessage(window, e.Message, extendedInformation);
        }

        public static void ShowMessage(IWin32Window window, String message, String information)
        {
            ErrorForm form = new ErrorForm(message, information);
            // A non-null window becomes the dialog's owner.
            if (window != null)
            {
                form.ShowDialog(window);
            }
            else
            {
                form.ShowDialog();
            }
            // ShowDialog does not dispose the form, so it is disposed here after the dialog
            // closes.
            form.Dispose();
        }
    }
}
