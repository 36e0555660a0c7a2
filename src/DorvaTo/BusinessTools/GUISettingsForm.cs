/*
 * Lets the user choose which columns are shown for three lists: operations, incoming invoices and
 * outgoing invoices. Each list has its own tab of check boxes, and each box stands for one flag on
 * a UserSettings column accessor. When the form loads, GUISettingsForm_Load copies every flag into
 * its box. okButton_Click copies every box back and then sets DialogResult.OK. Both copies run
 * under the UserSettings.SyncRoot lock. When the form is shown with ShowDialog, Cancel or Escape
 * closes it with DialogResult.Cancel and nothing is written, so the settings change only through
 * OK.
 */
using System;
using System.Windows.Forms;
using DorvaTo.BusinessTools.Help;

namespace DorvaTo.BusinessTools
{
	/// <summary>
	/// Диалоговая форма для настроек отображения
	/// </summary>
	internal class GUISettingsForm : Form
	{
		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Pages are added in the order outInvoiceTabPage, operationsTabPage, inInvoiceTabPage,
		/// which is also their tab order. SelectedIndex 0 therefore opens on outInvoiceTabPage.
		/// </summary>
		private System.Windows.Forms.TabControl mTabControl;
		private System.Windows.Forms.TabPage operationsTabPage;
		/// <summary>
		/// The designer makes this box checked and disabled. Load then overwrites Checked from the
		/// settings, so the user sees the stored value but cannot change it, and OK writes that
		/// same value back.
		/// </summary>
		private System.Windows.Forms.CheckBox operationRestCheckBox;
		private System.Windows.Forms.CheckBox operationCorrWmCheckBox;
		private System.Windows.Forms.CheckBox operationDateUpdCheckBox;
		private System.Windows.Forms.CheckBox operationDateCrtCheckBox;
		private System.Windows.Forms.CheckBox operationDescCheckBox;
		private System.Windows.Forms.CheckBox operationPeriodCheckBox;
		private System.Windows.Forms.CheckBox operationOrderIdCheckBox;
		private System.Windows.Forms.CheckBox operationWmInvIdCheckBox;
		private System.Windows.Forms.CheckBox operationTranIdCheckBox;
		private System.Windows.Forms.CheckBox operationComissCheckBox;
		private System.Windows.Forms.CheckBox operationCreditCheckBox;
		private System.Windows.Forms.CheckBox operationDebitCheckBox;
		private System.Windows.Forms.CheckBox operationPurseCheckBox;
		private System.Windows.Forms.CheckBox operationTsCheckBox;
		private System.Windows.Forms.CheckBox operationIdCheckBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// Despite its name, this page holds the inInvoice* boxes, which feed
		/// InInvoiceColumnsAccessor. Its caption reads "Входящие счета".
		/// </summary>
		private System.Windows.Forms.TabPage outInvoiceTabPage;
		/// <summary>
		/// Despite its name, this page holds the outInvoice* boxes, which feed
		/// OutInvoiceColumnsAccessor. Its caption reads "Исходящие счета".
		/// </summary>
		private System.Windows.Forms.TabPage inInvoiceTabPage;
		private System.Windows.Forms.CheckBox outInvoiceWmTranIdCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceDateUpdCheckBox;
		/// <summary>
		/// The extra "d" in this name is real. Both handlers use exactly this spelling, so a rename
		/// must update both of them and the designer code.
		/// </summary>
		private System.Windows.Forms.CheckBox outInvoicedDateCrtCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceStateCheckBox;
		/// <summary>
		/// Checked and disabled in the designer, like operationRestCheckBox. The user cannot toggle
		/// it, so OK writes back whatever Load put there.
		/// </summary>
		private System.Windows.Forms.CheckBox outInvoiceCustomerPurseCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceExpirationCheckBox;
		private System.Windows.Forms.CheckBox outInvoicePeriodCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceAddressCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceDescCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceAmountCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceStorePurseCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceCustomerWmIdCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceOrderIdCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceTsCheckBox;
		private System.Windows.Forms.CheckBox outInvoiceIdCheckBox;
		/// <summary>
		/// Also checked and disabled in the designer, so its value only passes from the settings
		/// through Load and back through OK.
		/// </summary>
		private System.Windows.Forms.CheckBox inInvoiceWmTranIdCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceDateUpdCheckBox;
		private System.Windows.Forms.CheckBox inInvoicedDateCrtCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceStateCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceExpirationCheckBox;
		private System.Windows.Forms.CheckBox inInvoicePeriodCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceAddressCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceDescCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceAmountCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceStorePurseCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceStoreWmIdCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceOrderIdCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceTsCheckBox;
		private System.Windows.Forms.CheckBox inInvoiceIdCheckBox;
		/// <summary>
		/// Declared last, but it is the first control added to operationsTabPage. Its TabIndex 6
		/// places it between the commission box (5) and the sender-number box (7) in keyboard
		/// order.
		/// </summary>
		private System.Windows.Forms.CheckBox operationOperTypeCheckBox;

		/// <summary>
		/// This is the shared settings object that both handlers read and write, always under the
		/// UserSettings.SyncRoot lock.
		/// </summary>
		private UserSettings _userSettings;

		/// <summary>
		/// The settings object must be non-null before the form loads. GUISettingsForm_Load and
		/// okButton_Click dereference it without checking.
		/// </summary>
		public GUISettingsForm(UserSettings userSettings)
		{
			// Creates and lays out every control and hooks up the Load and OK click handlers. It
			// must run before any box is read or written.
			InitializeComponent();

			// Stored after InitializeComponent, which is safe because the designer code never
			// reads _userSettings. It is first used in GUISettingsForm_Load.
			this._userSettings = userSettings;
		}

		/// <summary>
		/// components is disposed only on an explicit Dispose, not from the finalizer path where
		/// disposing is false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout suspended and then resumes it. The form icon comes
		/// from this form's resources under the key "$this.Icon". Only okButton gets a DialogResult
		/// in code; cancelButton's DialogResult.Cancel is set here, and with CancelButton assigned,
		/// Escape closes the form the same way.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUISettingsForm));
			this.mTabControl = new System.Windows.Forms.TabControl();
			this.outInvoiceTabPage = new System.Windows.Forms.TabPage();
			this.inInvoiceWmTranIdCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceDateUpdCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoicedDateCrtCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceStateCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceExpirationCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoicePeriodCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceAddressCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceDescCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceAmountCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceStorePurseCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceStoreWmIdCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceOrderIdCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceTsCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceIdCheckBox = new System.Windows.Forms.CheckBox();
			this.operationsTabPage = new System.Windows.Forms.TabPage();
			this.operationOperTypeCheckBox = new System.Windows.Forms.CheckBox();
			this.operationRestCheckBox = new System.Windows.Forms.CheckBox();
			this.operationCorrWmCheckBox = new System.Windows.Forms.CheckBox();
			this.operationDateUpdCheckBox = new System.Windows.Forms.CheckBox();
			this.operationDateCrtCheckBox = new System.Windows.Forms.CheckBox();
			this.operationDescCheckBox = new System.Windows.Forms.CheckBox();
			this.operationPeriodCheckBox = new System.Windows.Forms.CheckBox();
			this.operationOrderIdCheckBox = new System.Windows.Forms.CheckBox();
			this.operationWmInvIdCheckBox = new System.Windows.Forms.CheckBox();
			this.operationTranIdCheckBox = new System.Windows.Forms.CheckBox();
			this.operationComissCheckBox = new System.Windows.Forms.CheckBox();
			this.operationCreditCheckBox = new System.Windows.Forms.CheckBox();
			this.operationDebitCheckBox = new System.Windows.Forms.CheckBox();
			this.operationPurseCheckBox = new System.Windows.Forms.CheckBox();
			this.operationTsCheckBox = new System.Windows.Forms.CheckBox();
			this.operationIdCheckBox = new System.Windows.Forms.CheckBox();
			this.inInvoiceTabPage = new System.Windows.Forms.TabPage();
			this.outInvoiceWmTranIdCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceDateUpdCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoicedDateCrtCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceStateCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceCustomerPurseCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceExpirationCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoicePeriodCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceAddressCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceDescCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceAmountCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceStorePurseCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceCustomerWmIdCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceOrderIdCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceTsCheckBox = new System.Windows.Forms.CheckBox();
			this.outInvoiceIdCheckBox = new System.Windows.Forms.CheckBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.mTabControl.SuspendLayout();
			this.outInvoiceTabPage.SuspendLayout();
			this.operationsTabPage.SuspendLayout();
			this.inInvoiceTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTabControl
			// 
			this.mTabControl.Controls.Add(this.outInvoiceTabPage);
			this.mTabControl.Controls.Add(this.operationsTabPage);
			this.mTabControl.Controls.Add(this.inInvoiceTabPage);
			this.mTabControl.Location = new System.Drawing.Point(12, 12);
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.SelectedIndex = 0;
			this.mTabControl.Size = new System.Drawing.Size(339, 245);
			this.mTabControl.TabIndex = 0;
			// 
			// outInvoiceTabPage
			// 
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceWmTranIdCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceDateUpdCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoicedDateCrtCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceStateCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceExpirationCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoicePeriodCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceAddressCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceDescCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceAmountCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceStorePurseCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceStoreWmIdCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceOrderIdCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceTsCheckBox);
			this.outInvoiceTabPage.Controls.Add(this.inInvoiceIdCheckBox);
			this.outInvoiceTabPage.Location = new System.Drawing.Point(4, 22);
			this.outInvoiceTabPage.Name = "outInvoiceTabPage";
			this.outInvoiceTabPage.Size = new System.Drawing.Size(331, 219);
			this.outInvoiceTabPage.TabIndex = 2;
			this.outInvoiceTabPage.Text = "Входящие счета";
			this.outInvoiceTabPage.UseVisualStyleBackColor = true;
			// 
			// inInvoiceWmTranIdCheckBox
			// 
			this.inInvoiceWmTranIdCheckBox.AutoSize = true;
			this.inInvoiceWmTranIdCheckBox.Checked = true;
			this.inInvoiceWmTranIdCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.inInvoiceWmTranIdCheckBox.Enabled = false;
			this.inInvoiceWmTranIdCheckBox.Location = new System.Drawing.Point(182, 134);
			this.inInvoiceWmTranIdCheckBox.Name = "inInvoiceWmTranIdCheckBox";
			this.inInvoiceWmTranIdCheckBox.Size = new System.Drawing.Size(120, 17);
			this.inInvoiceWmTranIdCheckBox.TabIndex = 13;
			this.inInvoiceWmTranIdCheckBox.Text = "Номер в операции";
			this.inInvoiceWmTranIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceDateUpdCheckBox
			// 
			this.inInvoiceDateUpdCheckBox.AutoSize = true;
			this.inInvoiceDateUpdCheckBox.Location = new System.Drawing.Point(182, 111);
			this.inInvoiceDateUpdCheckBox.Name = "inInvoiceDateUpdCheckBox";
			this.inInvoiceDateUpdCheckBox.Size = new System.Drawing.Size(118, 17);
			this.inInvoiceDateUpdCheckBox.TabIndex = 12;
			this.inInvoiceDateUpdCheckBox.Text = "Время изменения";
			this.inInvoiceDateUpdCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoicedDateCrtCheckBox
			// 
			this.inInvoicedDateCrtCheckBox.AutoSize = true;
			this.inInvoicedDateCrtCheckBox.Location = new System.Drawing.Point(182, 88);
			this.inInvoicedDateCrtCheckBox.Name = "inInvoicedDateCrtCheckBox";
			this.inInvoicedDateCrtCheckBox.Size = new System.Drawing.Size(110, 17);
			this.inInvoicedDateCrtCheckBox.TabIndex = 11;
			this.inInvoicedDateCrtCheckBox.Text = "Время создания";
			this.inInvoicedDateCrtCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceStateCheckBox
			// 
			this.inInvoiceStateCheckBox.AutoSize = true;
			this.inInvoiceStateCheckBox.Location = new System.Drawing.Point(182, 65);
			this.inInvoiceStateCheckBox.Name = "inInvoiceStateCheckBox";
			this.inInvoiceStateCheckBox.Size = new System.Drawing.Size(111, 17);
			this.inInvoiceStateCheckBox.TabIndex = 10;
			this.inInvoiceStateCheckBox.Text = "Состояние счета";
			this.inInvoiceStateCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceExpirationCheckBox
			// 
			this.inInvoiceExpirationCheckBox.AutoSize = true;
			this.inInvoiceExpirationCheckBox.Location = new System.Drawing.Point(182, 42);
			this.inInvoiceExpirationCheckBox.Name = "inInvoiceExpirationCheckBox";
			this.inInvoiceExpirationCheckBox.Size = new System.Drawing.Size(91, 17);
			this.inInvoiceExpirationCheckBox.TabIndex = 9;
			this.inInvoiceExpirationCheckBox.Text = "Срок оплаты";
			this.inInvoiceExpirationCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoicePeriodCheckBox
			// 
			this.inInvoicePeriodCheckBox.AutoSize = true;
			this.inInvoicePeriodCheckBox.Location = new System.Drawing.Point(182, 19);
			this.inInvoicePeriodCheckBox.Name = "inInvoicePeriodCheckBox";
			this.inInvoicePeriodCheckBox.Size = new System.Drawing.Size(107, 17);
			this.inInvoicePeriodCheckBox.TabIndex = 8;
			this.inInvoicePeriodCheckBox.Text = "Срок протекции";
			this.inInvoicePeriodCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceAddressCheckBox
			// 
			this.inInvoiceAddressCheckBox.AutoSize = true;
			this.inInvoiceAddressCheckBox.Location = new System.Drawing.Point(17, 180);
			this.inInvoiceAddressCheckBox.Name = "inInvoiceAddressCheckBox";
			this.inInvoiceAddressCheckBox.Size = new System.Drawing.Size(107, 17);
			this.inInvoiceAddressCheckBox.TabIndex = 7;
			this.inInvoiceAddressCheckBox.Text = "Адрес доставки";
			this.inInvoiceAddressCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceDescCheckBox
			// 
			this.inInvoiceDescCheckBox.AutoSize = true;
			this.inInvoiceDescCheckBox.Location = new System.Drawing.Point(17, 157);
			this.inInvoiceDescCheckBox.Name = "inInvoiceDescCheckBox";
			this.inInvoiceDescCheckBox.Size = new System.Drawing.Size(114, 17);
			this.inInvoiceDescCheckBox.TabIndex = 6;
			this.inInvoiceDescCheckBox.Text = "Описание товара";
			this.inInvoiceDescCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceAmountCheckBox
			// 
			this.inInvoiceAmountCheckBox.AutoSize = true;
			this.inInvoiceAmountCheckBox.Location = new System.Drawing.Point(17, 134);
			this.inInvoiceAmountCheckBox.Name = "inInvoiceAmountCheckBox";
			this.inInvoiceAmountCheckBox.Size = new System.Drawing.Size(91, 17);
			this.inInvoiceAmountCheckBox.TabIndex = 5;
			this.inInvoiceAmountCheckBox.Text = "Сумма счета";
			this.inInvoiceAmountCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceStorePurseCheckBox
			// 
			this.inInvoiceStorePurseCheckBox.AutoSize = true;
			this.inInvoiceStorePurseCheckBox.Location = new System.Drawing.Point(17, 111);
			this.inInvoiceStorePurseCheckBox.Name = "inInvoiceStorePurseCheckBox";
			this.inInvoiceStorePurseCheckBox.Size = new System.Drawing.Size(122, 17);
			this.inInvoiceStorePurseCheckBox.TabIndex = 4;
			this.inInvoiceStorePurseCheckBox.Text = "Кошелек продавца";
			this.inInvoiceStorePurseCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceStoreWmIdCheckBox
			// 
			this.inInvoiceStoreWmIdCheckBox.AutoSize = true;
			this.inInvoiceStoreWmIdCheckBox.Location = new System.Drawing.Point(17, 88);
			this.inInvoiceStoreWmIdCheckBox.Name = "inInvoiceStoreWmIdCheckBox";
			this.inInvoiceStoreWmIdCheckBox.Size = new System.Drawing.Size(108, 17);
			this.inInvoiceStoreWmIdCheckBox.TabIndex = 3;
			this.inInvoiceStoreWmIdCheckBox.Text = "WMID продавца";
			this.inInvoiceStoreWmIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceOrderIdCheckBox
			// 
			this.inInvoiceOrderIdCheckBox.AutoSize = true;
			this.inInvoiceOrderIdCheckBox.Location = new System.Drawing.Point(17, 65);
			this.inInvoiceOrderIdCheckBox.Name = "inInvoiceOrderIdCheckBox";
			this.inInvoiceOrderIdCheckBox.Size = new System.Drawing.Size(99, 17);
			this.inInvoiceOrderIdCheckBox.TabIndex = 2;
			this.inInvoiceOrderIdCheckBox.Text = "Номер заказа";
			this.inInvoiceOrderIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceTsCheckBox
			// 
			this.inInvoiceTsCheckBox.AutoSize = true;
			this.inInvoiceTsCheckBox.Location = new System.Drawing.Point(17, 42);
			this.inInvoiceTsCheckBox.Name = "inInvoiceTsCheckBox";
			this.inInvoiceTsCheckBox.Size = new System.Drawing.Size(119, 17);
			this.inInvoiceTsCheckBox.TabIndex = 1;
			this.inInvoiceTsCheckBox.Text = "Служебный номер";
			this.inInvoiceTsCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceIdCheckBox
			// 
			this.inInvoiceIdCheckBox.AutoSize = true;
			this.inInvoiceIdCheckBox.Location = new System.Drawing.Point(17, 19);
			this.inInvoiceIdCheckBox.Name = "inInvoiceIdCheckBox";
			this.inInvoiceIdCheckBox.Size = new System.Drawing.Size(60, 17);
			this.inInvoiceIdCheckBox.TabIndex = 0;
			this.inInvoiceIdCheckBox.Text = "Номер";
			this.inInvoiceIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationsTabPage
			// 
			this.operationsTabPage.Controls.Add(this.operationOperTypeCheckBox);
			this.operationsTabPage.Controls.Add(this.operationRestCheckBox);
			this.operationsTabPage.Controls.Add(this.operationCorrWmCheckBox);
			this.operationsTabPage.Controls.Add(this.operationDateUpdCheckBox);
			this.operationsTabPage.Controls.Add(this.operationDateCrtCheckBox);
			this.operationsTabPage.Controls.Add(this.operationDescCheckBox);
			this.operationsTabPage.Controls.Add(this.operationPeriodCheckBox);
			this.operationsTabPage.Controls.Add(this.operationOrderIdCheckBox);
			this.operationsTabPage.Controls.Add(this.operationWmInvIdCheckBox);
			this.operationsTabPage.Controls.Add(this.operationTranIdCheckBox);
			this.operationsTabPage.Controls.Add(this.operationComissCheckBox);
			this.operationsTabPage.Controls.Add(this.operationCreditCheckBox);
			this.operationsTabPage.Controls.Add(this.operationDebitCheckBox);
			this.operationsTabPage.Controls.Add(this.operationPurseCheckBox);
			this.operationsTabPage.Controls.Add(this.operationTsCheckBox);
			this.operationsTabPage.Controls.Add(this.operationIdCheckBox);
			this.operationsTabPage.Location = new System.Drawing.Point(4, 22);
			this.operationsTabPage.Name = "operationsTabPage";
			this.operationsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.operationsTabPage.Size = new System.Drawing.Size(331, 219);
			this.operationsTabPage.TabIndex = 0;
			this.operationsTabPage.Text = "Операции";
			this.operationsTabPage.UseVisualStyleBackColor = true;
			// 
			// operationOperTypeCheckBox
			// 
			this.operationOperTypeCheckBox.AutoSize = true;
			this.operationOperTypeCheckBox.Location = new System.Drawing.Point(17, 157);
			this.operationOperTypeCheckBox.Name = "operationOperTypeCheckBox";
			this.operationOperTypeCheckBox.Size = new System.Drawing.Size(96, 17);
			this.operationOperTypeCheckBox.TabIndex = 6;
			this.operationOperTypeCheckBox.Text = "Тип операции";
			this.operationOperTypeCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationRestCheckBox
			// 
			this.operationRestCheckBox.AutoSize = true;
			this.operationRestCheckBox.Checked = true;
			this.operationRestCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.operationRestCheckBox.Enabled = false;
			this.operationRestCheckBox.Location = new System.Drawing.Point(185, 180);
			this.operationRestCheckBox.Name = "operationRestCheckBox";
			this.operationRestCheckBox.Size = new System.Drawing.Size(68, 17);
			this.operationRestCheckBox.TabIndex = 15;
			this.operationRestCheckBox.Text = "Остаток";
			this.operationRestCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationCorrWmCheckBox
			// 
			this.operationCorrWmCheckBox.AutoSize = true;
			this.operationCorrWmCheckBox.Location = new System.Drawing.Point(185, 157);
			this.operationCorrWmCheckBox.Name = "operationCorrWmCheckBox";
			this.operationCorrWmCheckBox.Size = new System.Drawing.Size(57, 17);
			this.operationCorrWmCheckBox.TabIndex = 14;
			this.operationCorrWmCheckBox.Text = "WMID";
			this.operationCorrWmCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationDateUpdCheckBox
			// 
			this.operationDateUpdCheckBox.AutoSize = true;
			this.operationDateUpdCheckBox.Location = new System.Drawing.Point(185, 134);
			this.operationDateUpdCheckBox.Name = "operationDateUpdCheckBox";
			this.operationDateUpdCheckBox.Size = new System.Drawing.Size(118, 17);
			this.operationDateUpdCheckBox.TabIndex = 13;
			this.operationDateUpdCheckBox.Text = "Время изменения";
			this.operationDateUpdCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationDateCrtCheckBox
			// 
			this.operationDateCrtCheckBox.AutoSize = true;
			this.operationDateCrtCheckBox.Location = new System.Drawing.Point(185, 111);
			this.operationDateCrtCheckBox.Name = "operationDateCrtCheckBox";
			this.operationDateCrtCheckBox.Size = new System.Drawing.Size(110, 17);
			this.operationDateCrtCheckBox.TabIndex = 12;
			this.operationDateCrtCheckBox.Text = "Время создания";
			this.operationDateCrtCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationDescCheckBox
			// 
			this.operationDescCheckBox.AutoSize = true;
			this.operationDescCheckBox.Location = new System.Drawing.Point(185, 88);
			this.operationDescCheckBox.Name = "operationDescCheckBox";
			this.operationDescCheckBox.Size = new System.Drawing.Size(76, 17);
			this.operationDescCheckBox.TabIndex = 11;
			this.operationDescCheckBox.Text = "Описание";
			this.operationDescCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationPeriodCheckBox
			// 
			this.operationPeriodCheckBox.AutoSize = true;
			this.operationPeriodCheckBox.Location = new System.Drawing.Point(185, 65);
			this.operationPeriodCheckBox.Name = "operationPeriodCheckBox";
			this.operationPeriodCheckBox.Size = new System.Drawing.Size(107, 17);
			this.operationPeriodCheckBox.TabIndex = 10;
			this.operationPeriodCheckBox.Text = "Срок протекции";
			this.operationPeriodCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationOrderIdCheckBox
			// 
			this.operationOrderIdCheckBox.AutoSize = true;
			this.operationOrderIdCheckBox.Location = new System.Drawing.Point(185, 42);
			this.operationOrderIdCheckBox.Name = "operationOrderIdCheckBox";
			this.operationOrderIdCheckBox.Size = new System.Drawing.Size(99, 17);
			this.operationOrderIdCheckBox.TabIndex = 9;
			this.operationOrderIdCheckBox.Text = "Номер заказа";
			this.operationOrderIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationWmInvIdCheckBox
			// 
			this.operationWmInvIdCheckBox.AutoSize = true;
			this.operationWmInvIdCheckBox.Location = new System.Drawing.Point(185, 19);
			this.operationWmInvIdCheckBox.Name = "operationWmInvIdCheckBox";
			this.operationWmInvIdCheckBox.Size = new System.Drawing.Size(91, 17);
			this.operationWmInvIdCheckBox.TabIndex = 8;
			this.operationWmInvIdCheckBox.Text = "Номер счета";
			this.operationWmInvIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationTranIdCheckBox
			// 
			this.operationTranIdCheckBox.AutoSize = true;
			this.operationTranIdCheckBox.Location = new System.Drawing.Point(17, 180);
			this.operationTranIdCheckBox.Name = "operationTranIdCheckBox";
			this.operationTranIdCheckBox.Size = new System.Drawing.Size(135, 17);
			this.operationTranIdCheckBox.TabIndex = 7;
			this.operationTranIdCheckBox.Text = "Номер у отправителя";
			this.operationTranIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationComissCheckBox
			// 
			this.operationComissCheckBox.AutoSize = true;
			this.operationComissCheckBox.Location = new System.Drawing.Point(17, 134);
			this.operationComissCheckBox.Name = "operationComissCheckBox";
			this.operationComissCheckBox.Size = new System.Drawing.Size(77, 17);
			this.operationComissCheckBox.TabIndex = 5;
			this.operationComissCheckBox.Text = "Комиссия";
			this.operationComissCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationCreditCheckBox
			// 
			this.operationCreditCheckBox.AutoSize = true;
			this.operationCreditCheckBox.Location = new System.Drawing.Point(17, 111);
			this.operationCreditCheckBox.Name = "operationCreditCheckBox";
			this.operationCreditCheckBox.Size = new System.Drawing.Size(62, 17);
			this.operationCreditCheckBox.TabIndex = 4;
			this.operationCreditCheckBox.Text = "Приход";
			this.operationCreditCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationDebitCheckBox
			// 
			this.operationDebitCheckBox.AutoSize = true;
			this.operationDebitCheckBox.Location = new System.Drawing.Point(17, 88);
			this.operationDebitCheckBox.Name = "operationDebitCheckBox";
			this.operationDebitCheckBox.Size = new System.Drawing.Size(63, 17);
			this.operationDebitCheckBox.TabIndex = 3;
			this.operationDebitCheckBox.Text = "Расход";
			this.operationDebitCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationPurseCheckBox
			// 
			this.operationPurseCheckBox.AutoSize = true;
			this.operationPurseCheckBox.Location = new System.Drawing.Point(17, 65);
			this.operationPurseCheckBox.Name = "operationPurseCheckBox";
			this.operationPurseCheckBox.Size = new System.Drawing.Size(71, 17);
			this.operationPurseCheckBox.TabIndex = 2;
			this.operationPurseCheckBox.Text = "Кошелек";
			this.operationPurseCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationTsCheckBox
			// 
			this.operationTsCheckBox.AutoSize = true;
			this.operationTsCheckBox.Location = new System.Drawing.Point(17, 42);
			this.operationTsCheckBox.Name = "operationTsCheckBox";
			this.operationTsCheckBox.Size = new System.Drawing.Size(119, 17);
			this.operationTsCheckBox.TabIndex = 1;
			this.operationTsCheckBox.Text = "Служебный номер";
			this.operationTsCheckBox.UseVisualStyleBackColor = true;
			// 
			// operationIdCheckBox
			// 
			this.operationIdCheckBox.AutoSize = true;
			this.operationIdCheckBox.Location = new System.Drawing.Point(17, 19);
			this.operationIdCheckBox.Name = "operationIdCheckBox";
			this.operationIdCheckBox.Size = new System.Drawing.Size(60, 17);
			this.operationIdCheckBox.TabIndex = 0;
			this.operationIdCheckBox.Text = "Номер";
			this.operationIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// inInvoiceTabPage
			// 
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceWmTranIdCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceDateUpdCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoicedDateCrtCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceStateCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceCustomerPurseCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceExpirationCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoicePeriodCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceAddressCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceDescCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceAmountCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceStorePurseCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceCustomerWmIdCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceOrderIdCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceTsCheckBox);
			this.inInvoiceTabPage.Controls.Add(this.outInvoiceIdCheckBox);
			this.inInvoiceTabPage.Location = new System.Drawing.Point(4, 22);
			this.inInvoiceTabPage.Name = "inInvoiceTabPage";
			this.inInvoiceTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.inInvoiceTabPage.Size = new System.Drawing.Size(331, 219);
			this.inInvoiceTabPage.TabIndex = 1;
			this.inInvoiceTabPage.Text = "Исходящие счета";
			this.inInvoiceTabPage.UseVisualStyleBackColor = true;
			// 
			// outInvoiceWmTranIdCheckBox
			// 
			this.outInvoiceWmTranIdCheckBox.AutoSize = true;
			this.outInvoiceWmTranIdCheckBox.Location = new System.Drawing.Point(182, 134);
			this.outInvoiceWmTranIdCheckBox.Name = "outInvoiceWmTranIdCheckBox";
			this.outInvoiceWmTranIdCheckBox.Size = new System.Drawing.Size(111, 17);
			this.outInvoiceWmTranIdCheckBox.TabIndex = 13;
			this.outInvoiceWmTranIdCheckBox.Text = "Номер операции";
			this.outInvoiceWmTranIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceDateUpdCheckBox
			// 
			this.outInvoiceDateUpdCheckBox.AutoSize = true;
			this.outInvoiceDateUpdCheckBox.Location = new System.Drawing.Point(182, 111);
			this.outInvoiceDateUpdCheckBox.Name = "outInvoiceDateUpdCheckBox";
			this.outInvoiceDateUpdCheckBox.Size = new System.Drawing.Size(118, 17);
			this.outInvoiceDateUpdCheckBox.TabIndex = 12;
			this.outInvoiceDateUpdCheckBox.Text = "Время изменения";
			this.outInvoiceDateUpdCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoicedDateCrtCheckBox
			// 
			this.outInvoicedDateCrtCheckBox.AutoSize = true;
			this.outInvoicedDateCrtCheckBox.Location = new System.Drawing.Point(182, 88);
			this.outInvoicedDateCrtCheckBox.Name = "outInvoicedDateCrtCheckBox";
			this.outInvoicedDateCrtCheckBox.Size = new System.Drawing.Size(110, 17);
			this.outInvoicedDateCrtCheckBox.TabIndex = 11;
			this.outInvoicedDateCrtCheckBox.Text = "Время создания";
			this.outInvoicedDateCrtCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceStateCheckBox
			// 
			this.outInvoiceStateCheckBox.AutoSize = true;
			this.outInvoiceStateCheckBox.Location = new System.Drawing.Point(182, 65);
			this.outInvoiceStateCheckBox.Name = "outInvoiceStateCheckBox";
			this.outInvoiceStateCheckBox.Size = new System.Drawing.Size(111, 17);
			this.outInvoiceStateCheckBox.TabIndex = 10;
			this.outInvoiceStateCheckBox.Text = "Состояние счета";
			this.outInvoiceStateCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceCustomerPurseCheckBox
			// 
			this.outInvoiceCustomerPurseCheckBox.AutoSize = true;
			this.outInvoiceCustomerPurseCheckBox.Checked = true;
			this.outInvoiceCustomerPurseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outInvoiceCustomerPurseCheckBox.Enabled = false;
			this.outInvoiceCustomerPurseCheckBox.Location = new System.Drawing.Point(182, 157);
			this.outInvoiceCustomerPurseCheckBox.Name = "outInvoiceCustomerPurseCheckBox";
			this.outInvoiceCustomerPurseCheckBox.Size = new System.Drawing.Size(132, 17);
			this.outInvoiceCustomerPurseCheckBox.TabIndex = 14;
			this.outInvoiceCustomerPurseCheckBox.Text = "Кошелек покупателя";
			this.outInvoiceCustomerPurseCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceExpirationCheckBox
			// 
			this.outInvoiceExpirationCheckBox.AutoSize = true;
			this.outInvoiceExpirationCheckBox.Location = new System.Drawing.Point(182, 42);
			this.outInvoiceExpirationCheckBox.Name = "outInvoiceExpirationCheckBox";
			this.outInvoiceExpirationCheckBox.Size = new System.Drawing.Size(91, 17);
			this.outInvoiceExpirationCheckBox.TabIndex = 9;
			this.outInvoiceExpirationCheckBox.Text = "Срок оплаты";
			this.outInvoiceExpirationCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoicePeriodCheckBox
			// 
			this.outInvoicePeriodCheckBox.AutoSize = true;
			this.outInvoicePeriodCheckBox.Location = new System.Drawing.Point(182, 19);
			this.outInvoicePeriodCheckBox.Name = "outInvoicePeriodCheckBox";
			this.outInvoicePeriodCheckBox.Size = new System.Drawing.Size(107, 17);
			this.outInvoicePeriodCheckBox.TabIndex = 8;
			this.outInvoicePeriodCheckBox.Text = "Срок протекции";
			this.outInvoicePeriodCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceAddressCheckBox
			// 
			this.outInvoiceAddressCheckBox.AutoSize = true;
			this.outInvoiceAddressCheckBox.Location = new System.Drawing.Point(17, 180);
			this.outInvoiceAddressCheckBox.Name = "outInvoiceAddressCheckBox";
			this.outInvoiceAddressCheckBox.Size = new System.Drawing.Size(107, 17);
			this.outInvoiceAddressCheckBox.TabIndex = 7;
			this.outInvoiceAddressCheckBox.Text = "Адрес доставки";
			this.outInvoiceAddressCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceDescCheckBox
			// 
			this.outInvoiceDescCheckBox.AutoSize = true;
			this.outInvoiceDescCheckBox.Location = new System.Drawing.Point(17, 157);
			this.outInvoiceDescCheckBox.Name = "outInvoiceDescCheckBox";
			this.outInvoiceDescCheckBox.Size = new System.Drawing.Size(114, 17);
			this.outInvoiceDescCheckBox.TabIndex = 6;
			this.outInvoiceDescCheckBox.Text = "Описание товара";
			this.outInvoiceDescCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceAmountCheckBox
			// 
			this.outInvoiceAmountCheckBox.AutoSize = true;
			this.outInvoiceAmountCheckBox.Location = new System.Drawing.Point(17, 134);
			this.outInvoiceAmountCheckBox.Name = "outInvoiceAmountCheckBox";
			this.outInvoiceAmountCheckBox.Size = new System.Drawing.Size(91, 17);
			this.outInvoiceAmountCheckBox.TabIndex = 5;
			this.outInvoiceAmountCheckBox.Text = "Сумма счета";
			this.outInvoiceAmountCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceStorePurseCheckBox
			// 
			this.outInvoiceStorePurseCheckBox.AutoSize = true;
			this.outInvoiceStorePurseCheckBox.Location = new System.Drawing.Point(17, 111);
			this.outInvoiceStorePurseCheckBox.Name = "outInvoiceStorePurseCheckBox";
			this.outInvoiceStorePurseCheckBox.Size = new System.Drawing.Size(122, 17);
			this.outInvoiceStorePurseCheckBox.TabIndex = 4;
			this.outInvoiceStorePurseCheckBox.Text = "Кошелек продавца";
			this.outInvoiceStorePurseCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceCustomerWmIdCheckBox
			// 
			this.outInvoiceCustomerWmIdCheckBox.AutoSize = true;
			this.outInvoiceCustomerWmIdCheckBox.Location = new System.Drawing.Point(17, 88);
			this.outInvoiceCustomerWmIdCheckBox.Name = "outInvoiceCustomerWmIdCheckBox";
			this.outInvoiceCustomerWmIdCheckBox.Size = new System.Drawing.Size(118, 17);
			this.outInvoiceCustomerWmIdCheckBox.TabIndex = 3;
			this.outInvoiceCustomerWmIdCheckBox.Text = "WMID покупателя";
			this.outInvoiceCustomerWmIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceOrderIdCheckBox
			// 
			this.outInvoiceOrderIdCheckBox.AutoSize = true;
			this.outInvoiceOrderIdCheckBox.Location = new System.Drawing.Point(17, 65);
			this.outInvoiceOrderIdCheckBox.Name = "outInvoiceOrderIdCheckBox";
			this.outInvoiceOrderIdCheckBox.Size = new System.Drawing.Size(99, 17);
			this.outInvoiceOrderIdCheckBox.TabIndex = 2;
			this.outInvoiceOrderIdCheckBox.Text = "Номер заказа";
			this.outInvoiceOrderIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceTsCheckBox
			// 
			this.outInvoiceTsCheckBox.AutoSize = true;
			this.outInvoiceTsCheckBox.Location = new System.Drawing.Point(17, 42);
			this.outInvoiceTsCheckBox.Name = "outInvoiceTsCheckBox";
			this.outInvoiceTsCheckBox.Size = new System.Drawing.Size(119, 17);
			this.outInvoiceTsCheckBox.TabIndex = 1;
			this.outInvoiceTsCheckBox.Text = "Служебный номер";
			this.outInvoiceTsCheckBox.UseVisualStyleBackColor = true;
			// 
			// outInvoiceIdCheckBox
			// 
			this.outInvoiceIdCheckBox.AutoSize = true;
			this.outInvoiceIdCheckBox.Location = new System.Drawing.Point(17, 19);
			this.outInvoiceIdCheckBox.Name = "outInvoiceIdCheckBox";
			this.outInvoiceIdCheckBox.Size = new System.Drawing.Size(60, 17);
			this.outInvoiceIdCheckBox.TabIndex = 0;
			this.outInvoiceIdCheckBox.Text = "Номер";
			this.outInvoiceIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(272, 269);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(191, 269);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "ОК";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// GUISettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(365, 309);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.mTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GUISettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Настроить колонки";
			this.Load += new System.EventHandler(this.GUISettingsForm_Load);
			this.mTabControl.ResumeLayout(false);
			this.outInvoiceTabPage.ResumeLayout(false);
			this.outInvoiceTabPage.PerformLayout();
			this.operationsTabPage.ResumeLayout(false);
			this.operationsTabPage.PerformLayout();
			this.inInvoiceTabPage.ResumeLayout(false);
			this.inInvoiceTabPage.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs on the OK click and also on Enter, because okButton is the form's AcceptButton.
		/// Each box maps to the accessor property with the same suffix. Adding a column therefore
		/// means a new field, a designer entry, a line here and a line in GUISettingsForm_Load.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
            // Every column flag of the three lists is written inside one lock on the shared
            // UserSettings.SyncRoot object, so code that takes the same lock never sees a
            // half-updated set. Any new flag written here must stay inside this block.
            lock (UserSettings.SyncRoot)
            {
                // Operation flags. They are assigned in a different order than the boxes appear on
                // the page, but each line pairs one box with the same-named property.
                _userSettings.OperationColumnsAccessor.Rest = this.operationRestCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.CorrWm = this.operationCorrWmCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.DateUpd = this.operationDateUpdCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.DateCrt = this.operationDateCrtCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Desc = this.operationDescCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Period = this.operationPeriodCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.OrderId = this.operationOrderIdCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.WmInvId = this.operationWmInvIdCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.TranId = this.operationTranIdCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Comiss = this.operationComissCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Debit = this.operationDebitCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Credit = this.operationCreditCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Purse = this.operationPurseCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Ts = this.operationTsCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.Id = this.operationIdCheckBox.Checked;
                _userSettings.OperationColumnsAccessor.OperType = this.operationOperTypeCheckBox.Checked;

                // Incoming-invoice flags, read from the boxes on outInvoiceTabPage.
                _userSettings.InInvoiceColumnsAccessor.WmTranId = this.inInvoiceWmTranIdCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.DateUpd = this.inInvoiceDateUpdCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.DateCrt = this.inInvoicedDateCrtCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.State = this.inInvoiceStateCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Expiration = this.inInvoiceExpirationCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Period = this.inInvoicePeriodCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Address = this.inInvoiceAddressCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Desc = this.inInvoiceDescCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Amount = this.inInvoiceAmountCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.StorePurse = this.inInvoiceStorePurseCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.StoreWmId = this.inInvoiceStoreWmIdCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.OrderId = this.inInvoiceOrderIdCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Ts = this.inInvoiceTsCheckBox.Checked;
                _userSettings.InInvoiceColumnsAccessor.Id = this.inInvoiceIdCheckBox.Checked;

                // Outgoing-invoice flags, read from the boxes on inInvoiceTabPage. Only this
                // accessor has CustomerPurse and CustomerWmId; the incoming list uses StoreWmId
                // instead.
                _userSettings.OutInvoiceColumnsAccessor.WmTranId = this.outInvoiceWmTranIdCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.DateUpd = this.outInvoiceDateUpdCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.DateCrt = this.outInvoicedDateCrtCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.State = this.outInvoiceStateCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.CustomerPurse = this.outInvoiceCustomerPurseCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Expiration = this.outInvoiceExpirationCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Period = this.outInvoicePeriodCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Address = this.outInvoiceAddressCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Desc = this.outInvoiceDescCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Amount = this.outInvoiceAmountCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.StorePurse = this.outInvoiceStorePurseCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.CustomerWmId = this.outInvoiceCustomerWmIdCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.OrderId = this.outInvoiceOrderIdCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Ts = this.outInvoiceTsCheckBox.Checked;
                _userSettings.OutInvoiceColumnsAccessor.Id = this.outInvoiceIdCheckBox.Checked;
            }

			// This runs after the lock is released. OK has no DialogResult of its own, so this
			// assignment is what closes a ShowDialog dialog and makes it return OK. If the code
			// above throws, the form stays open.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs once, before the form is first shown. It replaces every designer default for
		/// Checked, including those on the three disabled boxes.
		/// </summary>
		private void GUISettingsForm_Load(object sender, EventArgs e)
		{
            // Reads happen under the same lock as the writes in okButton_Click, so all three lists
            // are loaded from one consistent state.
            lock (UserSettings.SyncRoot)
            {
                // Overwrites the designer's Checked = true with the stored value. If the stored
                // value is false, this disabled box shows unchecked and stays so.
                this.operationRestCheckBox.Checked = _userSettings.OperationColumnsAccessor.Rest;
                this.operationCorrWmCheckBox.Checked = _userSettings.OperationColumnsAccessor.CorrWm;
                this.operationDateUpdCheckBox.Checked = _userSettings.OperationColumnsAccessor.DateUpd;
                this.operationDateCrtCheckBox.Checked = _userSettings.OperationColumnsAccessor.DateCrt;
                this.operationDescCheckBox.Checked = _userSettings.OperationColumnsAccessor.Desc;
                this.operationPeriodCheckBox.Checked = _userSettings.OperationColumnsAccessor.Period;
                this.operationOrderIdCheckBox.Checked = _userSettings.OperationColumnsAccessor.OrderId;
                this.operationWmInvIdCheckBox.Checked = _userSettings.OperationColumnsAccessor.WmInvId;
                this.operationTranIdCheckBox.Checked = _userSettings.OperationColumnsAccessor.TranId;
                this.operationComissCheckBox.Checked = _userSettings.OperationColumnsAccessor.Comiss;
                this.operationDebitCheckBox.Checked = _userSettings.OperationColumnsAccessor.Debit;
                this.operationCreditCheckBox.Checked = _userSettings.OperationColumnsAccessor.Credit;
                this.operationPurseCheckBox.Checked = _userSettings.OperationColumnsAccessor.Purse;
                this.operationTsCheckBox.Checked = _userSettings.OperationColumnsAccessor.Ts;
                this.operationIdCheckBox.Checked = _userSettings.OperationColumnsAccessor.Id;
                this.operationOperTypeCheckBox.Checked = _userSettings.OperationColumnsAccessor.OperType;

                // Fills the boxes on outInvoiceTabPage from InInvoiceColumnsAccessor. The WmTranId
                // box is disabled, so only this line sets it.
                this.inInvoiceWmTranIdCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.WmTranId;
                this.inInvoiceDateUpdCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.DateUpd;
                this.inInvoicedDateCrtCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.DateCrt;
                this.inInvoiceStateCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.State;
                this.inInvoiceExpirationCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Expiration;
                this.inInvoicePeriodCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Period;
                this.inInvoiceAddressCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Address;
                this.inInvoiceDescCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Desc;
                this.inInvoiceAmountCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Amount;
                this.inInvoiceStorePurseCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.StorePurse;
                this.inInvoiceStoreWmIdCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.StoreWmId;
                this.inInvoiceOrderIdCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.OrderId;
                this.inInvoiceTsCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Ts;
                this.inInvoiceIdCheckBox.Checked = _userSettings.InInvoiceColumnsAccessor.Id;

                // Fills the boxes on inInvoiceTabPage from OutInvoiceColumnsAccessor.
                this.outInvoiceWmTranIdCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.WmTranId;
                this.outInvoiceDateUpdCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.DateUpd;
                this.outInvoicedDateCrtCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.DateCrt;
                this.outInvoiceStateCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.State;
                this.outInvoiceCustomerPurseCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.CustomerPurse;
                this.outInvoiceExpirationCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Expiration;
                this.outInvoicePeriodCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Period;
                this.outInvoiceAddressCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Address;
                this.outInvoiceDescCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Desc;
                this.outInvoiceAmountCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Amount;
                this.outInvoiceStorePurseCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.StorePurse;
                this.outInvoiceCustomerWmIdCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.CustomerWmId;
                this.outInvoiceOrderIdCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.OrderId;
                this.outInvoiceTsCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Ts;
                this.outInvoiceIdCheckBox.Checked = _userSettings.OutInvoiceColumnsAccessor.Id;
            }
		}
	}
}
