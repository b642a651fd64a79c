using System;
using KeyManager.Serial;

namespace KeyManager.Data.Import
{
	/// <summary>
	/// A key read from the older program's klice.ff2, joined with its person.
	/// </summary>
	public class ImportedKey
	{
		public int InternalId { get; set; }
		public ushort PersonId { get; set; }
		public string UserId { get; set; }
		public KeyType Type { get; set; }
		public bool IsCrypto { get; set; }
		public bool IsActive { get; set; }
		public bool IsValid { get; set; }
		public string Notes { get; set; }
		public DateTime ChangeDate { get; set; }
		public ImportedPerson Person { get; set; }
		public bool IsMarkedForImport { get; set; }
	}
}
