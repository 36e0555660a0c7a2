/*
 * A dialog takes a 12-digit id, runs the requested lookups on a background worker, and then opens
 * a CertificateForm with the results. Typing in the id box parses the id and enables OK. OK locks
 * the panel, starts the progress timer and passes an argument array to DoWork. DoWork fetches the
 * passport, then builds Levels for the requested id and, if asked, for the other ids on that
 * passport. The completion handler restores the UI, then either reports an error or shows the
 * certificate, keeping this form disabled until that window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Controls;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo;
using SydaLin.Types;

namespace DorvaTo.BusinessTools
{
	public class IdRequestForm : Form
	{
		#region Callback

		private delegate void Callback();

		#endregion

		#region Designer

		private IContainer components;
		private Panel mPanel;
		private CheckBox claimsCheckBox;
		private CheckBox blsCheckBox;
		private CheckBox mBlCheckBox;
		private DigitBox wmIdBox;
		private Label wmIdLabel;
		private StatusStrip mStatusStrip;
		private ToolStripProgressBar mToolStripProgressBar;
		private Button cancelButton;
		private Button okButton;
		private BackgroundWorker mBackgroundWorker;
		private Timer mTimer;
		private CheckBox tlsCheckBox;
		private CheckBox mTlCheckBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(IdRequestForm));
			this.mPanel = new Panel();
			this.tlsCheckBox = new CheckBox();
			this.mTlCheckBox = new CheckBox();
			this.claimsCheckBox = new CheckBox();
			this.blsCheckBox = new CheckBox();
			this.mBlCheckBox = new CheckBox();
			this.wmIdBox = new DigitBox();
			this.wmIdLabel = new Label();
			this.mStatusStrip = new StatusStrip();
			this.mToolStripProgressBar = new ToolStripProgressBar();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.mBackgroundWorker = new BackgroundWorker();
			this.mTimer = new Timer(this.components);
			this.mPanel.SuspendLayout();
			this.mStatusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mPanel
			// 
			this.mPanel.BorderStyle = BorderStyle.FixedSingle;
			this.mPanel.Controls.Add(this.tlsCheckBox);
			this.mPanel.Controls.Add(this.mTlCheckBox);
			this.mPanel.Controls.Add(this.claimsCheckBox);
			this.mPanel.Controls.Add(this.blsCheckBox);
			this.mPanel.Controls.Add(this.mBlCheckBox);
			this.mPanel.Controls.Add(this.wmIdBox);
			this.mPanel.Controls.Add(this.wmIdLabel);
			this.mPanel.Location = new System.Drawing.Point(12, 12);
			this.mPanel.Name = "mPanel";
			this.mPanel.Size = new System.Drawing.Size(305, 170);
			this.mPanel.TabIndex = 0;
			// 
			// tlsCheckBox
			// 
			this.tlsCheckBox.AutoSize = true;
			this.tlsCheckBox.Location = new System.Drawing.Point(15, 117);
			this.tlsCheckBox.Name = "tlsCheckBox";
			this.tlsCheckBox.Size = new System.Drawing.Size(264, 17);
			this.tlsCheckBox.TabIndex = 5;
			this.tlsCheckBox.Text = "Получить TL прикрепленных идентификаторов";
			this.tlsCheckBox.UseVisualStyleBackColor = true;
			// 
			// mTlCheckBox
			// 
			this.mTlCheckBox.AutoSize = true;
			this.mTlCheckBox.Checked = true;
			this.mTlCheckBox.CheckState = CheckState.Checked;
			this.mTlCheckBox.Location = new System.Drawing.Point(15, 71);
			this.mTlCheckBox.Name = "mTlCheckBox";
			this.mTlCheckBox.Size = new System.Drawing.Size(89, 17);
			this.mTlCheckBox.TabIndex = 3;
			this.mTlCheckBox.Text = "Получить TL";
			this.mTlCheckBox.UseVisualStyleBackColor = true;
			// 
			// claimsCheckBox
			// 
			this.claimsCheckBox.AutoSize = true;
			this.claimsCheckBox.Checked = true;
			this.claimsCheckBox.CheckState = CheckState.Checked;
			this.claimsCheckBox.Location = new System.Drawing.Point(15, 140);
			this.claimsCheckBox.Name = "claimsCheckBox";
			this.claimsCheckBox.Size = new System.Drawing.Size(238, 17);
			this.claimsCheckBox.TabIndex = 6;
			this.claimsCheckBox.Text = "Проверить наличие отзывов в арбитраже";
			this.claimsCheckBox.UseVisualStyleBackColor = true;
			// 
			// blsCheckBox
			// 
			this.blsCheckBox.AutoSize = true;
			this.blsCheckBox.Location = new System.Drawing.Point(15, 94);
			this.blsCheckBox.Name = "blsCheckBox";
			this.blsCheckBox.Size = new System.Drawing.Size(264, 17);
			this.blsCheckBox.TabIndex = 4;
			this.blsCheckBox.Text = "Получить BL прикрепленных идентификаторов";
			this.blsCheckBox.UseVisualStyleBackColor = true;
			// 
			// mBlCheckBox
			// 
			this.mBlCheckBox.AutoSize = true;
			this.mBlCheckBox.Checked = true;
			this.mBlCheckBox.CheckState = CheckState.Checked;
			this.mBlCheckBox.Location = new System.Drawing.Point(15, 48);
			this.mBlCheckBox.Name = "mBlCheckBox";
			this.mBlCheckBox.Size = new System.Drawing.Size(89, 17);
			this.mBlCheckBox.TabIndex = 2;
			this.mBlCheckBox.Text = "Получить BL";
			this.mBlCheckBox.UseVisualStyleBackColor = true;
			// 
			// wmIdBox
			// 
			this.wmIdBox.Location = new System.Drawing.Point(59, 14);
			this.wmIdBox.MaxLength = 12;
			this.wmIdBox.Name = "wmIdBox";
			this.wmIdBox.Size = new System.Drawing.Size(227, 20);
			this.wmIdBox.TabIndex = 1;
			this.wmIdBox.TextChanged += new EventHandler(this.wmIdBox_TextChanged);
			// 
			// wmIdLabel
			// 
			this.wmIdLabel.AutoSize = true;
			this.wmIdLabel.Location = new System.Drawing.Point(12, 17);
			this.wmIdLabel.Name = "wmIdLabel";
			this.wmIdLabel.Size = new System.Drawing.Size(41, 13);
			this.wmIdLabel.TabIndex = 0;
			this.wmIdLabel.Text = "WMID:";
			// 
			// mStatusStrip
			// 
			this.mStatusStrip.Items.AddRange(new ToolStripItem[] {
				this.mToolStripProgressBar});
			this.mStatusStrip.Location = new System.Drawing.Point(0, 236);
			this.mStatusStrip.Name = "mStatusStrip";
			this.mStatusStrip.Size = new System.Drawing.Size(329, 22);
			this.mStatusStrip.TabIndex = 3;
			// 
			// mToolStripProgressBar
			// 
			this.mToolStripProgressBar.Name = "mToolStripProgressBar";
			this.mToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
			this.mToolStripProgressBar.Style = ProgressBarStyle.Marquee;
			this.mToolStripProgressBar.Visible = false;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(242, 198);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(161, 198);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "ОК";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// mBackgroundWorker
			// 
			this.mBackgroundWorker.DoWork += new DoWorkEventHandler(this.mBackgroundWorker_DoWork);
			this.mBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.mBackgroundWorker_RunWorkerCompleted);
			// 
			// mTimer
			// 
			this.mTimer.Interval = 250;
			this.mTimer.Tick += new EventHandler(this.mTimer_Tick);
			// 
			// IdRequestForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(329, 258);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.mStatusStrip);
			this.Controls.Add(this.mPanel);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IdRequestForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Запрос информации";
			this.Load += new EventHandler(this.IdRequestForm_Load);
			this.mPanel.ResumeLayout(false);
			this.mPanel.PerformLayout();
			this.mStatusStrip.ResumeLayout(false);
			this.mStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Fields

		/// <summary>
		/// Holds a parsed id only while the box contains exactly 12 characters; otherwise it is
		/// null and OK stays disabled.
		/// </summary>
		WmId? _wmId;

		#endregion

		/// <summary>
		/// Set when the constructor receives an id; closed() clears it and closes this form once
		/// the CertificateForm closes, so a dialog opened for a known id goes away with its result.
		/// </summary>
		bool _closeWithCertificate;

		#region Constructors

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public IdRequestForm(WmId? wmId)
		{
			InitializeComponent();
			_wmId = wmId;
			if (wmId.HasValue)
			{
				_closeWithCertificate = true;
			}
		}

		#endregion

		#region Form events

		void IdRequestForm_Load(object sender, EventArgs e)
		{
			if (_wmId.HasValue)
			{
				// Assigning Text raises TextChanged, which parses the id and enables OK, so a
				// preset id needs no typing.
				wmIdBox.Text = _wmId.Value.ToString();
			}
		}

		#endregion

		#region WmId events

		void wmIdBox_TextChanged(object sender, EventArgs e)
		{
			// MaxLength is 12, so a length of 12 means a complete entry; any shorter text clears
			// _wmId.
			if (12 == wmIdBox.Text.Length)
			{
				_wmId = WmId.Parse(wmIdBox.Text);
				okButton.Enabled = true;
			}
			else
			{
				_wmId = null;
				okButton.Enabled = false;
			}
		}

		#endregion

		#region Button events

		private void okButton_Click(object sender, EventArgs e)
		{
			if (!_wmId.HasValue) return;
			mPanel.Enabled = false;
			okButton.Enabled = false;
			mTimer.Enabled = true;
			mToolStripProgressBar.Visible = true;

			// The element order is the contract with DoWork's casts: 0 and 1 are ids, 2 to 6 are
			// the five check box flags. Reordering breaks the unboxing there.
			mBackgroundWorker.RunWorkerAsync(new object[]{
						UserSettings.CurrentInstance.MasterWmId, _wmId.Value,
						mBlCheckBox.Checked, mTlCheckBox.Checked,
						blsCheckBox.Checked, tlsCheckBox.Checked, claimsCheckBox.Checked});
		}

		void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region BackgroundWorker events

		void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var args = (object[])e.Argument;
			var masterId = (WmId)args[0];
			var wmId = (WmId)args[1];
			var doBl = (bool)args[2];
			var doTl = (bool)args[3];
			var doBls = (bool)args[4];
			var doTls = (bool)args[5];
			var doClaims = (bool)args[6];

			var wmpassport = GetWMPassportProvider.Get(wmId);
			// A null Result reaches the completion handler as the "WMID not found" message.
			if (null == wmpassport)
			{
				e.Result = null;
				return;
			}

			var uidRank = new List<Levels>();
			// -1 marks a level that was not requested or whose lookup threw; the exception is
			// swallowed so that one failure does not abort the whole request.
			int bl = -1;
			int tl = -1;
			if (doBl)
			{
				try
				{
					var resolver = new BLResolver();
					bl = resolver.Get(wmId);
				}
				catch (Exception)
				{
					bl = -1;
				}
			}
			if (doTl)
			{
				try
				{
					tl = -1;
				}
				catch (Exception)
				{
					tl = -1;
				}
			}
			// The requested id is always the first entry in the list.
			uidRank.Add(new Levels(wmId, bl, tl));
			if (doBls || doTls)
			{
				foreach (var x in wmpassport.Value.WmIds)
				{
					// Skips the requested id so that it is not listed twice.
					if (x.Id == wmId) continue;
					int bls = -1;
					var tls = -1;
					if (doBls)
					{
						try
						{
							var resolver = new BLResolver();
							bls = resolver.Get(x.Id);
						}
						catch (Exception)
						{
							bls = -1;
						}
					}
					if (doTls)
					{
						try
						{
							tls = -1;
						}
						catch (Exception)
						{
							tls = -1;
						}
					}
					uidRank.Add(new Levels(x.Id, bls, tls));
				}
			}
			// The result layout is certificate, levels, claims; the third slot is null, so claims
			// arrives as null in the handler.
			e.Result = new object[] { wmpassport.Value, uidRank, null };
		}

		void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The controls are restored before branching, so both the error path and the success
			// path leave the form usable.
			mPanel.Enabled = true;
			okButton.Enabled = true;
			mTimer.Enabled = false;
			mToolStripProgressBar.Visible = false;
			// Exceptions thrown by DoWork outside its try blocks, such as a failure in the
			// passport lookup, arrive here.
			if (e.Error != null)
			{
				ErrorForm.ShowMessage(this, e.Error);
				return;
			}
			var data = e.Result as object[];
			if (null == data || 0 == data.Length)
			{
				ErrorForm.ShowMessage(this,
							  "Указанный Вами WMID не найден!",
							  "WMID " + _wmId.Value + " не найден. Возможно Вы ошиблись при вводе WMID.");
				return;
			}
			var certificate = (SydaLin.Types.Certificate)data[0];
			var levels = (List<Levels>)(data[1]);
			var claims = data[2] as int[];

			var cForm = new CertificateForm(certificate, levels, claims);
			cForm.Closed += new EventHandler(cForm_Closed);
			cForm.Show(this);
			// Re-enabled by closed() when the certificate window raises Closed.
			this.Enabled = false;
		}

		#endregion

		#region IdRequestForm events

		void cForm_Closed(object sender, EventArgs e)
		{
			closed();
		}

		void closed()
		{
			// Marshals to the UI thread when Closed is raised on another thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new Callback(closed));
			}
			else
			{
				this.Enabled = true;
				if (_closeWithCertificate)
				{
					_closeWithCertificate = false;
					this.Close();
				}
			}
		}

		#endregion

		#region MyTimer events

		void mTimer_Tick(object sender, EventArgs e)
		{
			// Runs every 250 ms while a request is active, stepping the bar and wrapping it back
			// to Minimum once it reaches Maximum.
			if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum)
			{
				mToolStripProgressBar.Value += mToolStripProgressBar.Step;
			}
			else
			{
				mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
			}
		}

		#endregion
	}
}
