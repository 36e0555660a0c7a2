/*
 * Builds a BKeys object once, in the constructor, from a key byte array, an identifier and a
 * password, and exposes it read-only through Keys.
 */
namespace DorvaTo.SignerFX
{
    /// <summary>
    /// cert-распаковщик
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed class Extractor
    {
        private BKeys keys;

        public BKeys Keys
        {
            get { return keys; }
        }

        public Extractor(byte[] key, string id, string password)
        {
            this.keys = new Keys(key, id, password);
        }
    }
}
