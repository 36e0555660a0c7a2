/*
 * Shows the details of one operation in a window. The constructor stores the operation, and the
 * Load handler copies its fields into text boxes. One button opens a lookup form for the
 * counterpart identifier, and the OK and Cancel buttons close the window.
 */
using System;
using System.Windows.Forms;
using SydaLin.Types;

namespace DorvaTo.BusinessTools 
{
    /// <summary>
    /// Форма для вывода доп информации про определенную операцию
    /// </summary>
    public partial class OperationDetailsForm : Form
    {
        /// <summary>
        /// This is set in the constructor and read later. A null operation only fails when the form
        /// loads, with a NullReferenceException.
        /// </summary>
        private Operation _operation;

        public OperationDetailsForm(Operation operation)
        {
            InitializeComponent();
            _operation = operation;
        }

        /// <summary>
        /// Each value is shown through ToString, except Desc, which is assigned directly, and the
        /// type, which uses GetFriendlyType.
        /// </summary>
        private void OperationDetailsForm_Load(object sender, EventArgs e)
        {
            this.descTextBox.Text = _operation.Desc;
            this.dateCrtTextBox.Text = _operation.DateCrt.ToString();
            this.amountTextBox.Text = _operation.Amount.ToString();
            this.purseDestTextBox.Text = _operation.PurseDest.ToString();
            this.purseSrcTextBox.Text = _operation.PurseSrc.ToString();
            this.operTypeTextBox.Text = _operation.GetFriendlyType();
            this.corrWmIdTextBox.Text = _operation.CorrWm.ToString();
            this.restTextBox.Text = _operation.Rest.ToString();
            this.comissTextBox.Text = _operation.Comiss.ToString();
            this.dateUpdTextBox.Text = _operation.DateUpd.ToString();
            this.periodTextBox.Text = _operation.Period.ToString();
            this.tranIdTextBox.Text = _operation.TranId.ToString();
            this.orderIdTextBox.Text = _operation.OrderId.ToString();
            this.tsTextBox.Text = _operation.Ts.ToString();
            this.idTextBox.Text = _operation.Id.ToString();
            this.wmInvIdTextBox.Text = _operation.WmInvId.ToString();
        }

        private void wmIdInfoButton_Click(object sender, EventArgs e)
        {
            IdRequestForm idRequestForm = new IdRequestForm(_operation.CorrWm);
            // Show is non-modal, so this window stays usable while the lookup is open.
            idRequestForm.Show();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This is the only path that reports OK to a caller using ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
