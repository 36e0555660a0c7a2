/*
 * Lists the outgoing invoices of one purse over a chosen date range, shows them colour-coded by
 * state in a grid, and exports the shown rows to an XML workbook. The Go button packs the purse
 * and both picker values for the BackgroundWorker, whose DoWork fetches the invoices off the UI
 * thread. RunWorkerCompleted then sorts them and builds one grid row per invoice, keeping the
 * invoice in the row's Tag. Column visibility and display order come from the shared UserSettings
 * under UserSettings.SyncRoot; the order is read on Load and written back on FormClosing. A
 * mouse-down on a cell records that row's invoice for the details form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using SydaLin.Types;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo;

namespace DorvaTo.BusinessTools
{
	public class OutInvoicesForm : Form
	{
		private SydaLin.Types.Purse _purse;
		private UserSettings _userSettings;
		/// <summary>
		/// Last fetched list, sorted by DateUpd; null until a load succeeds, and double-clicks are
		/// ignored while it is null.
		/// </summary>
		private List<OutInvoice> _invoiceList;
		/// <summary>
		/// Invoice of the row last hit by a mouse-down on a cell; both details actions open this
		/// value as it stands.
		/// </summary>
		private OutInvoice _outInvoice;
		/// <summary>
		/// Target of Save; set only when the Save As dialog returns OK.
		/// </summary>
		private string _fileName;
		private IContainer components;
		private MenuStrip mMenuStrip;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem exitToolStripMenuItem;
		private StatusStrip mStatusStrip;
		private ToolStripProgressBar mToolStripProgressBar;
		private Timer mTimer;
		private BackgroundWorker mBackgroundWorker;
		private Panel rPanel;
		private GroupBox rGroupBox;
		private Button goButton;
		private DateTimePicker finishDateTimePicker;
		private DateTimePicker startDateTimePicker;
		private Label finishLabel;
		private Label startLabel;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private GroupBox commandsGroupBox;
		private Button createButton;
		private DataGridView mDataGridView;
		private ContextMenuStrip mContextMenuStrip;
		private ToolStripMenuItem detailsToolStripMenuItem;
		private DataGridViewTextBoxColumn idColumn;
		private DataGridViewTextBoxColumn tsColumn;
		private DataGridViewTextBoxColumn orderIdColumn;
		private DataGridViewTextBoxColumn customerWmIdColumn;
		private DataGridViewTextBoxColumn storePurseColumn;
		private DataGridViewTextBoxColumn amountColumn;
		private DataGridViewTextBoxColumn descColumn;
		private DataGridViewTextBoxColumn addressColumn;
		private DataGridViewTextBoxColumn periodColumn;
		private DataGridViewTextBoxColumn expirationColumn;
		private DataGridViewTextBoxColumn StateColumn;
		private DataGridViewTextBoxColumn dateCrtColumn;
		private DataGridViewTextBoxColumn dateUpdColumn;
		private DataGridViewTextBoxColumn wmTranIdColumn;
		private DataGridViewTextBoxColumn customerPurseColumn;

		public OutInvoicesForm(Purse purse, UserSettings userSettings) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_purse = purse;
			_userSettings = userSettings;
		}

		private void OutInvoicesForm_Load(object sender, EventArgs e)
		{
			this.Text = this.Text + " " + _purse.ToString();

			// Default range is the whole of today: midnight plus one day minus one second gives
			// 23:59:59 of the current day.
			this.startDateTimePicker.Value = DateTime.Now.Date;
			this.finishDateTimePicker.Value = DateTime.Now.AddDays( 1 ).Date.AddSeconds(-1);

			this.setColumnsView();
			// Runs after the designer has created all columns, so the saved index array can be
			// matched against Columns.Count.
			this.loadColumnsOrder();
		}

		private void OutInvoicesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close, including the Exit menu item, which only calls Close.
			this.saveColumnsOrder();
		}

		/// <summary>
		/// Writes to the file chosen last, or asks for one when there is none.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this._fileName))
			{
				this.saveAsToolStripMenuItem_Click(sender, e);
				return;
			}
			this.saveInvoices(this._fileName);
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// A cancelled dialog returns before anything is saved and leaves any earlier file
				// name in place.
				dialog.Filter = "Книга Excel (*.xml)|*.xml";
				if (DialogResult.OK != dialog.ShowDialog(this)) return;
				this._fileName = dialog.FileName;
			}
			this.saveInvoices(this._fileName);
		}

		/// <summary>
		/// The shown invoices, a row each, under a header row of the shown columns in their order.
		/// </summary>
		private void saveInvoices(string fileName)
		{
			// Hidden columns are left out, and sorting by DisplayIndex makes the sheet follow the
			// order the user has dragged the columns into.
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn column in this.mDataGridView.Columns)
			{
				if (column.Visible) columns.Add(column);
			}
			columns.Sort(delegate(DataGridViewColumn x, DataGridViewColumn y) { return x.DisplayIndex.CompareTo(y.DisplayIndex); });
			// The purse text names the worksheet and is passed again to every AddRow so rows land
			// on that sheet.
			string sheet = this._purse.ToString();
			Workbook workbook = new Workbook(Environment.UserName, null);
			workbook.AddWorksheet(sheet);
			workbook.AddRow(sheet, columns.ConvertAll(delegate(DataGridViewColumn c) { return new Workbook.Cell(c.HeaderText); }).ToArray());
			foreach (DataGridViewRow row in this.mDataGridView.Rows)
			{
				// Cells are looked up by c.Index, the column's place in Columns, not its display
				// position; rows go out in grid order.
				workbook.AddRow(sheet, columns.ConvertAll(delegate(DataGridViewColumn c) { return toCell(row.Cells[c.Index].Value); }).ToArray());
			}
			try
			{
				// Only saving is guarded; an error shows the error form and the form stays open.
				workbook.Save(fileName);
			}
			catch (Exception ex)
			{
				ErrorForm.ShowMessage(this, ex);
			}
		}

		/// <summary>
		/// Turns a grid cell value into a typed workbook cell: long and byte become numbers (byte
		/// widened to long), Amount becomes decimal, WmDateTime becomes DateTime, and anything else
		/// becomes text, with null giving an empty string.
		/// </summary>
		private static Workbook.Cell toCell(object value)
		{
			if (value is long) return new Workbook.Cell((long)value);
			if (value is byte) return new Workbook.Cell((long)(byte)value);
			if (value is Amount) return new Workbook.Cell((decimal)(Amount)value);
			if (value is WmDateTime) return new Workbook.Cell((DateTime)(WmDateTime)value);
			return new Workbook.Cell(value == null ? string.Empty : value.ToString());
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A right-click on a cell raises MouseDown first, which records that row's invoice
			// before this menu item can be chosen.
			OutInvoiceDetailsForm frm = new OutInvoiceDetailsForm(_outInvoice);
			frm.Show();
		}

		private void mDataGridView_MouseDown(object sender, MouseEventArgs e)
		{
			DataGridView dgv = sender as DataGridView;
			if (dgv == null) return;
			// Only cell hits count; header or empty-area clicks leave the selection and
			// _outInvoice unchanged.
			DataGridView.HitTestInfo hti = dgv.HitTest(e.X, e.Y);
			if (hti.Type == DataGridViewHitTestType.Cell)
			{
				// Clearing every row first keeps a single selected row, so a right-click also
				// moves the selection to the row under the mouse.
				foreach (DataGridViewRow row in dgv.Rows)
					row.Selected = false;
				DataGridViewRow clickedRow = dgv.Rows[ hti.RowIndex ];
				clickedRow.Selected = true;
				this._outInvoice = (OutInvoice)clickedRow.Tag;
			}
		}

		private void mDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// RowIndex is negative for the header row; the invoice shown is the one recorded by
			// the mouse-down of this double-click.
			if (_invoiceList == null || e.RowIndex < 0) return;
			OutInvoiceDetailsForm frm = new OutInvoiceDetailsForm(_outInvoice);
			frm.Show();
		}

		private void goButton_Click(object sender, EventArgs e)
		{
			this.mDataGridView.Rows.Clear();
			// The button stays disabled until RunWorkerCompleted, so RunWorkerAsync is not called
			// again while the worker is busy.
			this.goButton.Enabled = false;
			this.mDataGridView.ColumnHeadersVisible = false;
			this.mTimer.Enabled = true;
			this.mToolStripProgressBar.Visible = true;

			// DoWork unpacks this array by position, so purse, start and finish must stay in this
			// order.
			this.mBackgroundWorker.RunWorkerAsync( new object[]
			{
				this._purse,
				this.startDateTimePicker.Value,
				this.finishDateTimePicker.Value
			} );
		}

		private void createButton_Click(object sender, EventArgs e)
		{
			CreateInvoiceForm frm = new CreateInvoiceForm(null, this._userSettings.GetCurrentPurseInfo2ListForCInvoice(), this._purse);
			frm.Show();
		}

		private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] arg = (object[])e.Argument;
			Purse purse = (Purse)arg[ 0 ];
			DateTime start = (DateTime)arg[ 1 ];
			DateTime finish = (DateTime)arg[ 2 ];
			// Runs on the worker thread and touches no controls; an exception here arrives as
			// e.Error in RunWorkerCompleted.
			e.Result = OutInvoicesProvider.Get( purse, start, finish );
		}

		private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Controls are restored before any check, so they recover after errors and empty
			// results alike.
			this.goButton.Enabled = true;
			this.mTimer.Enabled = false;
			this.mToolStripProgressBar.Visible = false;
			if (e.Error != null)
			{
				ErrorForm.ShowMessage( this, e.Error );
				return;
			}

			this._invoiceList = e.Result as List<OutInvoice>;
			// On a null or empty result the grid stays empty with its headers hidden, and the save
			// items keep their state.
			if (this._invoiceList == null || this._invoiceList.Count == 0) return;

			// Ascending by last update, so the oldest update comes first; equal times compare as
			// 0.
			this._invoiceList.Sort( delegate(OutInvoice x, OutInvoice y)
			{
				if ((DateTime)x.DateUpd > (DateTime)y.DateUpd) return 1;
				if ((DateTime)x.DateUpd < (DateTime)y.DateUpd) return -1;
				return 0;
			} );

			DataGridViewRow row;
			foreach (OutInvoice inv in this._invoiceList)
			{
				row = new DataGridViewRow();

				// Values follow the designer's column order one for one, fifteen values for
				// fifteen columns; adding or moving a column needs the same change here. A
				// customer purse without a value gives an empty cell.
				row.CreateCells(this.mDataGridView,
					inv.Id, inv.Ts, inv.OrderId, inv.CustomerWmId, inv.StorePurse, inv.Amount,
					inv.Desc, inv.Address, inv.Period, inv.Expiration, inv.GetFriendlyState(),
					inv.DateCrt, inv.DateUpd, inv.WmTranId,
					inv.CustomerPurse.HasValue ? inv.CustomerPurse.ToString() : string.Empty
				);

				// Paid rows are green, paid-with-protection rows yellow and refused rows red; any
				// other state keeps the grid's default style.
				if (inv.State == ReqState.Paid)
				{
					row.DefaultCellStyle.BackColor = Color.FromArgb( 192, 255, 192 );
					row.DefaultCellStyle.SelectionBackColor = Color.FromArgb( 52, 173, 0 );
				}
				else if (inv.State == ReqState.PaidProtection)
				{
					row.DefaultCellStyle.BackColor = Color.FromArgb( 255, 255, 192 );
					row.DefaultCellStyle.SelectionBackColor = Color.FromArgb( 255, 255, 119 );
				}
				else if (inv.State == ReqState.Refusal)
				{
					row.DefaultCellStyle.BackColor = Color.FromArgb( 255, 192, 192 );
					row.DefaultCellStyle.SelectionBackColor = Color.FromArgb( 255, 128, 128 );
                }

				// The Tag is how MouseDown gets back to the invoice, and the per-row context menu
				// opens only over rows.
				row.Tag = inv;
				row.ContextMenuStrip = this.mContextMenuStrip;
				this.mDataGridView.Rows.Add( row );
			}

			this.mDataGridView.ColumnHeadersVisible = true;
			// Saving becomes possible only after a non-empty load; nothing disables these items
			// again.
			this.saveToolStripMenuItem.Enabled = this.saveAsToolStripMenuItem.Enabled = true;
		}

		private void mTimer_Tick(object sender, EventArgs e)
		{
			// Advances the bar by Step on each 250 ms tick while the worker runs and wraps back to
			// Minimum once Maximum is reached.
			if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
			{
				mToolStripProgressBar.Value += mToolStripProgressBar.Step;
			}
			else
			{
				mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
			}
		}

		private void setColumnsView()
		{
			// Every visibility flag is read under the same lock the order methods use for the
			// shared settings.
			lock (UserSettings.SyncRoot)
			{
				this.idColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Id;
				this.tsColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Ts;
				this.orderIdColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.OrderId;
				this.customerWmIdColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.CustomerWmId;
				this.storePurseColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.StorePurse;
				this.amountColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Amount;
				this.descColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Desc;
				this.addressColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Address;
				this.periodColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Period;
				this.expirationColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.Expiration;
				this.StateColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.State;
				this.dateCrtColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.DateCrt;
				this.dateUpdColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.DateUpd;
				this.wmTranIdColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.WmTranId;
				this.customerPurseColumn.Visible = this._userSettings.OutInvoiceColumnsAccessor.CustomerPurse;
			}
		}

		private void loadColumnsOrder()
		{
			int[] displays;
			lock (UserSettings.SyncRoot)
			{
				int[] saved = this._userSettings.OutInvoiceDisplayIndexes;
				// The array is cloned under the lock, so a later write to the settings does not
				// change the copy applied below.
				displays = saved == null ? null : (int[])saved.Clone();
			}
			// A missing array or one whose length differs from the current column count is
			// ignored, leaving the designer order.
			if (displays == null || displays.Length != this.mDataGridView.Columns.Count) return;
			for (int i = 0; i < this.mDataGridView.Columns.Count; i++)
			{
				this.mDataGridView.Columns[ i ].DisplayIndex = displays[ i ];
			}
		}

		private void saveColumnsOrder()
		{
			// Entry i holds the display position of the column at index i in Columns, the layout
			// loadColumnsOrder reads back.
			int[] displays = new int[ this.mDataGridView.Columns.Count ];
			for (int i = 0; i < this.mDataGridView.Columns.Count; i++)
			{
				displays[ i ] = this.mDataGridView.Columns[ i ].DisplayIndex;
			}
			// UserSettings.SyncRoot guards the shared settings object, so every read and write of it
			// in this form goes through this lock.
			lock (UserSettings.SyncRoot)
			{
				this._userSettings.OutInvoiceDisplayIndexes = displays;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutInvoicesForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mStatusStrip = new System.Windows.Forms.StatusStrip();
			this.mToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.mTimer = new System.Windows.Forms.Timer(this.components);
			this.mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.rPanel = new System.Windows.Forms.Panel();
			this.commandsGroupBox = new System.Windows.Forms.GroupBox();
			this.createButton = new System.Windows.Forms.Button();
			this.rGroupBox = new System.Windows.Forms.GroupBox();
			this.goButton = new System.Windows.Forms.Button();
			this.finishDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.finishLabel = new System.Windows.Forms.Label();
			this.startLabel = new System.Windows.Forms.Label();
			this.mDataGridView = new System.Windows.Forms.DataGridView();
			this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.orderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.customerWmIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.storePurseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.amountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.periodColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.expirationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dateCrtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dateUpdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wmTranIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.customerPurseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mMenuStrip.SuspendLayout();
			this.mStatusStrip.SuspendLayout();
			this.rPanel.SuspendLayout();
			this.commandsGroupBox.SuspendLayout();
			this.rGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDataGridView)).BeginInit();
			this.mContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mMenuStrip
			// 
			this.mMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
			this.mMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.mMenuStrip.Name = "mMenuStrip";
			this.mMenuStrip.Size = new System.Drawing.Size(692, 24);
			this.mMenuStrip.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.fileToolStripMenuItem.Text = "&Файл";
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Enabled = false;
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.saveToolStripMenuItem.Text = "&Сохранить";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Enabled = false;
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.saveAsToolStripMenuItem.Text = "Сохранить как...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.exitToolStripMenuItem.Text = "&Закрыть";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// mStatusStrip
			// 
			this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripProgressBar});
			this.mStatusStrip.Location = new System.Drawing.Point(0, 352);
			this.mStatusStrip.Name = "mStatusStrip";
			this.mStatusStrip.Size = new System.Drawing.Size(692, 22);
			this.mStatusStrip.TabIndex = 3;
			// 
			// mToolStripProgressBar
			// 
			this.mToolStripProgressBar.Name = "mToolStripProgressBar";
			this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
			this.mToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.mToolStripProgressBar.Visible = false;
			// 
			// mTimer
			// 
			this.mTimer.Interval = 250;
			this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
			// 
			// mBackgroundWorker
			// 
			this.mBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mBackgroundWorker_DoWork);
			this.mBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mBackgroundWorker_RunWorkerCompleted);
			// 
			// rPanel
			// 
			this.rPanel.Controls.Add(this.commandsGroupBox);
			this.rPanel.Controls.Add(this.rGroupBox);
			this.rPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.rPanel.Location = new System.Drawing.Point(466, 24);
			this.rPanel.Name = "rPanel";
			this.rPanel.Size = new System.Drawing.Size(226, 328);
			this.rPanel.TabIndex = 2;
			// 
			// commandsGroupBox
			// 
			this.commandsGroupBox.Controls.Add(this.createButton);
			this.commandsGroupBox.Location = new System.Drawing.Point(16, 11);
			this.commandsGroupBox.Name = "commandsGroupBox";
			this.commandsGroupBox.Size = new System.Drawing.Size(193, 59);
			this.commandsGroupBox.TabIndex = 1;
			this.commandsGroupBox.TabStop = false;
			this.commandsGroupBox.Text = "Команды";
			// 
			// createButton
			// 
			this.createButton.Location = new System.Drawing.Point(13, 21);
			this.createButton.Name = "createButton";
			this.createButton.Size = new System.Drawing.Size(167, 23);
			this.createButton.TabIndex = 0;
			this.createButton.Text = "&Выписать новый счет";
			this.createButton.UseVisualStyleBackColor = true;
			this.createButton.Click += new System.EventHandler(this.createButton_Click);
			// 
			// rGroupBox
			// 
			this.rGroupBox.Controls.Add(this.goButton);
			this.rGroupBox.Controls.Add(this.finishDateTimePicker);
			this.rGroupBox.Controls.Add(this.startDateTimePicker);
			this.rGroupBox.Controls.Add(this.finishLabel);
			this.rGroupBox.Controls.Add(this.startLabel);
			this.rGroupBox.Location = new System.Drawing.Point(16, 79);
			this.rGroupBox.Name = "rGroupBox";
			this.rGroupBox.Size = new System.Drawing.Size(193, 118);
			this.rGroupBox.TabIndex = 0;
			this.rGroupBox.TabStop = false;
			this.rGroupBox.Text = "Показать счета";
			// 
			// goButton
			// 
			this.goButton.Location = new System.Drawing.Point(38, 79);
			this.goButton.Name = "goButton";
			this.goButton.Size = new System.Drawing.Size(140, 23);
			this.goButton.TabIndex = 4;
			this.goButton.Text = "&Показать счета";
			this.goButton.UseVisualStyleBackColor = true;
			this.goButton.Click += new System.EventHandler(this.goButton_Click);
			// 
			// finishDateTimePicker
			// 
			this.finishDateTimePicker.CustomFormat = "dd.MM.yyyy HH:mm:ss";
			this.finishDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.finishDateTimePicker.Location = new System.Drawing.Point(38, 47);
			this.finishDateTimePicker.Name = "finishDateTimePicker";
			this.finishDateTimePicker.Size = new System.Drawing.Size(140, 20);
			this.finishDateTimePicker.TabIndex = 3;
			// 
			// startDateTimePicker
			// 
			this.startDateTimePicker.CustomFormat = "dd.MM.yyyy HH:mm:ss";
			this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startDateTimePicker.Location = new System.Drawing.Point(38, 20);
			this.startDateTimePicker.Name = "startDateTimePicker";
			this.startDateTimePicker.Size = new System.Drawing.Size(140, 20);
			this.startDateTimePicker.TabIndex = 1;
			// 
			// finishLabel
			// 
			this.finishLabel.AutoSize = true;
			this.finishLabel.Location = new System.Drawing.Point(8, 51);
			this.finishLabel.Name = "finishLabel";
			this.finishLabel.Size = new System.Drawing.Size(25, 13);
			this.finishLabel.TabIndex = 2;
			this.finishLabel.Text = "До:";
			// 
			// startLabel
			// 
			this.startLabel.AutoSize = true;
			this.startLabel.Location = new System.Drawing.Point(8, 24);
			this.startLabel.Name = "startLabel";
			this.startLabel.Size = new System.Drawing.Size(23, 13);
			this.startLabel.TabIndex = 0;
			this.startLabel.Text = "От:";
			// 
			// mDataGridView
			// 
			this.mDataGridView.AllowUserToAddRows = false;
			this.mDataGridView.AllowUserToDeleteRows = false;
			this.mDataGridView.AllowUserToOrderColumns = true;
			this.mDataGridView.AllowUserToResizeRows = false;
			this.mDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.mDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(7);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.mDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.mDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mDataGridView.ColumnHeadersVisible = false;
			this.mDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.tsColumn,
            this.orderIdColumn,
            this.customerWmIdColumn,
            this.storePurseColumn,
            this.amountColumn,
            this.descColumn,
            this.addressColumn,
            this.periodColumn,
            this.expirationColumn,
            this.StateColumn,
            this.dateCrtColumn,
            this.dateUpdColumn,
            this.wmTranIdColumn,
            this.customerPurseColumn});
			this.mDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.mDataGridView.EnableHeadersVisualStyles = false;
			this.mDataGridView.GridColor = System.Drawing.Color.MediumBlue;
			this.mDataGridView.Location = new System.Drawing.Point(0, 24);
			this.mDataGridView.Name = "mDataGridView";
			this.mDataGridView.ReadOnly = true;
			this.mDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.mDataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.MediumBlue;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(212)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.MediumBlue;
			this.mDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.mDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.mDataGridView.Size = new System.Drawing.Size(466, 328);
			this.mDataGridView.TabIndex = 1;
			this.mDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mDataGridView_MouseDown);
			this.mDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mDataGridView_CellMouseDoubleClick);
			// 
			// idColumn
			// 
			this.idColumn.HeaderText = "Номер";
			this.idColumn.Name = "idColumn";
			this.idColumn.ReadOnly = true;
			this.idColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tsColumn
			// 
			this.tsColumn.HeaderText = "Служебный номер";
			this.tsColumn.Name = "tsColumn";
			this.tsColumn.ReadOnly = true;
			this.tsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// orderIdColumn
			// 
			this.orderIdColumn.HeaderText = "Номер заказа в магазине";
			this.orderIdColumn.Name = "orderIdColumn";
			this.orderIdColumn.ReadOnly = true;
			this.orderIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// customerWmIdColumn
			// 
			this.customerWmIdColumn.HeaderText = "WMID покупателя";
			this.customerWmIdColumn.Name = "customerWmIdColumn";
			this.customerWmIdColumn.ReadOnly = true;
			this.customerWmIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// storePurseColumn
			// 
			this.storePurseColumn.HeaderText = "Кошелек продавца";
			this.storePurseColumn.Name = "storePurseColumn";
			this.storePurseColumn.ReadOnly = true;
			this.storePurseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// amountColumn
			// 
			this.amountColumn.HeaderText = "Сумма";
			this.amountColumn.Name = "amountColumn";
			this.amountColumn.ReadOnly = true;
			this.amountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// descColumn
			// 
			this.descColumn.HeaderText = "Примечание";
			this.descColumn.Name = "descColumn";
			this.descColumn.ReadOnly = true;
			this.descColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// addressColumn
			// 
			this.addressColumn.HeaderText = "Адрес";
			this.addressColumn.Name = "addressColumn";
			this.addressColumn.ReadOnly = true;
			this.addressColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// periodColumn
			// 
			this.periodColumn.HeaderText = "Срок протекции";
			this.periodColumn.Name = "periodColumn";
			this.periodColumn.ReadOnly = true;
			this.periodColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// expirationColumn
			// 
			this.expirationColumn.HeaderText = "Срок оплаты";
			this.expirationColumn.Name = "expirationColumn";
			this.expirationColumn.ReadOnly = true;
			this.expirationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// StateColumn
			// 
			this.StateColumn.HeaderText = "Состояние";
			this.StateColumn.Name = "StateColumn";
			this.StateColumn.ReadOnly = true;
			this.StateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dateCrtColumn
			// 
			this.dateCrtColumn.HeaderText = "Дата создания";
			this.dateCrtColumn.Name = "dateCrtColumn";
			this.dateCrtColumn.ReadOnly = true;
			this.dateCrtColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dateUpdColumn
			// 
			this.dateUpdColumn.HeaderText = "Дата обновления";
			this.dateUpdColumn.Name = "dateUpdColumn";
			this.dateUpdColumn.ReadOnly = true;
			this.dateUpdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// wmTranIdColumn
			// 
			this.wmTranIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.wmTranIdColumn.HeaderText = "Номер операции";
			this.wmTranIdColumn.MinimumWidth = 100;
			this.wmTranIdColumn.Name = "wmTranIdColumn";
			this.wmTranIdColumn.ReadOnly = true;
			this.wmTranIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// customerPurseColumn
			// 
			this.customerPurseColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.customerPurseColumn.HeaderText = "Кошелек покупателя";
			this.customerPurseColumn.MinimumWidth = 100;
			this.customerPurseColumn.Name = "customerPurseColumn";
			this.customerPurseColumn.ReadOnly = true;
			this.customerPurseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// mContextMenuStrip
			// 
			this.mContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem});
			this.mContextMenuStrip.Name = "mContextMenuStrip";
			this.mContextMenuStrip.Size = new System.Drawing.Size(156, 26);
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.detailsToolStripMenuItem.Text = "&Детали счета";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
			// 
			// OutInvoicesForm
			// 
			this.AcceptButton = this.goButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 374);
			this.Controls.Add(this.mDataGridView);
			this.Controls.Add(this.rPanel);
			this.Controls.Add(this.mStatusStrip);
			this.Controls.Add(this.mMenuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(700, 400);
			this.Name = "OutInvoicesForm";
			this.Text = "Исходящие счета";
			this.Load += new System.EventHandler(this.OutInvoicesForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutInvoicesForm_FormClosing);
			this.mMenuStrip.ResumeLayout(false);
			this.mMenuStrip.PerformLayout();
			this.mStatusStrip.ResumeLayout(false);
			this.mStatusStrip.PerformLayout();
			this.rPanel.ResumeLayout(false);
			this.commandsGroupBox.ResumeLayout(false);
			this.rGroupBox.ResumeLayout(false);
			this.rGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDataGridView)).EndInit();
			this.mContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
