using System;

namespace DorvaTo.SignerFX
{
	/// <summary>
	/// Private key of a Classic keeper: the exponent and the modulus as little-endian 32-bit
	/// words, word 0 lowest.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public class BKeys
	{
		public uint[] ExpKey { get; protected set; }

		public uint[] ModKey { get; protected set; }

		public BKeys(uint[] expKey, uint[] modKey)
		{
			if (expKey == null) throw new ArgumentNullException("expKey");
			if (modKey == null) throw new ArgumentNullException("modKey");
			ExpKey = expKey;
			ModKey = modKey;
		}

		/// <summary>
		/// For a subclass that sets ExpKey and ModKey itself.
		/// </summary>
		protected BKeys()
		{
		}
	}
}
