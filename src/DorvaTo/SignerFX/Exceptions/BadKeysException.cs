using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DorvaTo.SignerFX.Exceptions
{
    /// <summary>
    /// Исключение, возникающее в случае, если данные
    /// закрытого ключа повреждены или цифровая подпись отсутствует или
    /// закрытый ключ не загружен в систему.
    /// </summary>
    [Serializable, DebuggerNonUserCode]
    public class BadKeysException : System.ApplicationException
    {
        string _location;
        /// <summary>
        /// Место расположения ошибки
        /// </summary>
        public string Location
        {
            get { return _location; }
        }
        /// <summary>
        /// Location is whatever string the caller passes, including null.
        /// </summary>
        public BadKeysException(string message, string location) : base(message) {_location=location; }
        /// <summary>
        /// Wrapping an inner exception sets Location to "not specified", the same as the
        /// message-only overload.
        /// </summary>
        public BadKeysException(string message, Exception innerException) : base(message, innerException) { _location = "not specified"; }
        public BadKeysException(string message) : this(message,"not specified") { }
        /// <summary>
        /// Gives an empty message and the location "not specified".
        /// </summary>
        public BadKeysException() : this(string.Empty) { }
        protected BadKeysException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
