/*
 * Collects a purse type and a name, then creates the purse for the identifier given at
 * construction on a BackgroundWorker so the window keeps responding. Loading fills the type list
 * from every PurseType value. The create button is enabled only while the name is non-empty. A
 * click locks the inputs, starts the progress timer and passes the identifier, selected item and
 * name to the worker. Completion unlocks the inputs and either shows the error or closes the form,
 * and closing is refused while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorvaTo.BusinessTools.RenroVo;
using SydaLin.Types;
using PurseType = SydaLin.Types.Purse.PurseType;

namespace DorvaTo.BusinessTools {
    public class CreatePurseForm : Form {
        /// <summary>
        /// Wraps a purse type so the combo box shows its ToString text; DoWork unboxes the selected
        /// item back to PItem, so the list must hold only PItem values.
        /// </summary>
        private struct PItem {
            public PurseType PType;
            public PItem(PurseType type) {
                PType = type;
            }
            /// <summary>
            /// Only the nine listed types have a label; any other PurseType value throws
            /// NotSupportedException. Because loading adds every enum value, an enum member with no
            /// case here makes displaying that item throw.
            /// </summary>
            public override string ToString() {
                switch (PType) {
                    case PurseType.Z: return "WMZ — эквивалент USD";
                    case PurseType.E: return "WME — эквивалент EUR";
                    case PurseType.Y: return "WMY — эквивалент UZS";
                    case PurseType.R: return "WMR — эквивалент RUB";
                    case PurseType.U: return "WMU — эквивалент UAH";
                    case PurseType.B: return "WMB — эквивалент BYR";
                    case PurseType.G: return "WMG — эквивалент 1-го грамма золота";
                    case PurseType.D: return "WMD — эквивалент WMZ (для продаж в долг)";
                    case PurseType.C: return "WMC — эквивалент WMZ (для покупок в долг)";
                    default:
                        throw new NotSupportedException("Wrong purse type");
                }
            }
        }

        private IContainer components;
        private Panel mPanel;
        private Label typeLabel;
        private TextBox nameTextBox;
        private Label nameLabel;
        private ComboBox typeComboBox;
        private Button okButton;
        private Button cancelButton;
        private StatusStrip mStatusStrip;
        private ToolStripProgressBar mToolStripProgressBar;
        private Timer mTimer;
        private BackgroundWorker mBackgroundWorker;

        /// <summary>
        /// Set once in the constructor and passed to the worker as the first argument.
        /// </summary>
        private WmId _wmId;

        public CreatePurseForm(WmId wmId) {
            InitializeComponent();
            _wmId = wmId;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreatePurseForm));
            mPanel = new Panel();
            nameTextBox = new TextBox();
            nameLabel = new Label();
            typeComboBox = new ComboBox();
            typeLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            mStatusStrip = new StatusStrip();
            mToolStripProgressBar = new ToolStripProgressBar();
            mTimer = new Timer(components);
            mBackgroundWorker = new BackgroundWorker();
            mPanel.SuspendLayout();
            mStatusStrip.SuspendLayout();
            SuspendLayout();
            // mPanel
            mPanel.BorderStyle = BorderStyle.FixedSingle;
            mPanel.Controls.Add(nameTextBox);
            mPanel.Controls.Add(nameLabel);
            mPanel.Controls.Add(typeComboBox);
            mPanel.Controls.Add(typeLabel);
            mPanel.Location = new Point(12, 12);
            mPanel.Name = "mPanel";
            mPanel.Size = new Size(340, 78);
            mPanel.TabIndex = 0;
            // nameTextBox
            nameTextBox.Location = new Point(69, 40);
            nameTextBox.MaxLength = 255;
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new Size(256, 20);
            nameTextBox.TabIndex = 3;
            nameTextBox.TextChanged += new EventHandler(nameTextBox_TextChanged);
            // nameLabel
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(8, 43);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(60, 13);
            nameLabel.TabIndex = 2;
            nameLabel.Text = "Название:";
            // typeComboBox
            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeComboBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            typeComboBox.ForeColor = Color.Blue;
            typeComboBox.FormattingEnabled = true;
            typeComboBox.Location = new Point(69, 13);
            typeComboBox.Name = "typeComboBox";
            typeComboBox.Size = new Size(256, 21);
            typeComboBox.TabIndex = 1;
            // typeLabel
            typeLabel.AutoSize = true;
            typeLabel.Location = new Point(8, 16);
            typeLabel.Name = "typeLabel";
            typeLabel.Size = new Size(29, 13);
            typeLabel.TabIndex = 0;
            typeLabel.Text = "Тип:";
            // okButton
            okButton.Enabled = false;
            okButton.Location = new Point(196, 104);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "&Создать";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(277, 104);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Отмена";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // mStatusStrip
            mStatusStrip.Items.AddRange(new ToolStripItem[] { mToolStripProgressBar });
            mStatusStrip.Location = new Point(0, 142);
            mStatusStrip.Name = "mStatusStrip";
            mStatusStrip.Size = new Size(364, 22);
            mStatusStrip.TabIndex = 3;
            // mToolStripProgressBar
            mToolStripProgressBar.Name = "mToolStripProgressBar";
            mToolStripProgressBar.Size = new Size(100, 16);
            mToolStripProgressBar.Style = ProgressBarStyle.Marquee;
            mToolStripProgressBar.Visible = false;
            // mTimer
            mTimer.Interval = 250;
            mTimer.Tick += new EventHandler(mTimer_Tick);
            // mBackgroundWorker
            mBackgroundWorker.DoWork += new DoWorkEventHandler(mBackgroundWorker_DoWork);
            mBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mBackgroundWorker_RunWorkerCompleted);
            // CreatePurseForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(364, 164);
            Controls.Add(mStatusStrip);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(mPanel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreatePurseForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Создание нового кошелька";
            Load += new EventHandler(CreatePurseForm_Load);
            FormClosing += new FormClosingEventHandler(CreatePurseForm_FormClosing);
            mPanel.ResumeLayout(false);
            mPanel.PerformLayout();
            mStatusStrip.ResumeLayout(false);
            mStatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void CreatePurseForm_Load(object sender, EventArgs e) {
            // Enum.GetValues returns the values sorted by their underlying numbers, so the list
            // order and the default at index 0 follow the enum's numbering, not the order of the
            // switch in PItem.
            Array values = Enum.GetValues(typeof(PurseType));

            foreach (PurseType type in values) {
                typeComboBox.Items.Add(new PItem(type));
            }

            // Index 0 assumes PurseType has at least one value; with an empty list this setter
            // throws ArgumentOutOfRangeException.
            typeComboBox.SelectedIndex = 0;
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e) {
            // Only null or empty text disables the button, so a name made only of spaces counts as
            // filled in.
            if (String.IsNullOrEmpty(nameTextBox.Text)) {
                okButton.Enabled = false;
            } else {
                okButton.Enabled = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e) {
            // Locking the panel and the button keeps a second RunWorkerAsync from starting while
            // the worker is busy, where it would throw InvalidOperationException.
            mPanel.Enabled = false;
            okButton.Enabled = false;
            mTimer.Enabled = true;
            mToolStripProgressBar.Visible = true;
            // The arguments go in a fixed order: identifier, selected PItem, name. DoWork unpacks
            // them by the same indices.
            mBackgroundWorker.RunWorkerAsync(new object[] { _wmId, typeComboBox.SelectedItem, nameTextBox.Text });
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            Close();
        }

        private void CreatePurseForm_FormClosing(object sender, FormClosingEventArgs e) {
            // A sent request cannot be called back, so the form stays open while the worker runs;
            // its completion closes the form or shows the error.
            if (mBackgroundWorker.IsBusy) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it reads only the passed arguments and touches no
        /// controls. An exception from Create is caught by the worker and arrives as e.Error in the
        /// completion handler.
        /// </summary>
        private void mBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            object[] args = (object[]) e.Argument;
            WmId wmId = (WmId) args[0];
            PurseType type = ((PItem) args[1]).PType;
            String name = (String) args[2];
            CreatePurseProvider.Create(wmId, type, name);
        }

        private void mBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            mPanel.Enabled = true;
            okButton.Enabled = true;
            mTimer.Enabled = false;
            mToolStripProgressBar.Visible = false;
            // On error the form stays open with its inputs unlocked so the user can retry. On
            // success Close goes through, because IsBusy is already false when RunWorkerCompleted
            // is raised.
            if (e.Error != null) {
                ErrorForm.ShowMessage(this, e.Error);
            } else {
                Close();
            }
        }

        private void mTimer_Tick(object sender, EventArgs e) {
            // With the default range 0 to 100 and Step 10, the value climbs in 10 ticks and resets
            // on the 11th, about 2.75 s per cycle at the 250 ms interval.
            if (mToolStripProgressBar.Value < mToolStripProgressBar.Maximum) {
                mToolStripProgressBar.Value += mToolStripProgressBar.Step;
            } else {
                mToolStripProgressBar.Value = mToolStripProgressBar.Minimum;
            }
        }
    }
}
