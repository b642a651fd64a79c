/*
 * Describes a key read by the reader; the ToErase fields hold the key read after an erasing key.
 */
using System;

namespace KeyManager.Serial
{
	public class KeyInsertedArgs : EventArgs
	{
		public KeyType Type { get; set; }
		public int KeyId { get; set; }
		public int PrjNumber { get; set; }
		public bool IsCrypto { get; set; }
		// Support for removable keys removal
		public KeyType TypeToErase { get; set; }
		public int KeyIdToErase { get; set; }
		public int PrjNumberToErase { get; set; }
		public bool IsCryptoToErase { get; set; }
	}
}
