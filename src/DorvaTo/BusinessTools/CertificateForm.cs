/*
 * Shows one participant's certificate in a read-only dialog. The constructor only stores the
 * certificate, the trust level list and the claim counts. CertificateForm_Load, wired to the
 * form's Load event, turns them into the summary text boxes, the grouped attribute list built
 * through addItem, and the list of attached WMIDs whose BL and TL come from getBL and getTL. Each
 * list row keeps the value it stands for in its Tag, and the context menu handlers read that Tag
 * back to copy text or to open a message window for the selected row. The side buttons open
 * separate message, SMS and invoice forms for this certificate, and OK and Cancel both just close
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;

namespace DorvaTo.BusinessTools
{
    /// <summary>
    /// Паспорт участника системы DorvaTo
    /// </summary>
    internal partial class CertificateForm : Form
    {
        #region Поля

        /// <summary>
        /// Аттестат.
        /// </summary>
        private SydaLin.Types.Certificate _certificate;

        /// <summary>
        /// Список уровней доверия.
        /// </summary>
        private System.Collections.Generic.List<Levels> _levels;

        /// <summary>
        /// Количество положительных и негативных отзывов.
        /// </summary>
        private int[] _claims;

        #endregion

        /// <summary>
        /// Инициализируется новый экземпляр класса.
        /// </summary>
        /// <param name="certificate">Аттестат.</param>
        /// <param name="levels">Список уровней доверия.</param>
        /// <param name="claims">Количество положительных и негативных отзывов.</param>
        public CertificateForm(SydaLin.Types.Certificate certificate, System.Collections.Generic.List<Levels> levels, int[] claims)
        {
            // InitializeComponent must run first so the designer-created controls exist before
            // Load fills them. The arguments are stored as given and only read later, so
            // certificate and levels must be non-null by the time the form loads.
            InitializeComponent();

            // сохраняем переданный аттестат
            _certificate = certificate;
            // levels is read by getBL and getTL. claims may be null or of any length, because Load
            // shows it only when it has exactly two elements.
            _levels = levels;
            _claims = claims;
        }

        /// <summary>
        /// Обработка события загрузки формы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CertificateForm_Load(object sender, EventArgs e)
        {
            // imageKey stays null when the certificate type matches no case below, which leaves
            // the picture box empty and the attached-WMID rows without an icon.
            string imageKey = null;

            // A recalled certificate always gets the alias icon, whatever its type. The same
            // ReCalled flag is passed to PassportTypeToString below for the text.
            if (_certificate.ReCalled)
            {
                imageKey = "alias";
            }
            else
            {
                // Each key chosen here is looked up in certificateImageList for the large picture
                // and in certificateSmallImageList for the attached-WMID rows, so a new key must
                // be added to both image lists.
                switch (_certificate.CertificateType)
                {
                    case SydaLin.Types.Certificate.PassportType.Alias:
                        imageKey = "alias";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Formal:
                        imageKey = "formal";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Initial:
                        imageKey = "initial";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Personal:
                        imageKey = "personal";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Merchant:
                        imageKey = "merchant";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Capitaller:
                        imageKey = "capitaller";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Developer:
                        imageKey = "developer";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Registrar:
                        imageKey = "registrar";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Guarantor:
                        imageKey = "guarantor";
                        break;

                    // Both service types share one icon.
                    case SydaLin.Types.Certificate.PassportType.ServiceI:
                    case SydaLin.Types.Certificate.PassportType.ServiceII:
                        imageKey = "service";
                        break;

                    case SydaLin.Types.Certificate.PassportType.Operator:
                        imageKey = "operator";
                        break;
                }
            }

            // Skips the lookup when no key was chosen, so the picture box keeps no image.
            if (imageKey != null)
            {
                mPictureBox.Image = certificateImageList.Images[imageKey];
            }

            // WmIdInfo pairs the WMID with the nickname for display; the issuer row further down
            // uses the same formatting.
            this.wmIdTextBox.Text = new BO.WmIdInfo(_certificate.Id, _certificate.NickName).ToString();
            this.certificateTextBox.Text = SydaLin.Types.Certificate.PassportTypeToString(_certificate.CertificateType, _certificate.ReCalled).ToUpper();
            // Each level is looked up separately, and a missing one is left blank. For example,
            // with only a BL of 5 recorded, the box shows "BL 5, TL ".
            this.levelsTextBox.Text = string.Format(CultureInfo.InvariantCulture, "BL {0}, TL {1}", this.getBL(_certificate.Id), this.getTL(_certificate.Id));
            // Name parts are joined with single spaces without filtering, unlike the address and
            // contacts lines, which go through getString.
            this.fioTextBox.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", _certificate.FName, _certificate.IName, _certificate.OName);
            // getString drops empty parts, so a certificate with only country and city shows just
            // those two, separated by a comma.
            this.addressTextBox.Text = getString(_certificate.Country, _certificate.Region, _certificate.City, _certificate.Adres);
            this.contactsTextBox.Text = getString(_certificate.Phone, _certificate.EMail, _certificate.Icq, _certificate.Web);
            // The claims text is set only for exactly two counts, positive first and then
            // negative. Otherwise the box stays empty.
            if (_claims != null)
            {
                if (2 == _claims.Length)
                {
                    this.claimsTextBox.Text = string.Format(CultureInfo.InvariantCulture, "положительных {0}, негативных {1}", _claims[0], _claims[1]);
                }
            }
            this.aboutTextBox.Text = _certificate.InfoOpen;

            // Private persons get personal, passport and contact groups, with ИНН under personal
            // data. Any other status also gets the basis-of-authority row and the Organization
            // group, where ИНН moves.
            if (_certificate.CType == SydaLin.Types.Certificate.Status.PrivatePerson)
            {
                // Rows passed CheckLock.Verify directly, rather than a lock value from the
                // certificate, always get the ok icon. Each group string must equal a
                // ListViewGroup Name set in the designer.
                addItem("WMID", _certificate.Id.ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "GeneralInformation");
                addItem("Имя в сети", _certificate.NickName, _certificate.NickNameLock, "GeneralInformation");
                // Only the first WmIds entry whose Id equals the certificate's own WMID supplies
                // the registration date. If there is no such entry, the row is omitted.
                foreach (SydaLin.Types.Certificate.WmIdInfo wmidInfo in _certificate.WmIds)
                {
                    if (wmidInfo.Id == _certificate.Id)
                    {
                        addItem("Дата регистрации", wmidInfo.DateReg.ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "GeneralInformation");
                        break;
                    }
                }

                addItem("Тип аттестата", SydaLin.Types.Certificate.PassportTypeToString(_certificate.CertificateType, _certificate.ReCalled), SydaLin.Types.Certificate.CheckLock.Verify, "Certificate");
                addItem("Дата получения", _certificate.DateCrt.ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "Certificate");
                // In this branch the issuer row is flagged Protected as well as Verify, so addItem
                // would show the closed-by-owner placeholder if the formatted issuer text were
                // empty.
                addItem("Кем выдан", new BO.WmIdInfo(_certificate.RegWmId, _certificate.RegNickName).ToString(), SydaLin.Types.Certificate.CheckLock.Protected | SydaLin.Types.Certificate.CheckLock.Verify, "Certificate");

                addItem("Статус владельца", SydaLin.Types.Certificate.StateToString(_certificate.CType), SydaLin.Types.Certificate.CheckLock.Verify, "PersonalData");
                addItem("Фамилия", _certificate.FName, _certificate.FNameLock, "PersonalData");
                addItem("Имя", _certificate.IName, _certificate.INameLock, "PersonalData");
                addItem("Отчество", _certificate.OName, _certificate.ONameLock, "PersonalData");
                addItem("ИНН", _certificate.Inn, _certificate.InnLock, "PersonalData");

                addItem("Страна", _certificate.Country, _certificate.CountryLock, "ActualLocation");
                addItem("Регион", _certificate.Region, _certificate.RegionLock, "ActualLocation");
                addItem("Город", _certificate.City, _certificate.CityLock, "ActualLocation");
                addItem("Почтовый индекс", _certificate.ZipCode, _certificate.ZipCodeLock, "ActualLocation");
                addItem("Адрес", _certificate.Adres, _certificate.AdresLock, "ActualLocation");

                addItem("Номер паспорта", _certificate.PNomer, _certificate.PNomerLock, "PassportData");
                addItem("Когда выдан", _certificate.PDate, _certificate.PDateLock, "PassportData");
                addItem("Страна, где выдан", _certificate.PCountry, _certificate.PCountryLock, "PassportData");
                addItem("Город, где выдан", _certificate.PCity, _certificate.PCityLock, "PassportData");
                addItem("Кем выдан", _certificate.PByWhom, _certificate.PByWhomLock, "PassportData");
                addItem("Дата рождения", _certificate.BDate, _certificate.BDayLock, "PassportData");
                addItem("Место рождения", _certificate.BPlace, _certificate.BPlaceLock, "PassportData");
                addItem("Страна регистрации", _certificate.RCountry, _certificate.RCountryLock, "PassportData");
                addItem("Город регистрации", _certificate.RCity, _certificate.RCityLock, "PassportData");
                addItem("Адрес регистрации", _certificate.RAdres, _certificate.RAdresLock, "PassportData");

                addItem("Контактный тел.", _certificate.Phone, _certificate.PhoneLock, "ContactList");
                addItem("Факс", _certificate.Fax, _certificate.FaxLock, "ContactList");
                addItem("Мобильный тел.", _certificate.PhoneMobile, _certificate.PhoneMobileLock, "ContactList");
                addItem("Домашний тел.", _certificate.PhoneHome, _certificate.PhoneHomeLock, "ContactList");
                addItem("E-mail", _certificate.EMail, _certificate.EMailLock, "ContactList");
                addItem("ICQ", _certificate.Icq, _certificate.IcqLock, "ContactList");
                addItem("Web-сайт", _certificate.Web, _certificate.WebLock, "ContactList");
            }
            else
            {
                // Same leading rows as the private-person branch, except that the issuer row
                // further down carries only the Verify flag.
                addItem("WMID", _certificate.Id.ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "GeneralInformation");
                addItem("Имя в сети", _certificate.NickName, _certificate.NickNameLock, "GeneralInformation");
                foreach (SydaLin.Types.Certificate.WmIdInfo wmidInfo in _certificate.WmIds)
                {
                    if (wmidInfo.Id == _certificate.Id)
                    {
                        addItem("Дата регистрации", wmidInfo.DateReg.ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "GeneralInformation");
                        break;
                    }
                }

                addItem("Тип аттестата", SydaLin.Types.Certificate.PassportTypeToString(_certificate.CertificateType, _certificate.ReCalled), SydaLin.Types.Certificate.CheckLock.Verify, "Certificate");
                addItem("Дата получения", _certificate.DateCrt.ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "Certificate");
                addItem("Кем выдан", new BO.WmIdInfo(_certificate.RegWmId, _certificate.RegNickName).ToString(), SydaLin.Types.Certificate.CheckLock.Verify, "Certificate");

                addItem("Статус владельца", SydaLin.Types.Certificate.StateToString(_certificate.CType), SydaLin.Types.Certificate.CheckLock.Verify, "PersonalData");
                // This row appears only for statuses other than PrivatePerson.
                addItem("На основании чего действует", _certificate.OsnovaInfo, _certificate.OsnovaInfoLock, "PersonalData");
                addItem("Фамилия", _certificate.FName, _certificate.FNameLock, "PersonalData");
                addItem("Имя", _certificate.IName, _certificate.INameLock, "PersonalData");
                addItem("Отчество", _certificate.OName, _certificate.ONameLock, "PersonalData");

                addItem("Страна", _certificate.Country, _certificate.CountryLock, "ActualLocation");
                addItem("Регион", _certificate.Region, _certificate.RegionLock, "ActualLocation");
                addItem("Город", _certificate.City, _certificate.CityLock, "ActualLocation");
                addItem("Почтовый индекс", _certificate.ZipCode, _certificate.ZipCodeLock, "ActualLocation");
                addItem("Адрес", _certificate.Adres, _certificate.AdresLock, "ActualLocation");


                addItem("Номер паспорта", _certificate.PNomer, _certificate.PNomerLock, "PassportData");
                addItem("Когда выдан", _certificate.PDate, _certificate.PDateLock, "PassportData");
                addItem("Страна, где выдан", _certificate.PCountry, _certificate.PCountryLock, "PassportData");
                addItem("Город, где выдан", _certificate.PCity, _certificate.PCityLock, "PassportData");
                addItem("Кем выдан", _certificate.PByWhom, _certificate.PByWhomLock, "PassportData");
                addItem("Дата рождения", _certificate.BDate, _certificate.BDayLock, "PassportData");
                addItem("Место рождения", _certificate.BPlace, _certificate.BPlaceLock, "PassportData");
                addItem("Страна регистрации", _certificate.RCountry, _certificate.RCountryLock, "PassportData");
                addItem("Город регистрации", _certificate.RCity, _certificate.RCityLock, "PassportData");
                addItem("Адрес регистрации", _certificate.RAdres, _certificate.RAdresLock, "PassportData");

                addItem("Контактный тел.", _certificate.Phone, _certificate.PhoneLock, "ContactList");
                addItem("Факс", _certificate.Fax, _certificate.FaxLock, "ContactList");
                addItem("Мобильный тел.", _certificate.PhoneMobile, _certificate.PhoneMobileLock, "ContactList");
                addItem("Домашний тел.", _certificate.PhoneHome, _certificate.PhoneHomeLock, "ContactList");
                addItem("E-mail", _certificate.EMail, _certificate.EMailLock, "ContactList");
                addItem("ICQ", _certificate.Icq, _certificate.IcqLock, "ContactList");
                addItem("Web-сайт", _certificate.Web, _certificate.WebLock, "ContactList");

                // Organization rows use the J-prefixed fields for the legal address, which are
                // separate from the actual location group above.
                addItem("Название организации", _certificate.Name, _certificate.NameLock, "Organization");
                addItem("ИНН", _certificate.Inn, _certificate.InnLock, "Organization");
                addItem("ОКПО", _certificate.Okpo, _certificate.OkpoLock, "Organization");
                addItem("ОКВЭД", _certificate.Okonx, _certificate.OkonxLock, "Organization");
                addItem("Директор (ФИО)", _certificate.DirFIO, _certificate.DirFIOLock, "Organization");
                addItem("Гл. бухгалтер (ФИО)", _certificate.BuhFIO, _certificate.BuhFIOLock, "Organization");
                addItem("Страна", _certificate.JCountry, _certificate.JCountryLock, "Organization");
                addItem("Город", _certificate.JCity, _certificate.JCityLock, "Organization");
                addItem("Индекс", _certificate.JZipCode, _certificate.JZipCodeLock, "Organization");
                addItem("Улица, дом", _certificate.JAdres, _certificate.JAdresLock, "Organization");
                addItem("Банк", _certificate.BankName, _certificate.BankNameLock, "Organization");
                addItem("БИК", _certificate.Bik, _certificate.BikLock, "Organization");
                addItem("Корреспондентский счет", _certificate.Ks, _certificate.KsLock, "Organization");
                addItem("Расчетный счет", _certificate.Rs, _certificate.RsLock, "Organization");
            }

            // Each attached WMID becomes one row. Its sub-items must be added in the designer's
            // column order: WMID, BL, TL, alias, information, registration date.
            foreach (SydaLin.Types.Certificate.WmIdInfo id in _certificate.WmIds)
            {
                ListViewItem item = new ListViewItem(id.Id.ToString());
                ListViewItem.ListViewSubItem bl = new ListViewItem.ListViewSubItem(item, this.getBL(id.Id));
                ListViewItem.ListViewSubItem tl = new ListViewItem.ListViewSubItem(item, this.getTL(id.Id));
                ListViewItem.ListViewSubItem nick = new ListViewItem.ListViewSubItem(item, id.NickName);
                ListViewItem.ListViewSubItem info = new ListViewItem.ListViewSubItem(item, id.Info);
                ListViewItem.ListViewSubItem dateReg = new ListViewItem.ListViewSubItem(item, id.DateReg.ToString());
                // The Tag keeps the WMID value itself. Both wmIdsListView menu handlers read it
                // back with "as WmId?", so storing any other type would make them return without
                // acting.
                item.Tag = id.Id;
                item.SubItems.Add(bl);
                item.SubItems.Add(tl);
                item.SubItems.Add(nick);
                item.SubItems.Add(info);
                item.SubItems.Add(dateReg);

                // Every row gets the icon of the viewed certificate's type, not of the attached
                // WMID, and gets no icon when imageKey is null.
                item.ImageKey = imageKey;

                this.wmIdsListView.Items.Add(item);
            }
        }


        /// <summary>
        /// Контекстное меню "Копировать".
        /// </summary>
        /// <param name="sender">Отправитель команды.</param>
        /// <param name="e">Параметры события.</param>
        void mContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling here keeps the copy menu from appearing when no row is selected. The
            // click handler still checks the selection again.
            if (this.certificateListView.SelectedItems.Count == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Контекстная команда "Копировать".
        /// </summary>
        /// <param name="sender">Отправитель команды.</param>
        /// <param name="e">Параметры события.</param>
        void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.certificateListView.SelectedItems.Count == 0)
            {
                return;
            }

            // The Tag is the trimmed value that addItem stored, including the closed-by-owner
            // placeholder, so this copies what the value column shows.
            string text = certificateListView.SelectedItems[0].Tag as string;
            if (string.IsNullOrEmpty(text))
            {
                text = string.Empty;
            }

            Clipboard.SetText(text, TextDataFormat.UnicodeText);
        }


        /// <summary>
        /// Same rule as the attribute menu: with no selected row, the menu does not open.
        /// </summary>
        private void wmIdsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (this.wmIdsListView.SelectedItems.Count == 0)
            {
                e.Cancel = true;
            }
        }

        private void sendMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.wmIdsListView.SelectedItems.Count == 0)
            {
                return;
            }

            // The Tag was set from the row's WMID in CertificateForm_Load. A Tag of any other type
            // yields null, and the command then does nothing.
            SydaLin.Types.WmId? wmId = this.wmIdsListView.SelectedItems[0].Tag as SydaLin.Types.WmId?;
            if (!wmId.HasValue)
            {
                return;
            }

            // The message form is opened modeless and without an owner.
            SendMessageForm sendMessageForm = new SendMessageForm(wmId.Value);
            sendMessageForm.Show();
        }

        private void copyWmIdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.wmIdsListView.SelectedItems.Count == 0)
            {
                return;
            }

            SydaLin.Types.WmId? wmId = this.wmIdsListView.SelectedItems[0].Tag as SydaLin.Types.WmId?;
            if (!wmId.HasValue)
            {
                return;
            }

            // Copies the WMID's ToString text, which is the same text shown in the row's first
            // column.
            Clipboard.SetText(wmId.Value.ToString(), TextDataFormat.UnicodeText);
        }

        /// <summary>
        /// Обработка нажатия на кнопку "Отправить сообщение".
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void sendMessageButton_Click(object sender, EventArgs e)
        {
            // Always targets the certificate's own WMID, regardless of any row selected in the
            // attached-WMID list.
            SendMessageForm sendMessageForm = new SendMessageForm(_certificate.Id);
            sendMessageForm.Show();
        }


        /// <summary>
        /// Обработка нажатия на кнопку "Отправить SMS".
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void sendSmsButton_Click(object sender, EventArgs e)
        {
            // The mobile number is preferred, and the contact phone is the fallback. Spaces, plus
            // signs and hyphens are then stripped, so "+7 912-345-67-89" becomes "79123456789".
            string phone = _certificate.PhoneMobile;
            if (string.IsNullOrEmpty(phone))
            {
                phone = _certificate.Phone;
            }

            // The emptiness check runs before stripping. With neither number set, SendSMSForm
            // receives null, while a phone made only of separators passes the check and becomes an
            // empty string.
            if (string.IsNullOrEmpty(phone))
            {
                phone = null;
            }
            else
            {
                phone = phone.Replace(" ", string.Empty).Replace("+", string.Empty).Replace("-", string.Empty);
            }

            SendSMSForm sendSmsForm = new SendSMSForm(phone);
            sendSmsForm.Show();
        }

        /// <summary>
        /// Обработка нажатия на кнопку "Выставить счет".
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void createInvoiceButton_Click(object sender, EventArgs e)
        {
            // The invoice form receives the certificate's WMID and the purse list read from
            // UserSettings.CurrentInstance at click time. The third argument is passed as null.
            var createInvoiceForm = new CreateInvoiceForm(_certificate.Id, UserSettings.CurrentInstance.GetCurrentPurseInfo2ListForCInvoice(), null);
            createInvoiceForm.Show();
        }

        /// <summary>
        /// Обработка нажатия на кнопку "ОК".
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // OK and Cancel both only close the form. The designer gives Cancel a DialogResult of
            // Cancel, and OK none.
            this.Close();
        }

        /// <summary>
        /// Обработка нажатия на кнопку "Отмена".
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Добавление элемента в список атрибутов.
        /// </summary>
        /// <param name="name">Название параметра.</param>
        /// <param name="value">Значение атрибута.</param>
        /// <param name="checkLock">Параметры доступности атрибута.</param>
        /// <param name="group">Название группы.</param>
        private void addItem(string name, SydaLin.Types.WmDate? value, SydaLin.Types.Certificate.CheckLock checkLock, string group)
        {
            // A null date becomes an empty string, which the string overload then replaces with
            // the closed-by-owner placeholder when the Protected flag is set.
            string strValue = string.Empty;
            if (value.HasValue)
            {
                strValue = value.Value.ToString();
            }
            this.addItem(name, strValue, checkLock, group);
        }

        /// <summary>
        /// Добавление элемента в список атрибутов.
        /// </summary>
        /// <param name="name">Название параметра.</param>
        /// <param name="value">Значение атрибута.</param>
        /// <param name="checkLock">Параметры доступности атрибута.</param>
        /// <param name="group">Название группы.</param>
        private void addItem(string name, string value, SydaLin.Types.Certificate.CheckLock checkLock, string group)
        {
            // Only trailing spaces are trimmed; leading spaces and other whitespace stay.
            if (value != null)
            {
                value = value.TrimEnd(' ');
            }
            ListViewItem item = new ListViewItem(name);
            // The icon depends only on the Verify bit: ok when it is set, delete otherwise. Both
            // keys come from verificationImageList, the list's SmallImageList.
            item.ImageKey = (SydaLin.Types.Certificate.CheckLock.Verify == (checkLock & SydaLin.Types.Certificate.CheckLock.Verify)) ? "ok" : "delete";

            // Protected changes only a null or empty value. For example, Protected without Verify
            // and an empty value gives the delete icon and the text "закрыто владельцем", while a
            // non-empty protected value is shown as it is.
            if (SydaLin.Types.Certificate.CheckLock.Protected == (checkLock & SydaLin.Types.Certificate.CheckLock.Protected))
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "закрыто владельцем";
                }
            }
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, value);
            // The Tag holds the final displayed text, which copyToolStripMenuItem_Click puts on
            // the clipboard.
            item.Tag = value;
            item.SubItems.Add(subItem);
            // The group is found by its Name, so the string passed in must match a group defined
            // in the designer.
            item.Group = this.certificateListView.Groups[group];
            this.certificateListView.Items.Add(item);
        }

        /// <summary>
        /// Формирует строку, объединяя в строку непустые строки параметра, разделённые ",".
        /// </summary>
        /// <param name="parameters">Строки.</param>
        /// <returns>Итоговая строка.</returns>
        private static string getString(params string[] parameters)
        {
            // Skips null or empty parts, trims trailing spaces and skips parts that become empty,
            // then joins the rest with ", ". For example, ("A", "", "B  ", "   ") gives "A, B".
            StringBuilder builder = new StringBuilder();
            // first keeps a separator from leading the result. The result is an empty string when
            // every part is null, empty or only spaces.
            bool first = true;
            string tmp;

            foreach (string item in parameters)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    tmp = item.TrimEnd(' ');
                    if (!string.IsNullOrEmpty(tmp))
                    {
                        if (first)
                        {
                            builder.Append(tmp);
                            first = false;
                        }
                        else
                        {
                            builder.Append(", ");
                            builder.Append(tmp);
                        }
                    }
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Возвращает BL для указанного WMID
        /// </summary>
        /// <param name="wmId">WMID.</param>
        /// <returns>Значение BL или пустую строку, если значение не найдено.</returns>
        private string getBL(SydaLin.Types.WmId wmId)
        {
            // Returns the first entry for this WMID whose BL is not -1. Entries with -1 are
            // skipped, so a later entry for the same WMID can still supply the value, and no match
            // yields an empty string.
            foreach (Levels levels in this._levels)
            {
                if (levels.WmId == wmId && -1 != levels.BL)
                {
                    return levels.BL.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Возвращает TL для указанного WMID
        /// </summary>
        /// <param name="wmId">WMID.</param>
        /// <returns>Значение TL или пустую строку, если значение не найдено.</returns>
        private string getTL(SydaLin.Types.WmId wmId)
        {
            // Same search as getBL but on TL, so a WMID can show a BL with a blank TL, or the
            // other way round.
            foreach (Levels levels in this._levels)
            {
                if (levels.WmId == wmId && -1 != levels.TL)
                {
                    return levels.TL.ToString();
                }
            }
            return string.Empty;
        }
    }
}
