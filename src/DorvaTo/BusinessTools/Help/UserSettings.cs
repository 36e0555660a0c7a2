/*
 * Holds one user's settings: which journal columns are shown and in what order, the authorization
 * mode with its key container name or certificate thumbprint, the master and current identifiers,
 * and a list of identifiers each paired with its purses. A single shared instance is read by
 * Instance from an XML file named after the master identifier in the executable's folder,
 * decrypted with the password and deserialized; Save reverses this. AddPurses fills the purse list
 * for the current identifier, and the Get methods read that list back, filtered by purse type, for
 * the current or the master identifier. Every method that touches the identifiers or the list
 * takes the static SyncRoot lock, so other code that changes these fields should hold it too.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using SydaLin.Types;
using DorvaTo.BusinessTools.BO;
using System.Security;
using DorvaTo.BusinessTools.Security;
using System.Xml;
using System.IO;

namespace DorvaTo.BusinessTools.Help
{
    /// <summary>
    /// Параметры пользователя
    /// </summary>
    [Serializable]
    public class UserSettings
    {
        #region Singleton and Constructors
        /// <summary>
        /// Для блокировки потоков
        /// </summary>
        public readonly static object SyncRoot = new object();
        /// <summary>
        /// Содержит экземпляр текущего класса
        /// </summary>
        static UserSettings _instance = null;
        
        /// <summary>
        /// Создает новый экземпляр класса UserSettings
        /// </summary>
        public UserSettings()
        { }
        /// <summary>
        /// Создает новый экземпляр класса USerSettings 
        /// </summary>
        public UserSettings(WmId masterWmId, AuthorizationMode mode, string lightThumbprint)
        {
            //Настройки видимости столбцов в журнале операций
            this.OperationColumnsAccessor = new UserSettings.OperationColumns();
            // Only some journal columns are switched on here; the rest keep the struct default of
            // false. For OperationColumns that is 8 of its 16 flags; DateCrt, Period, OrderId,
            // WmInvId, TranId, Comiss, Ts and Id stay hidden.
            this.OperationColumnsAccessor.CorrWm = true;
            this.OperationColumnsAccessor.Credit = true;
            this.OperationColumnsAccessor.DateUpd = true;
            this.OperationColumnsAccessor.Debit = true;
            this.OperationColumnsAccessor.Desc = true;
            this.OperationColumnsAccessor.Purse = true;
            this.OperationColumnsAccessor.Rest = true;
            this.OperationColumnsAccessor.OperType = true;
            //Настройки видимости столбцов в выставленных инвойсов
            this.OutInvoiceColumnsAccessor = new UserSettings.OutInvoiceColumns();
            // 7 of the 15 outgoing-invoice flags are set; WmTranId, DateCrt, Expiration, Period,
            // Address, OrderId, Ts and Id stay false.
            this.OutInvoiceColumnsAccessor.Amount = true;
            this.OutInvoiceColumnsAccessor.CustomerPurse = true;
            this.OutInvoiceColumnsAccessor.CustomerWmId = true;
            this.OutInvoiceColumnsAccessor.DateUpd = true;
            this.OutInvoiceColumnsAccessor.Desc = true;
            this.OutInvoiceColumnsAccessor.State = true;
            this.OutInvoiceColumnsAccessor.StorePurse = true;
            //Настройки видимости столбцов в полученных инвойсах
            this.InInvoiceColumnsAccessor = new UserSettings.InInvoiceColumns();
            // 7 of the 14 incoming-invoice flags are set; DateCrt, Expiration, Period, Address,
            // OrderId, Ts and Id stay false.
            this.InInvoiceColumnsAccessor.Amount = true;
            this.InInvoiceColumnsAccessor.DateUpd = true;
            this.InInvoiceColumnsAccessor.Desc = true;
            this.InInvoiceColumnsAccessor.State = true;
            this.InInvoiceColumnsAccessor.StorePurse = true;
            this.InInvoiceColumnsAccessor.StoreWmId = true;
            this.InInvoiceColumnsAccessor.WmTranId = true;
            // The three order arrays start as zero-length arrays rather than null, so code that
            // reads their Length works before any order has been saved.
            this.OperationDisplayIndexes = new int[] { };
            this.OutInvoiceDisplayIndexes = new int[] { };
            this.InInvoiceDisplayIndexes = new int[] { };
            this.Mode = mode;
            // Only one of the two credential fields is filled. Classic gets a fresh GUID string as
            // its key container name each time this constructor runs. Light keeps the thumbprint
            // it is given. The other field stays null, and any other mode value sets neither
            // field.
            switch (mode)
            {
                case AuthorizationMode.Classic:
                    ClassicKeyContainerName = Guid.NewGuid().ToString();
                    break;
                case AuthorizationMode.Light:
                    LightThumbprint = lightThumbprint;
                    break;
            }
            // The current identifier starts as the master's own info labelled "[Master]", so
            // IsMaster is true on a new object.
            this.MasterWmIdInfo = new WmIdInfo(masterWmId, "[Master]");
            this.CurrentWmIdInfo = this.MasterWmIdInfo;
            // The list starts empty. AddPurses adds an entry the first time purses are stored for
            // an identifier.
            this.SlaveList = new List<UserSettings.Slave>();
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Текущий идентификатор пользователя
        /// </summary>
        [XmlIgnore]
        public WmId CurrentWmId
        {
            get
            {
                WmId id;
                lock (SyncRoot)
                {
                    // Reads go under the shared lock so a caller never sees CurrentWmIdInfo
                    // halfway through being replaced by another thread holding SyncRoot.
                    id = this.CurrentWmIdInfo.Id;
                }
                return id;
            }
        }
        /// <summary>
        /// Идентификатор владельца текущего интерфейса
        /// </summary>
        [XmlIgnore]
        public WmId MasterWmId
        {
            // Uses the same locked read as CurrentWmId so the id is never taken from a
            // half-replaced MasterWmIdInfo.
            get
            {
                WmId masterWmId;
                lock (SyncRoot)
                {
                    masterWmId = this.MasterWmIdInfo.Id;
                }
                return masterWmId;
            }
        }
        /// <summary>
        /// Проверка на соответствие текущего пользователя идентификатору владельца текущего интерфейса
        /// </summary>
        [XmlIgnore]
        public bool IsMaster
        {
            get
            {
                bool result;
                lock (SyncRoot)
                {
                    // Compares the two ids with ==, not the info objects. A current identifier
                    // whose id equals the master's therefore counts as master even if its label
                    // differs.
                    result = this.CurrentWmIdInfo.Id == this.MasterWmIdInfo.Id;
                }
                return result;
            }
        }
        /// <summary>
        /// Возвращает экземпляр класса UserSettings
        /// </summary>
        public static UserSettings CurrentInstance
        {
            get
            {
                // Null until Instance has loaded the file; neither constructor assigns it, and it
                // is read without taking SyncRoot.
                return _instance;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Добавляет слейв
        /// </summary>
        /// <param name="newSlave">Новый слейв</param>
        public bool AddSlave(Slave newSlave)
        {
            // Entries are unique by id. If an entry with the same id exists the list is left
            // unchanged and false is returned. Otherwise the slave is appended and true is
            // returned.
            lock (SyncRoot)
            {
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == newSlave.WmIdInfo.Id)
                    {
                        return false;
                    }
                }
                this.SlaveList.Add(newSlave);
            }
            return true;
        }
        /// <summary>
        /// Удаление текущего слейва
        /// </summary>
        public void DeleteCurrentSlave()
        {
            lock (SyncRoot)
            {
                // Finds the entry whose id equals the current id and removes it. The loop does not
                // stop at a match, and only one entry is removed. If no entry matches, nothing
                // changes. When the current identifier is the master, the master's own purse entry
                // is removed.
                int index = -1;
                WmId currentID = this.CurrentWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == currentID)
                    {
                        index = SlaveList.IndexOf(slave);
                    }
                }
                if (index != -1)
                {
                    SlaveList.RemoveAt(index);
                }
            }
        }
        /// <summary>
        /// Обновляем список кошельков
        /// </summary>
        /// <param name="trustList">Трасты</param>
        /// <param name="purseInfoList">Информация о кошельках</param>
        public void AddPurses(List<Trust> trustList, List<PurseInfo> purseInfoList)
        {
            // Builds the new purse list outside the lock. If there are any trusts, the result has
            // one item per trust, paired with that trust's purse info or with null when no info
            // matches. Example: 2 trusts and 5 purse infos give 2 items. Only when trustList is
            // null or empty is each purse info used, with no trust. If both inputs are null or
            // empty, the list is empty and still replaces the stored one.
            List<PurseInfo2> purseInfo2List = new List<PurseInfo2>();
            // Если есть трасты
            if (trustList != null && trustList.Count > 0)
            {
                // Заполняем purseInfo2List кошельками, для которых есть трасты
                foreach (Trust trust in trustList)
                {
                    // Matches the trust's purse against purseInfoList with == and takes the first
                    // match.
                    Nullable<PurseInfo> curPurseInfo= getPurseInfo(purseInfoList, trust.Purse);
                    PurseInfo2 purseInfo2 = new PurseInfo2(curPurseInfo, trust);
                    purseInfo2List.Add(purseInfo2);
                }
            }
            else if (purseInfoList != null && purseInfoList.Count > 0)
            {
                // Заполняем purseInfo2List всеми кошельками
                foreach (PurseInfo purseInfo in purseInfoList)
                {
                    PurseInfo2 purseInfo2 = new PurseInfo2(purseInfo, new Nullable<Trust>());
                    purseInfo2List.Add(purseInfo2);
                }
            }
            // Обновляем кошельки для Пользователя
            lock (SyncRoot)
            {
                // Replaces the purse list of the entry for the current id, or appends a new entry
                // when there is none. The search does not break, so if ids were ever repeated the
                // last matching entry is the one updated.
                int indexMatching = -1;
                WmId currentID = this.CurrentWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == currentID)
                    {
                        indexMatching = SlaveList.IndexOf(slave);
                    }
                }
                if (indexMatching != -1)
                {
                    SlaveList[indexMatching].PurseInfo2List = purseInfo2List;
                }
                else
                {
                    // The new entry uses the current identifier info together with the list built
                    // above.
                    SlaveList.Add(new Slave(this.CurrentWmIdInfo, purseInfo2List));
                }
            }
        }
        /// <summary>
        /// Возвращает информацию о кошельке
        /// </summary>
        /// <param name="purseInfoList">Список кошельков</param>
        private static Nullable<PurseInfo> getPurseInfo(List<PurseInfo> purseInfoList, Purse purse)
        {
            // A null or empty list and a purse with no match both give null. Otherwise the first
            // PurseInfo whose WMPurse equals the purse is returned.
            if (purseInfoList == null || purseInfoList.Count == 0)
            {
                return null;
            }
            foreach (PurseInfo purseInfo in purseInfoList)
            {
                if (purseInfo.WMPurse == purse)
                {
                    return purseInfo;
                }
            }
            return null;
        }
        /// <summary>
        /// Возвращает информацию о кошельках для текущего пользователя
        /// </summary>
        public List<PurseInfo2> GetCurrentPurseInfo2List()
        {
            // The items are copied into a new list under the lock, so a caller can add to or
            // remove from the result without changing the stored list. If the current id has no
            // entry, the result is empty.
            List<PurseInfo2> purseInfo2List = new List<PurseInfo2>();
            lock (SyncRoot)
            {
                int index = -1;
                WmId currentID = this.CurrentWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == currentID)
                    {
                        index = SlaveList.IndexOf(slave);
                        break;
                    }
                }
                if (index != -1)
                {
                    foreach (PurseInfo2 purseInfo2 in SlaveList[index].PurseInfo2List)
                    {
                        purseInfo2List.Add(purseInfo2);
                    }
                }
            }
            return purseInfo2List;
        }
        /// <summary>
        /// Возвращает список кошельков для текущего пользователя
        /// </summary>
        public List<PurseInfo2> GetCurrentPurseInfo2ListForCInvoice()
        {
            // Same lookup as GetCurrentPurseInfo2List, but purses of type C are left out.
            List<PurseInfo2> purseInfo2List = new List<PurseInfo2>();
            lock (SyncRoot)
            {
                int index = -1;
                WmId currentID = this.CurrentWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == currentID)
                    {
                        index = SlaveList.IndexOf(slave);
                        break;
                    }
                }
                if (index != -1)
                {
                    foreach (PurseInfo2 purseInfo2 in SlaveList[index].PurseInfo2List)
                    {
                        if (Purse.PurseType.C != purseInfo2.Purse.Type)
                        {
                            purseInfo2List.Add(purseInfo2);
                        }
                    }
                }
            }
            return purseInfo2List;
        }
        /// <summary>
        /// Возвращает список кошельков за исключением c-кошелька
        /// </summary>
        [Obsolete]
        public List<Purse> GetCurrentPurses()
        {
            // Returns only the Purse of each item, skipping type C. An identifier with no entry
            // gives an empty list.
            List<Purse> purseList = new List<Purse>();
            lock (SyncRoot)
            {
                int index = -1;
                WmId currentID = this.CurrentWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == currentID)
                    {
                        index = SlaveList.IndexOf(slave);
                        break;
                    }
                }
                if (index != -1)
                {
                    foreach (PurseInfo2 purseInfo2 in SlaveList[index].PurseInfo2List)
                    {
                        if (Purse.PurseType.C != purseInfo2.Purse.Type)
                        {
                            purseList.Add(purseInfo2.Purse);
                        }
                    }
                }
            }
            return purseList;
        }
        /// <summary>
        /// Возвращает список кошельков, за исключением c- и d-кошельков
        /// </summary>
        [Obsolete]
        public List<Purse> GetCurrentPayPurses()
        {
            // Skips both C and D purse types. Example: purses of types Z, C, D and R give a list
            // with only the Z and R purses.
            List<Purse> purseList = new List<Purse>();
            lock (SyncRoot)
            {
                int index = -1;
                WmId currentID = this.CurrentWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == currentID)
                    {
                        index = SlaveList.IndexOf(slave);
                        break;
                    }
                }
                if (index != -1)
                {
                    foreach (PurseInfo2 purseInfo2 in SlaveList[index].PurseInfo2List)
                    {
                        if (Purse.PurseType.C != purseInfo2.Purse.Type)
                        {
                            if (Purse.PurseType.D != purseInfo2.Purse.Type)
                            {
                                purseList.Add(purseInfo2.Purse);
                            }
                        }
                    }
                }
            }
            return purseList;
        }
        /// <summary>
        /// Возвращает список z-кошельков и r-кошельков
        /// </summary>
        public List<Purse> GetMasterZRPurses()
        {
            // Looks up the master's entry, not the current one, and keeps only Z and R purses. If
            // purses were only ever stored while another identifier was current, the master has no
            // entry and the result is empty.
            List<Purse> purseList = new List<Purse>();
            lock (SyncRoot)
            {
                int index = -1;
                WmId masterID = this.MasterWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == masterID)
                    {
                        index = SlaveList.IndexOf(slave);
                        break;
                    }
                }
                if (index != -1)
                {
                    foreach (PurseInfo2 purseInfo2 in SlaveList[index].PurseInfo2List)
                    {
                        if (Purse.PurseType.Z == purseInfo2.Purse.Type ||
                        Purse.PurseType.R == purseInfo2.Purse.Type)
                        {
                            purseList.Add(purseInfo2.Purse);
                        }
                    }
                }
            }
            return purseList;
        }
        /// <summary>
        /// Возвращает список кошельков, за исключением c- и d-кошельков
        /// </summary>
        public List<Purse> GetMasterPayPurses()
        {
            // Same C and D filter as GetCurrentPayPurses, applied to the master's entry.
            List<Purse> purseList = new List<Purse>();
            lock (SyncRoot)
            {
                int index = -1;
                WmId masterID = this.MasterWmIdInfo.Id;
                foreach (Slave slave in this.SlaveList)
                {
                    if (slave.WmIdInfo.Id == masterID)
                    {
                        index = SlaveList.IndexOf(slave);
                        break;
                    }
                }
                if (index != -1)
                {
                    foreach (PurseInfo2 purseInfo2 in SlaveList[index].PurseInfo2List)
                    {
                        if (Purse.PurseType.C != purseInfo2.Purse.Type)
                        {
                            if (Purse.PurseType.D != purseInfo2.Purse.Type)
                            {
                                purseList.Add(purseInfo2.Purse);
                            }
                        }
                    }
                }
            }
            return purseList;
        }

        /// <summary>
        /// Возвращает экземпляр класса UserSettings
        /// </summary>
        public static UserSettings Instance(WmId masterWmId, SecureString securePassword)
        {
            // The password is checked before the cache, so a null password throws even when the
            // settings are already loaded.
            if (securePassword == null)
            {
                throw new ArgumentNullException("securePassword");
            }
            // Double-checked locking: the file is read only once. After that, every call returns
            // the cached instance and ignores the id and password it is passed.
            if (_instance == null)
            {
                lock (SyncRoot)
                {
                    if (_instance == null)
                    {
                        // The file path is the executable's folder, a backslash, the master id's
                        // string form and ".xml". Save writes to the same path, built from
                        // MasterWmIdInfo.Id.
                        string dirPath = Path.GetDirectoryName(Application.ExecutablePath);
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, loading does not fetch external DTDs or entities
                        // referenced by the file.
                        doc.XmlResolver = null;
                        //Загружаем настройки
                        doc.Load(dirPath + @"\" + masterWmId + ".xml");

                        //Производим дешифрование
                        Crypto.Decrypt(doc, securePassword);

                        // If deserialization throws, the reader is closed, _instance stays null
                        // and the exception goes to the caller, so a later call reads the file
                        // again.
                        XmlNodeReader sreader = null;
                        try
                        {
                            sreader = new XmlNodeReader(doc);
                            // XmlSerializer builds the object with the parameterless constructor
                            // and fills the public fields from the XML, so the defaults set by the
                            // other constructor do not apply here. Properties marked XmlIgnore and
                            // get-only properties are not part of the file.
                            XmlSerializer ser = new XmlSerializer(typeof(UserSettings));
                            _instance = (UserSettings)ser.Deserialize(sreader);
                        }
                        catch (Exception)
                        {
                            if (sreader != null)
                            {
                                sreader.Close();
                            }
                            throw;
                        }
                    }
                }
            }
            return _instance;
        }
        /// <summary>
        /// Сохраняет настройки пользователя 
        /// </summary>
        public void Save(SecureString securePassword)
        {
            // Serializes under the lock so the fields are not changed while being written. The
            // output goes to memory first because encryption works on an XmlDocument, and only the
            // encrypted document reaches the file.
            string dirPath = Path.GetDirectoryName(Application.ExecutablePath);
            lock (SyncRoot)
            {
                XmlDocument doc = new XmlDocument();

                using (MemoryStream output = new MemoryStream())
                {
                    byte[] data;
                    // Disposing the writer flushes it before ToArray runs. ToArray still works on
                    // a MemoryStream after it has been closed.
                    using (XmlTextWriter xwriter = new XmlTextWriter(output, Encoding.UTF8))
                    {
                        XmlSerializer ser = new XmlSerializer(this.GetType());
                        ser.Serialize(xwriter, this);
                    }
                    data = output.ToArray();
                    using (MemoryStream input = new MemoryStream(data))
                    {
                        doc.Load(input);
                    }
                }
                //Производим шифрование
                Crypto.Encrypt(doc.DocumentElement, securePassword);

                //Сохраняем настройки
                doc.Save(dirPath + @"\" + MasterWmIdInfo.Id + ".xml");
            }
        }
        #endregion
        #region Public Members
        #region Настройки видимости столбцов журналов
        /// <summary>
        /// Настройки видимости столбцов в журнале операций
        /// </summary>
        [Serializable]
        public struct OperationColumns
        {
            /// <summary>
            /// Остаток
            /// </summary>
            public bool Rest;
            /// <summary>
            /// Корр. кошелек
            /// </summary>
            public bool CorrWm;
            /// <summary>
            /// Дата
            /// </summary>
            public bool DateUpd;
            /// <summary>
            /// Дата создания
            /// </summary>
            public bool DateCrt;
            /// <summary>
            /// Комментарий
            /// </summary>
            public bool Desc;
            /// <summary>
            /// Протекция, дней
            /// </summary>
            public bool Period;
            /// <summary>
            /// Номер заказа
            /// </summary>
            public bool OrderId;
            /// <summary>
            /// Номер счета
            /// </summary>
            public bool WmInvId;
            /// <summary>
            /// WM перевода
            /// </summary>
            public bool TranId;
            /// <summary>
            /// Комиссия
            /// </summary>
            public bool Comiss;
            /// <summary>
            /// Приход
            /// </summary>
            public bool Credit;
            /// <summary>
            /// Расход
            /// </summary>
            public bool Debit;
            /// <summary>
            /// Кошелек
            /// </summary>
            public bool Purse;
            /// <summary>
            /// т.
            /// </summary>
            public bool Ts;
            /// <summary>
            /// #
            /// </summary>
            public bool Id;
            /// <summary>
            /// Тип операции
            /// </summary>
            public bool OperType;
        }

        /// <summary>
        /// Visibility flags for the outgoing-invoice journal columns, one bool per column.
        /// </summary>
        [Serializable]
        public struct OutInvoiceColumns
        {
            /// <summary>
            /// WM перевода
            /// </summary>
            public bool WmTranId;
            /// <summary>
            /// Дата
            /// </summary>
            public bool DateUpd;
            /// <summary>
            /// Дата создания
            /// </summary>
            public bool DateCrt;
            /// <summary>
            /// Состояние
            /// </summary>
            public bool State;
            /// <summary>
            /// Платить с
            /// </summary>
            public bool CustomerPurse;
            /// <summary>
            /// Оплатить до
            /// </summary>
            public bool Expiration;
            /// <summary>
            /// Ждать оплаты
            /// </summary>
            public bool Period;
            /// <summary>
            /// Has no label, and the constructor leaves it false, so this column is hidden by
            /// default.
            /// </summary>
            public bool Address;
            /// <summary>
            /// Комментарий
            /// </summary>
            public bool Desc;
            /// <summary>
            /// Сумма
            /// </summary>
            public bool Amount;
            /// <summary>
            /// Получить на
            /// </summary>
            public bool StorePurse;
            /// <summary>
            /// Плательщик
            /// </summary>
            public bool CustomerWmId;
            /// <summary>
            /// Номер заказа
            /// </summary>
            public bool OrderId;
            /// <summary>
            /// т.
            /// </summary>
            public bool Ts;
            /// <summary>
            /// #
            /// </summary>
            public bool Id;
        }

        /// <summary>
        /// Visibility flags for the incoming-invoice journal columns, one bool per column.
        /// </summary>
        [Serializable]
        public struct InInvoiceColumns
        {
            /// <summary>
            /// WM перевода
            /// </summary>
            public bool WmTranId;
            /// <summary>
            /// Дата
            /// </summary>
            public bool DateUpd;
            /// <summary>
            /// Дата создания
            /// </summary>
            public bool DateCrt;
            /// <summary>
            /// Состояние
            /// </summary>
            public bool State;
            /// <summary>
            /// Оплатить до
            /// </summary>
            public bool Expiration;
            /// <summary>
            /// Ждать оплаты
            /// </summary>
            public bool Period;
            /// <summary>
            /// Like the outgoing-invoice Address flag, this one is false unless a saved file sets
            /// it.
            /// </summary>
            public bool Address;
            /// <summary>
            /// Комментарий
            /// </summary>
            public bool Desc;
            /// <summary>
            /// Сумма
            /// </summary>
            public bool Amount;
            /// <summary>
            /// Получить на
            /// </summary>
            public bool StorePurse;
            /// <summary>
            /// Персонал. счет360
            /// </summary>
            public bool StoreWmId;
            /// <summary>
            /// Номер заказа
            /// </summary>
            public bool OrderId;
            /// <summary>
            /// т.
            /// </summary>
            public bool Ts;
            /// <summary>
            /// #
            /// </summary>
            public bool Id;
        }
        /// <summary>
        /// These are fields, not properties, so a statement like OperationColumnsAccessor.CorrWm =
        /// true changes the stored struct directly. A property would return a copy.
        /// </summary>
        public OperationColumns OperationColumnsAccessor;
        public OutInvoiceColumns OutInvoiceColumnsAccessor;
        public InInvoiceColumns InInvoiceColumnsAccessor;
        #endregion

        #region Режим авторизации
        /// <summary>
        /// Режим авторизации
        /// </summary>
        [Serializable]
        public enum AuthorizationMode
        {
            /// <summary>
            /// Classic is 0, so it is the value Mode has when the parameterless constructor is
            /// used. XmlSerializer writes enum members by name, so renaming them would stop saved
            /// files from loading.
            /// </summary>
            Classic = 0,
            Light = 1
        }
        /// <summary>
        /// Режим авторизации
        /// </summary>
        public AuthorizationMode Mode;
        /// <summary>
        /// Имя файла с закрытым ключом
        /// </summary>
        public string ClassicKeyContainerName;
        /// <summary>
        /// Отпечаток сертификата
        /// </summary>
        public string LightThumbprint;
        #endregion

        #region Настройка WmId + PurseInfo2
        /// <summary>
        /// WmId + PurseInfo2
        /// </summary>
        [Serializable]
        public class Slave
        {
            /// <summary>
            /// Создает новый экземпляр класса Slave
            /// </summary>
            public Slave()
            { }
            /// <summary>
            /// Создает новый экземпляр класса Slave 
            /// </summary>
            /// <param name="wmIdInfo">Информация о WM-идентификаторе</param>
            /// <param name="purseInfo2List">Список кошельков WM-идентификатора</param>
            public Slave(WmIdInfo wmIdInfo, List<PurseInfo2> purseInfo2List)
            {
                // The list is stored as the same object, not copied, so later changes through the
                // caller's reference show up in this entry.
                this.WmIdInfo = wmIdInfo;
                this.PurseInfo2List = purseInfo2List;
            }
            /// <summary>
            /// WmId
            /// </summary>
            public WmIdInfo WmIdInfo;
            /// <summary>
            /// Список кошельков WM-идентификатора
            /// </summary>
            public List<PurseInfo2> PurseInfo2List;
        }
        /// <summary>
        /// WmId + PurseInfo2
        /// </summary>
        public List<Slave> SlaveList;
        #endregion

        #region Информация о WmId владельца интерфейса
        /// <summary>
        /// Информация о WmId владельца интерфейса
        /// </summary>
        public WmIdInfo MasterWmIdInfo;
        #endregion

        #region Информация о текущем WmId
        /// <summary>
        /// Информация о текущем WmId
        /// </summary>
        public WmIdInfo CurrentWmIdInfo;
        #endregion

        #region Порядок отображения столбцов
        /// <summary>
        /// Порядок отображения столбцов в журнале операций
        /// </summary>
        public int[] OperationDisplayIndexes;
        /// <summary>
        /// Порядок отображения столбцов в выставленных инвойсов
        /// </summary>
        public int[] OutInvoiceDisplayIndexes;
        /// <summary>
        /// Порядок отображения столбцов в полученных инвойсов
        /// </summary>
        public int[] InInvoiceDisplayIndexes;
        #endregion
        #endregion
    }
}
