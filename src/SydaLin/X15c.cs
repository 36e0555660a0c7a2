/*
 * Sends a trust setting to the server. A caller first sets the four permission flags and the four
 * limits through properties, then calls Send with the master WMID, the slave WMID and the purse.
 * These fields are shared state on the instance, so their values at the moment Send runs are what
 * goes out. Classic mode adds the signer's WMID and a signature, while Light mode relies on the
 * certificate endpoint.
 */
using System;
using SydaLin.Types;

namespace SydaLin
{
    public sealed class X15c
        : X
    {
        /// <summary>
        /// Each flag is sent as attribute "1" or "0" on the trust element; all four default to
        /// false, which is sent as "0".
        /// </summary>
        private bool _invTrust;
        private bool _transTrust;
        private bool _purseTrust;
        private bool _transHistTrust;

        public X15c(XInitializer initializer) : base(initializer) { }

        public bool InvTrust
        {
            get { return _invTrust; }
            set { _invTrust = value; }
        }

        public bool TransTrust
        {
            get { return _transTrust; }
            set { _transTrust = value; }
        }

        public bool PurseTrust
        {
            get { return _purseTrust; }
            set { _purseTrust = value; }
        }

        public bool TransHistTrust
        {
            get { return _transHistTrust; }
            set { _transHistTrust = value; }
        }

        /// <summary>
        /// All four limits start at zero and go out as they are when the caller doesn't set them.
        /// </summary>
        private Amount _limit = (Amount)0m;

        public Amount Limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

        private Amount _dayLimit = (Amount)0m;

        public Amount DayLimit
        {
            get { return _dayLimit; }
            set { _dayLimit = value; }
        }

        private Amount _weekLimit = (Amount)0m;

        public Amount WeekLimit
        {
            get { return _weekLimit; }
            set { _weekLimit = value; }
        }

        private Amount _monthLimit = (Amount)0m;

        public Amount MonthLimit
        {
            get { return _monthLimit; }
            set { _monthLimit = value; }
        }

        private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLTrustSave2.asp";
        private const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLTrustSave2Cert.asp";

        protected override Uri Uri
        {
            get
            {
                Uri uri;
                if (XInitializer.Keeper.Light == Initializer.Mode)
                {
                    uri = new Uri(URI_LIGHT);
                }
                else
                {
                    uri = new Uri(URI_CLASSIC);
                }
                return uri;
            }
        }

        private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><trust inv=\"\" trans=\"\" purse=\"\" transhist=\"\"><masterwmid></masterwmid><slavewmid></slavewmid><purse></purse><limit></limit><daylimit></daylimit><weeklimit></weeklimit><monthlimit></monthlimit></trust></w3s.request>";

        /// <summary>
        /// Nothing is returned; the answer from GetAnswer is discarded, so the call only reports a
        /// problem if GetAnswer itself fails.
        /// </summary>
        public void Send(WmId masterWmId, WmId slaveWmId, Purse purse)
        {
            XmlParser parser = new XmlParser(QUESTION);
            lock (requestLock)
            {
                string reqn = this.Initializer.GetId().ToString();
                parser["reqn"] = reqn;
                if (XInitializer.Keeper.Classic == Initializer.Mode)
                {
                    parser["wmid"] = Initializer.Id.ToString();
                    // The signature covers the signer's own WMID, the purse, the master WMID and
                    // reqn, in that order. The slave WMID, the flags and the limits are sent but
                    // not signed, and the order must match what the server checks.
                    parser["sign"] = Initializer.SignerAccessor.GetSign(
                        new string[]{
                            Initializer.Id.ToString(),
                            purse.ToString(),
                            masterWmId.ToString(),
                            reqn
                        }
                    );
                }
                // Invariant culture keeps the digits fixed whatever the thread culture is.
                parser["trust/@inv"] = (this._invTrust ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                parser["trust/@trans"] = (this._transTrust ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                parser["trust/@purse"] = (this._purseTrust ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                parser["trust/@transhist"] = (this._transHistTrust ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                parser["trust/masterwmid"] = masterWmId.ToString();
                parser["trust/slavewmid"] = slaveWmId.ToString();
                parser["trust/purse"] = purse.ToString();
                // Each limit is written in the text form that Amount.ToString produces.
                parser["trust/limit"] = _limit.ToString();
                parser["trust/daylimit"] = _dayLimit.ToString();
                parser["trust/weeklimit"] = _weekLimit.ToString();
                parser["trust/monthlimit"] = _monthLimit.ToString();

                GetAnswer(parser, true);
            }
        }
    }
}
