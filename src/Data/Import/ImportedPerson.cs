namespace KeyManager.Data.Import
{
	/// <summary>
	/// A person read from the older program's osoby.csv.
	/// </summary>
	public class ImportedPerson
	{
		public ushort PersonId { get; set; }
		public string FullName { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Address { get; set; }
		public string Notes { get; set; }
		/// <summary>The Oid of the Person stored for it; -1 until it is stored.</summary>
		public int XpoPersonOid { get; set; }
	}
}
