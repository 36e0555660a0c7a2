/*
 * Displays one incoming invoice: the constructor keeps the invoice, and the Load handler copies
 * its fields once into the read-only text boxes on the general and system tabs. The WMID button
 * opens a lookup window for the store's identifier, while OK and Cancel close the dialog with
 * their results.
 */
using System;
using System.Windows.Forms;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
    public partial class InInvoiceDetailForm : Form
    {
        private SydaLin.Types.InInvoice _inInvoice;
		/// <summary>
		/// The invoice must be non-null, because the Load handler reads its members without checks.
		/// </summary>
		public InInvoiceDetailForm(SydaLin.Types.InInvoice inInvoice)
        {
            InitializeComponent();
            this._inInvoice = inInvoice;
        }

        /// <summary>
        /// Runs once on first load, so later changes to the invoice object do not reach these
        /// boxes.
        /// </summary>
        private void InInvoiceDetailForm_Load(Object sender, EventArgs e)
        {
			// Common info
			this.addressTextBox.Text = _inInvoice.Address.ToString();
			this.expirationTextBox.Text = _inInvoice.Expiration.ToString();
			this.dateUpdTextBox.Text = _inInvoice.DateUpd.ToString();
			this.periodTextBox.Text = _inInvoice.Period.ToString();
			this.descTextBox.Text = _inInvoice.Desc;
			this.dateCrtTextBox.Text = _inInvoice.DateCrt.ToString();
			this.amountTextBox.Text = _inInvoice.Amount.ToString();
			this.storePurseTextBox.Text = _inInvoice.StorePurse.ToString();
			this.stateTextBox.Text = _inInvoice.GetFriendlyState();
			this.storeWmIdTextBox.Text = _inInvoice.StoreWmId.ToString();

			// System info
			this.wmTranIdTextBox.Text = _inInvoice.WmTranId.ToString();
			this.orderIdTextBox.Text = _inInvoice.OrderId.ToString();
			this.tsTextBox.Text = _inInvoice.Ts.ToString();
			this.idTextBox.Text = _inInvoice.Id.ToString();
        }

		private void wmIdInfoButton_Click(Object sender, EventArgs e)
		{
			// Show makes the lookup window modeless, leaving this dialog usable meanwhile.
			IdRequestForm idRequestForm = new  IdRequestForm(_inInvoice.StoreWmId);
			idRequestForm.Show();
		}
		
        private void okButton_Click(Object sender, EventArgs e)
        {
           	this.DialogResult = DialogResult.OK;
			this.Close();
        }
            
        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel, so callers see Cancel.
        /// </summary>
        private void cancelButton_Click(Object sender, EventArgs e)
        {
            this.Close();
        }	
    }
}
