/*
 * Exception type under BadKeysException with no data of its own; every constructor passes to the
 * base, the protected one rebuilds it on deserialization, and DebuggerNonUserCode lets the
 * debugger step over it.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DorvaTo.SignerFX.Exceptions
{
    [Serializable]
    [DebuggerNonUserCode]
    public class KeysSizeException : BadKeysException
    {
        public KeysSizeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public KeysSizeException(string message)
            : base(message)
        {
        }

        public KeysSizeException()
            : base()
        {
        }

        protected KeysSizeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
