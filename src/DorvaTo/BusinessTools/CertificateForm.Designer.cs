namespace DorvaTo.BusinessTools
{
    partial class CertificateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Общая информация", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Аттестат", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Персональные данные", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Фактическое местонахождение", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Паспортные данные", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("Контактная информация", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("Информация об организации", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateForm));
            this.mPictureBox = new System.Windows.Forms.PictureBox();
            this.certificateListView = new System.Windows.Forms.ListView();
            this.parameterColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verificationImageList = new System.Windows.Forms.ImageList(this.components);
            this.mTabControl = new System.Windows.Forms.TabControl();
            this.generalInfoTabPage = new System.Windows.Forms.TabPage();
            this.generalInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.aboutLabel = new System.Windows.Forms.Label();
            this.wmIdTextBox = new System.Windows.Forms.TextBox();
            this.certificateTextBox = new System.Windows.Forms.TextBox();
            this.levelsTextBox = new System.Windows.Forms.TextBox();
            this.fioTextBox = new System.Windows.Forms.TextBox();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.contactsTextBox = new System.Windows.Forms.TextBox();
            this.claimsTextBox = new System.Windows.Forms.TextBox();
            this.aboutTextBox = new System.Windows.Forms.TextBox();
            this.wmidLabel = new System.Windows.Forms.Label();
            this.certificateLabel = new System.Windows.Forms.Label();
            this.levelsLabel = new System.Windows.Forms.Label();
            this.fioLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.contactsLabel = new System.Windows.Forms.Label();
            this.claimsLabel = new System.Windows.Forms.Label();
            this.certificateDataTabPage = new System.Windows.Forms.TabPage();
            this.wmIdsTabPage = new System.Windows.Forms.TabPage();
            this.wmIdsListView = new System.Windows.Forms.ListView();
            this.wmIdColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.blColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tlColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nickColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.infoColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dateRegColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.wmIdsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyWmIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.certificateSmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.sendMessageButton = new System.Windows.Forms.Button();
            this.createInvoiceButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.sendSmsButton = new System.Windows.Forms.Button();
            this.contactGroupBox = new System.Windows.Forms.GroupBox();
            this.operationsGroupBox = new System.Windows.Forms.GroupBox();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.commandPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.certificateImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.mContextMenuStrip.SuspendLayout();
            this.mTabControl.SuspendLayout();
            this.generalInfoTabPage.SuspendLayout();
            this.generalInfoTableLayoutPanel.SuspendLayout();
            this.certificateDataTabPage.SuspendLayout();
            this.wmIdsTabPage.SuspendLayout();
            this.wmIdsContextMenuStrip.SuspendLayout();
            this.contactGroupBox.SuspendLayout();
            this.operationsGroupBox.SuspendLayout();
            this.mTableLayoutPanel.SuspendLayout();
            this.commandPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPictureBox
            // 
            this.mPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mPictureBox.Location = new System.Drawing.Point(9, 23);
            this.mPictureBox.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(32, 32);
            this.mPictureBox.TabIndex = 0;
            this.mPictureBox.TabStop = false;
            // 
            // certificateListView
            // 
            this.certificateListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.parameterColumnHeader,
            this.valueColumnHeader});
            this.certificateListView.ContextMenuStrip = this.mContextMenuStrip;
            this.certificateListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certificateListView.FullRowSelect = true;
            listViewGroup1.Header = "Общая информация";
            listViewGroup1.Name = "GeneralInformation";
            listViewGroup2.Header = "Аттестат";
            listViewGroup2.Name = "Certificate";
            listViewGroup3.Header = "Персональные данные";
            listViewGroup3.Name = "PersonalData";
            listViewGroup4.Header = "Фактическое местонахождение";
            listViewGroup4.Name = "ActualLocation";
            listViewGroup5.Header = "Паспортные данные";
            listViewGroup5.Name = "PassportData";
            listViewGroup6.Header = "Контактная информация";
            listViewGroup6.Name = "ContactList";
            listViewGroup7.Header = "Информация об организации";
            listViewGroup7.Name = "Organization";
            this.certificateListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7});
            this.certificateListView.Location = new System.Drawing.Point(3, 3);
            this.certificateListView.MultiSelect = false;
            this.certificateListView.Name = "certificateListView";
            this.certificateListView.Size = new System.Drawing.Size(462, 308);
            this.certificateListView.SmallImageList = this.verificationImageList;
            this.certificateListView.TabIndex = 0;
            this.certificateListView.UseCompatibleStateImageBehavior = false;
            this.certificateListView.View = System.Windows.Forms.View.Details;
            // 
            // parameterColumnHeader
            // 
            this.parameterColumnHeader.Text = "Параметр";
            this.parameterColumnHeader.Width = 150;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Text = "Значение";
            this.valueColumnHeader.Width = 250;
            // 
            // mContextMenuStrip
            // 
            this.mContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.mContextMenuStrip.Name = "mContextMenuStrip";
            this.mContextMenuStrip.Size = new System.Drawing.Size(147, 26);
            this.mContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.mContextMenuStrip_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.copyToolStripMenuItem.Text = "&Копировать";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // verificationImageList
            // 
            this.verificationImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("verificationImageList.ImageStream")));
            this.verificationImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.verificationImageList.Images.SetKeyName(0, "ok");
            this.verificationImageList.Images.SetKeyName(1, "delete");
            // 
            // mTabControl
            // 
            this.mTabControl.Controls.Add(this.generalInfoTabPage);
            this.mTabControl.Controls.Add(this.certificateDataTabPage);
            this.mTabControl.Controls.Add(this.wmIdsTabPage);
            this.mTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTabControl.Location = new System.Drawing.Point(53, 23);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedIndex = 0;
            this.mTabControl.Size = new System.Drawing.Size(476, 340);
            this.mTabControl.TabIndex = 0;
            // 
            // generalInfoTabPage
            // 
            this.generalInfoTabPage.Controls.Add(this.generalInfoTableLayoutPanel);
            this.generalInfoTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalInfoTabPage.Name = "generalInfoTabPage";
            this.generalInfoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalInfoTabPage.Size = new System.Drawing.Size(468, 314);
            this.generalInfoTabPage.TabIndex = 0;
            this.generalInfoTabPage.Text = "Общая информация";
            this.generalInfoTabPage.UseVisualStyleBackColor = true;
            // 
            // generalInfoTableLayoutPanel
            // 
            this.generalInfoTableLayoutPanel.ColumnCount = 2;
            this.generalInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.generalInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.generalInfoTableLayoutPanel.Controls.Add(this.aboutLabel, 0, 7);
            this.generalInfoTableLayoutPanel.Controls.Add(this.wmIdTextBox, 1, 0);
            this.generalInfoTableLayoutPanel.Controls.Add(this.certificateTextBox, 1, 1);
            this.generalInfoTableLayoutPanel.Controls.Add(this.levelsTextBox, 1, 2);
            this.generalInfoTableLayoutPanel.Controls.Add(this.fioTextBox, 1, 3);
            this.generalInfoTableLayoutPanel.Controls.Add(this.addressTextBox, 1, 4);
            this.generalInfoTableLayoutPanel.Controls.Add(this.contactsTextBox, 1, 5);
            this.generalInfoTableLayoutPanel.Controls.Add(this.claimsTextBox, 1, 6);
            this.generalInfoTableLayoutPanel.Controls.Add(this.aboutTextBox, 1, 7);
            this.generalInfoTableLayoutPanel.Controls.Add(this.wmidLabel, 0, 0);
            this.generalInfoTableLayoutPanel.Controls.Add(this.certificateLabel, 0, 1);
            this.generalInfoTableLayoutPanel.Controls.Add(this.levelsLabel, 0, 2);
            this.generalInfoTableLayoutPanel.Controls.Add(this.fioLabel, 0, 3);
            this.generalInfoTableLayoutPanel.Controls.Add(this.addressLabel, 0, 4);
            this.generalInfoTableLayoutPanel.Controls.Add(this.contactsLabel, 0, 5);
            this.generalInfoTableLayoutPanel.Controls.Add(this.claimsLabel, 0, 6);
            this.generalInfoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalInfoTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.generalInfoTableLayoutPanel.Name = "generalInfoTableLayoutPanel";
            this.generalInfoTableLayoutPanel.RowCount = 8;
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.generalInfoTableLayoutPanel.Size = new System.Drawing.Size(462, 308);
            this.generalInfoTableLayoutPanel.TabIndex = 0;
            // 
            // aboutLabel
            // 
            this.aboutLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.aboutLabel.AutoSize = true;
            this.aboutLabel.Location = new System.Drawing.Point(3, 250);
            this.aboutLabel.Name = "aboutLabel";
            this.aboutLabel.Size = new System.Drawing.Size(45, 13);
            this.aboutLabel.TabIndex = 40;
            this.aboutLabel.Text = "О себе:";
            // 
            // wmIdTextBox
            // 
            this.wmIdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.wmIdTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.wmIdTextBox.Location = new System.Drawing.Point(78, 5);
            this.wmIdTextBox.Name = "wmIdTextBox";
            this.wmIdTextBox.ReadOnly = true;
            this.wmIdTextBox.Size = new System.Drawing.Size(381, 20);
            this.wmIdTextBox.TabIndex = 18;
            // 
            // certificateTextBox
            // 
            this.certificateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.certificateTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.certificateTextBox.Location = new System.Drawing.Point(78, 35);
            this.certificateTextBox.Name = "certificateTextBox";
            this.certificateTextBox.ReadOnly = true;
            this.certificateTextBox.Size = new System.Drawing.Size(381, 20);
            this.certificateTextBox.TabIndex = 20;
            // 
            // levelsTextBox
            // 
            this.levelsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.levelsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.levelsTextBox.Location = new System.Drawing.Point(78, 65);
            this.levelsTextBox.Name = "levelsTextBox";
            this.levelsTextBox.ReadOnly = true;
            this.levelsTextBox.Size = new System.Drawing.Size(381, 20);
            this.levelsTextBox.TabIndex = 22;
            // 
            // fioTextBox
            // 
            this.fioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.fioTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.fioTextBox.Location = new System.Drawing.Point(78, 95);
            this.fioTextBox.Name = "fioTextBox";
            this.fioTextBox.ReadOnly = true;
            this.fioTextBox.Size = new System.Drawing.Size(381, 20);
            this.fioTextBox.TabIndex = 24;
            // 
            // addressTextBox
            // 
            this.addressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.addressTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.addressTextBox.Location = new System.Drawing.Point(78, 125);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.ReadOnly = true;
            this.addressTextBox.Size = new System.Drawing.Size(381, 20);
            this.addressTextBox.TabIndex = 26;
            // 
            // contactsTextBox
            // 
            this.contactsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.contactsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.contactsTextBox.Location = new System.Drawing.Point(78, 155);
            this.contactsTextBox.Name = "contactsTextBox";
            this.contactsTextBox.ReadOnly = true;
            this.contactsTextBox.Size = new System.Drawing.Size(381, 20);
            this.contactsTextBox.TabIndex = 28;
            // 
            // claimsTextBox
            // 
            this.claimsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.claimsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.claimsTextBox.Location = new System.Drawing.Point(78, 183);
            this.claimsTextBox.Name = "claimsTextBox";
            this.claimsTextBox.ReadOnly = true;
            this.claimsTextBox.Size = new System.Drawing.Size(381, 20);
            this.claimsTextBox.TabIndex = 30;
            // 
            // aboutTextBox
            // 
            this.aboutTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.aboutTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutTextBox.Location = new System.Drawing.Point(78, 208);
            this.aboutTextBox.Multiline = true;
            this.aboutTextBox.Name = "aboutTextBox";
            this.aboutTextBox.ReadOnly = true;
            this.aboutTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aboutTextBox.Size = new System.Drawing.Size(381, 97);
            this.aboutTextBox.TabIndex = 32;
            // 
            // wmidLabel
            // 
            this.wmidLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.wmidLabel.AutoSize = true;
            this.wmidLabel.Location = new System.Drawing.Point(3, 8);
            this.wmidLabel.Name = "wmidLabel";
            this.wmidLabel.Size = new System.Drawing.Size(41, 13);
            this.wmidLabel.TabIndex = 33;
            this.wmidLabel.Text = "WMID:";
            // 
            // certificateLabel
            // 
            this.certificateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.certificateLabel.AutoSize = true;
            this.certificateLabel.Location = new System.Drawing.Point(3, 38);
            this.certificateLabel.Name = "certificateLabel";
            this.certificateLabel.Size = new System.Drawing.Size(55, 13);
            this.certificateLabel.TabIndex = 34;
            this.certificateLabel.Text = "Аттестат:";
            // 
            // levelsLabel
            // 
            this.levelsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.levelsLabel.AutoSize = true;
            this.levelsLabel.Location = new System.Drawing.Point(3, 68);
            this.levelsLabel.Name = "levelsLabel";
            this.levelsLabel.Size = new System.Drawing.Size(48, 13);
            this.levelsLabel.TabIndex = 35;
            this.levelsLabel.Text = "Уровни:";
            // 
            // fioLabel
            // 
            this.fioLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fioLabel.AutoSize = true;
            this.fioLabel.Location = new System.Drawing.Point(3, 98);
            this.fioLabel.Name = "fioLabel";
            this.fioLabel.Size = new System.Drawing.Size(46, 13);
            this.fioLabel.TabIndex = 36;
            this.fioLabel.Text = "Ф.И.О.:";
            // 
            // addressLabel
            // 
            this.addressLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(3, 128);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(41, 13);
            this.addressLabel.TabIndex = 37;
            this.addressLabel.Text = "Адрес:";
            // 
            // contactsLabel
            // 
            this.contactsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.contactsLabel.AutoSize = true;
            this.contactsLabel.Location = new System.Drawing.Point(3, 158);
            this.contactsLabel.Name = "contactsLabel";
            this.contactsLabel.Size = new System.Drawing.Size(59, 13);
            this.contactsLabel.TabIndex = 38;
            this.contactsLabel.Text = "Контакты:";
            // 
            // claimsLabel
            // 
            this.claimsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.claimsLabel.AutoSize = true;
            this.claimsLabel.Location = new System.Drawing.Point(3, 186);
            this.claimsLabel.Name = "claimsLabel";
            this.claimsLabel.Size = new System.Drawing.Size(51, 13);
            this.claimsLabel.TabIndex = 39;
            this.claimsLabel.Text = "Отзывы:";
            // 
            // certificateDataTabPage
            // 
            this.certificateDataTabPage.Controls.Add(this.certificateListView);
            this.certificateDataTabPage.Location = new System.Drawing.Point(4, 22);
            this.certificateDataTabPage.Name = "certificateDataTabPage";
            this.certificateDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.certificateDataTabPage.Size = new System.Drawing.Size(468, 314);
            this.certificateDataTabPage.TabIndex = 1;
            this.certificateDataTabPage.Text = "Данные аттестата";
            this.certificateDataTabPage.UseVisualStyleBackColor = true;
            // 
            // wmIdsTabPage
            // 
            this.wmIdsTabPage.Controls.Add(this.wmIdsListView);
            this.wmIdsTabPage.Location = new System.Drawing.Point(4, 22);
            this.wmIdsTabPage.Name = "wmIdsTabPage";
            this.wmIdsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.wmIdsTabPage.Size = new System.Drawing.Size(468, 314);
            this.wmIdsTabPage.TabIndex = 2;
            this.wmIdsTabPage.Text = "Прикрепленные идентификаторы";
            this.wmIdsTabPage.UseVisualStyleBackColor = true;
            // 
            // wmIdsListView
            // 
            this.wmIdsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.wmIdColumnHeader,
            this.blColumnHeader,
            this.tlColumnHeader,
            this.nickColumnHeader,
            this.infoColumnHeader,
            this.dateRegColumnHeader});
            this.wmIdsListView.ContextMenuStrip = this.wmIdsContextMenuStrip;
            this.wmIdsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wmIdsListView.FullRowSelect = true;
            this.wmIdsListView.Location = new System.Drawing.Point(3, 3);
            this.wmIdsListView.MultiSelect = false;
            this.wmIdsListView.Name = "wmIdsListView";
            this.wmIdsListView.Size = new System.Drawing.Size(462, 308);
            this.wmIdsListView.SmallImageList = this.certificateSmallImageList;
            this.wmIdsListView.TabIndex = 0;
            this.wmIdsListView.UseCompatibleStateImageBehavior = false;
            this.wmIdsListView.View = System.Windows.Forms.View.Details;
            // 
            // wmIdColumnHeader
            // 
            this.wmIdColumnHeader.Text = "WMID";
            this.wmIdColumnHeader.Width = 100;
            // 
            // blColumnHeader
            // 
            this.blColumnHeader.Text = "BL";
            this.blColumnHeader.Width = 45;
            // 
            // tlColumnHeader
            // 
            this.tlColumnHeader.Text = "TL";
            this.tlColumnHeader.Width = 45;
            // 
            // nickColumnHeader
            // 
            this.nickColumnHeader.Text = "Алиас";
            this.nickColumnHeader.Width = 75;
            // 
            // infoColumnHeader
            // 
            this.infoColumnHeader.Text = "Информация";
            this.infoColumnHeader.Width = 120;
            // 
            // dateRegColumnHeader
            // 
            this.dateRegColumnHeader.Text = "Дата регистрации";
            this.dateRegColumnHeader.Width = 100;
            // 
            // wmIdsContextMenuStrip
            // 
            this.wmIdsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendMessageToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyWmIdToolStripMenuItem});
            this.wmIdsContextMenuStrip.Name = "wmIdsContextMenuStrip";
            this.wmIdsContextMenuStrip.Size = new System.Drawing.Size(201, 54);
            this.wmIdsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.wmIdsContextMenuStrip_Opening);
            // 
            // sendMessageToolStripMenuItem
            // 
            this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
            this.sendMessageToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.sendMessageToolStripMenuItem.Text = "О&тправить сообщение";
            this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.sendMessageToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // copyWmIdToolStripMenuItem
            // 
            this.copyWmIdToolStripMenuItem.Name = "copyWmIdToolStripMenuItem";
            this.copyWmIdToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.copyWmIdToolStripMenuItem.Text = "&Копировать WMID";
            this.copyWmIdToolStripMenuItem.Click += new System.EventHandler(this.copyWmIdToolStripMenuItem_Click);
            // 
            // certificateSmallImageList
            // 
            this.certificateSmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("certificateSmallImageList.ImageStream")));
            this.certificateSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.certificateSmallImageList.Images.SetKeyName(0, "alias");
            this.certificateSmallImageList.Images.SetKeyName(1, "formal");
            this.certificateSmallImageList.Images.SetKeyName(2, "initial");
            this.certificateSmallImageList.Images.SetKeyName(3, "personal");
            this.certificateSmallImageList.Images.SetKeyName(4, "merchant");
            this.certificateSmallImageList.Images.SetKeyName(5, "capitaller");
            this.certificateSmallImageList.Images.SetKeyName(6, "developer");
            this.certificateSmallImageList.Images.SetKeyName(7, "registrar");
            this.certificateSmallImageList.Images.SetKeyName(8, "guarantor");
            this.certificateSmallImageList.Images.SetKeyName(9, "service");
            this.certificateSmallImageList.Images.SetKeyName(10, "operator");
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(646, 12);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // sendMessageButton
            // 
            this.sendMessageButton.Location = new System.Drawing.Point(12, 19);
            this.sendMessageButton.Name = "sendMessageButton";
            this.sendMessageButton.Size = new System.Drawing.Size(150, 23);
            this.sendMessageButton.TabIndex = 0;
            this.sendMessageButton.Text = "О&тправить сообщение";
            this.sendMessageButton.UseVisualStyleBackColor = true;
            this.sendMessageButton.Click += new System.EventHandler(this.sendMessageButton_Click);
            // 
            // createInvoiceButton
            // 
            this.createInvoiceButton.Location = new System.Drawing.Point(12, 21);
            this.createInvoiceButton.Name = "createInvoiceButton";
            this.createInvoiceButton.Size = new System.Drawing.Size(150, 23);
            this.createInvoiceButton.TabIndex = 0;
            this.createInvoiceButton.Text = "&Выставить счет";
            this.createInvoiceButton.UseVisualStyleBackColor = true;
            this.createInvoiceButton.Click += new System.EventHandler(this.createInvoiceButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(565, 12);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&ОК";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // sendSmsButton
            // 
            this.sendSmsButton.Enabled = false;
            this.sendSmsButton.Location = new System.Drawing.Point(12, 48);
            this.sendSmsButton.Name = "sendSmsButton";
            this.sendSmsButton.Size = new System.Drawing.Size(150, 23);
            this.sendSmsButton.TabIndex = 1;
            this.sendSmsButton.Text = "От&править SMS";
            this.sendSmsButton.UseVisualStyleBackColor = true;
            this.sendSmsButton.Click += new System.EventHandler(this.sendSmsButton_Click);
            // 
            // contactGroupBox
            // 
            this.contactGroupBox.Controls.Add(this.sendMessageButton);
            this.contactGroupBox.Controls.Add(this.sendSmsButton);
            this.contactGroupBox.Location = new System.Drawing.Point(14, 9);
            this.contactGroupBox.Name = "contactGroupBox";
            this.contactGroupBox.Size = new System.Drawing.Size(175, 84);
            this.contactGroupBox.TabIndex = 0;
            this.contactGroupBox.TabStop = false;
            this.contactGroupBox.Text = "Связь";
            // 
            // operationsGroupBox
            // 
            this.operationsGroupBox.Controls.Add(this.createInvoiceButton);
            this.operationsGroupBox.Location = new System.Drawing.Point(14, 99);
            this.operationsGroupBox.Name = "operationsGroupBox";
            this.operationsGroupBox.Size = new System.Drawing.Size(175, 58);
            this.operationsGroupBox.TabIndex = 1;
            this.operationsGroupBox.TabStop = false;
            this.operationsGroupBox.Text = "Операции";
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.ColumnCount = 3;
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.mTableLayoutPanel.Controls.Add(this.mTabControl, 1, 1);
            this.mTableLayoutPanel.Controls.Add(this.commandPanel, 2, 1);
            this.mTableLayoutPanel.Controls.Add(this.bottomPanel, 0, 2);
            this.mTableLayoutPanel.Controls.Add(this.mPictureBox, 0, 1);
            this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 3;
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mTableLayoutPanel.Size = new System.Drawing.Size(742, 416);
            this.mTableLayoutPanel.TabIndex = 0;
            // 
            // commandPanel
            // 
            this.commandPanel.Controls.Add(this.contactGroupBox);
            this.commandPanel.Controls.Add(this.operationsGroupBox);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commandPanel.Location = new System.Drawing.Point(535, 23);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(204, 340);
            this.commandPanel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.mTableLayoutPanel.SetColumnSpan(this.bottomPanel, 3);
            this.bottomPanel.Controls.Add(this.splitter1);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(3, 369);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(736, 44);
            this.bottomPanel.TabIndex = 2;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(736, 1);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // certificateImageList
            // 
            this.certificateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("certificateImageList.ImageStream")));
            this.certificateImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.certificateImageList.Images.SetKeyName(0, "alias");
            this.certificateImageList.Images.SetKeyName(1, "formal");
            this.certificateImageList.Images.SetKeyName(2, "initial");
            this.certificateImageList.Images.SetKeyName(3, "personal");
            this.certificateImageList.Images.SetKeyName(4, "merchant");
            this.certificateImageList.Images.SetKeyName(5, "capitaller");
            this.certificateImageList.Images.SetKeyName(6, "developer");
            this.certificateImageList.Images.SetKeyName(7, "registrar");
            this.certificateImageList.Images.SetKeyName(8, "service");
            this.certificateImageList.Images.SetKeyName(9, "guarantor");
            this.certificateImageList.Images.SetKeyName(10, "operator");
            // 
            // CertificateForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(742, 416);
            this.Controls.Add(this.mTableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 450);
            this.Name = "CertificateForm";
            this.Text = "Просмотр аттестата";
            this.Load += new System.EventHandler(this.CertificateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.mContextMenuStrip.ResumeLayout(false);
            this.mTabControl.ResumeLayout(false);
            this.generalInfoTabPage.ResumeLayout(false);
            this.generalInfoTableLayoutPanel.ResumeLayout(false);
            this.generalInfoTableLayoutPanel.PerformLayout();
            this.certificateDataTabPage.ResumeLayout(false);
            this.wmIdsTabPage.ResumeLayout(false);
            this.wmIdsContextMenuStrip.ResumeLayout(false);
            this.contactGroupBox.ResumeLayout(false);
            this.operationsGroupBox.ResumeLayout(false);
            this.mTableLayoutPanel.ResumeLayout(false);
            this.commandPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox mPictureBox;
        private System.Windows.Forms.ListView certificateListView;
        private System.Windows.Forms.ColumnHeader parameterColumnHeader;
        private System.Windows.Forms.ColumnHeader valueColumnHeader;
        private System.Windows.Forms.TabControl mTabControl;
        private System.Windows.Forms.TabPage certificateDataTabPage;
        private System.Windows.Forms.TabPage wmIdsTabPage;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button sendMessageButton;
        private System.Windows.Forms.Button createInvoiceButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button sendSmsButton;
        private System.Windows.Forms.GroupBox contactGroupBox;
        private System.Windows.Forms.GroupBox operationsGroupBox;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
        private System.Windows.Forms.Panel commandPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.ListView wmIdsListView;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList verificationImageList;
        private System.Windows.Forms.ImageList certificateImageList;
        private System.Windows.Forms.ColumnHeader wmIdColumnHeader;
        private System.Windows.Forms.ColumnHeader dateRegColumnHeader;
        private System.Windows.Forms.ColumnHeader blColumnHeader;
        private System.Windows.Forms.ImageList certificateSmallImageList;
        private System.Windows.Forms.TabPage generalInfoTabPage;
        private System.Windows.Forms.TableLayoutPanel generalInfoTableLayoutPanel;
        private System.Windows.Forms.Label aboutLabel;
        private System.Windows.Forms.TextBox wmIdTextBox;
        private System.Windows.Forms.TextBox certificateTextBox;
        private System.Windows.Forms.TextBox levelsTextBox;
        private System.Windows.Forms.TextBox fioTextBox;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.TextBox contactsTextBox;
        private System.Windows.Forms.TextBox claimsTextBox;
        private System.Windows.Forms.TextBox aboutTextBox;
        private System.Windows.Forms.Label wmidLabel;
        private System.Windows.Forms.Label certificateLabel;
        private System.Windows.Forms.Label levelsLabel;
        private System.Windows.Forms.Label fioLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label contactsLabel;
        private System.Windows.Forms.Label claimsLabel;
        private System.Windows.Forms.ContextMenuStrip mContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader nickColumnHeader;
        private System.Windows.Forms.ColumnHeader infoColumnHeader;
        private System.Windows.Forms.ContextMenuStrip wmIdsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem copyWmIdToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader tlColumnHeader;

    }
}
