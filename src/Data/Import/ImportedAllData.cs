using System;

namespace KeyManager.Data.Import
{
	/// <summary>
	/// A row of the older program's veskera_data.csv: a key's user number with its holder.
	/// </summary>
	public class ImportedAllData
	{
		public string UserId { get; set; }
		public string Type { get; set; }
		public bool IsCrypto { get; set; }
		public DateTime ChangeDate { get; set; }
		public string LastName { get; set; }
		public string FirstName { get; set; }
		public string Notes { get; set; }
	}
}
