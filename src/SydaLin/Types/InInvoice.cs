/*
 * Holds one incoming invoice read from an XML node as a read-only value. The internal constructor
 * takes id and ts from attributes and every other field from a child element of the same
 * lower-case name, and the getters only return what was parsed. Numbers are parsed with the
 * invariant culture, so results do not depend on the machine's regional settings. GetFriendlyState
 * maps the parsed request state to a display string.
 */
using System;
using System.Globalization;
using System.Xml;

namespace SydaLin.Types {
    /// <summary>
    /// As a struct, default(InInvoice) skips the constructor: numbers are zero, Desc and Address
    /// are null, and the other fields hold their types' defaults.
    /// </summary>
    public struct InInvoice {
        private Int64 _id;
        private Int64 _ts;
        private Int64 _orderId;
        private WmId _storeWmId;
        private Purse _storePurse;
        private Amount _amount;
        private String _desc;
        private String _address;
        private Byte _period;
        private Byte _expiration;
        private ReqState _state;
        private WmDateTime _dateCrt;
        private WmDateTime _dateUpd;
        private Int64 _wmTranId;

        public Int64 Id {
            get { return _id; }
        }

        public Int64 Ts {
            get { return _ts; }
        }

        public Int64 OrderId {
            get { return _orderId; }
        }

        public WmId StoreWmId {
            get { return _storeWmId; }
        }

        public Purse StorePurse {
            get { return _storePurse; }
        }

        public Amount Amount {
            get { return _amount; }
        }

        public String Desc {
            get { return _desc; }
        }

        public String Address {
            get { return _address; }
        }

        public Byte Period {
            get { return _period; }
        }

        public Byte Expiration {
            get { return _expiration; }
        }

        public ReqState State {
            get { return _state; }
        }

        public WmDateTime DateCrt {
            get { return _dateCrt; }
        }

        public WmDateTime DateUpd {
            get { return _dateUpd; }
        }

        public Int64 WmTranId {
            get { return _wmTranId; }
        }

        internal InInvoice(XmlNode node) {
            // A missing id or ts attribute makes the indexer return null, and reading Value then
            // throws NullReferenceException, so both attributes are required.
            _id = Int64.Parse(node.Attributes["id"].Value, CultureInfo.InvariantCulture.NumberFormat);
            _ts = Int64.Parse(node.Attributes["ts"].Value, CultureInfo.InvariantCulture.NumberFormat);
            // SelectSingleNode with a bare name matches a direct child of node. If that child is
            // absent it returns null and InnerText throws, so every listed element must be
            // present, even if empty.
            _orderId = Int64.Parse(node.SelectSingleNode("orderid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
            _storeWmId = WmId.Parse(node.SelectSingleNode("storewmid").InnerText);
            _storePurse = Purse.Parse(node.SelectSingleNode("storepurse").InnerText);
            _amount = Amount.Parse(node.SelectSingleNode("amount").InnerText);
            _desc = node.SelectSingleNode("desc").InnerText;
            _address = node.SelectSingleNode("address").InnerText;
            // Byte.Parse accepts only 0 to 255; a value such as "300" throws OverflowException.
            _period = Byte.Parse(node.SelectSingleNode("period").InnerText, CultureInfo.InvariantCulture.NumberFormat);
            _expiration = Byte.Parse(node.SelectSingleNode("expiration").InnerText, CultureInfo.InvariantCulture.NumberFormat);
            // The cast does not check the number against ReqState, so an unlisted value such as 7
            // is stored as is and fails only later in GetFriendlyState.
            _state = (ReqState)Int32.Parse(node.SelectSingleNode("state").InnerText, CultureInfo.InvariantCulture.NumberFormat);
            _dateCrt = WmDateTime.Parse(node.SelectSingleNode("datecrt").InnerText);
            _dateUpd = WmDateTime.Parse(node.SelectSingleNode("dateupd").InnerText);
            _wmTranId = Int64.Parse(node.SelectSingleNode("wmtranid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
        }

        public String GetFriendlyState() {
            switch (_state) {
                case ReqState.NotPaid: return "не оплачен";
                case ReqState.Paid: return "оплачен без протекции";
                case ReqState.PaidProtection: return "оплачен с протекцией";
                case ReqState.Refusal: return "отказ";
                // The message carries the raw value, e.g. "_state == 7".
                default: throw new NotSupportedException("_state == " + _state);
            }
        }
    }
}
