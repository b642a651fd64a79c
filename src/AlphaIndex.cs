using System.Globalization;

namespace KeyManager
{
	/// <summary>
	/// One entry of the alphabet index beside a list: a letter with the number of records under it,
	/// or one of the two fixed entries All and Registered.
	/// </summary>
	public class AlphaIndex
	{
		public static readonly AlphaIndex All = new AlphaIndex { Index = "Vše" };
		public static readonly AlphaIndex Registered = new AlphaIndex { Index = "Registrace" };

		public string Index { get; set; }
		public int Count { get; set; }

		/// <summary>
		/// The index letter of a last name, in capitals; "Ch" is a letter of its own in Czech. Null
		/// for an empty name.
		/// </summary>
		public static string Group(string name)
		{
			name = name?.Trim();
			if (string.IsNullOrEmpty(name)) return null;
			var culture = CultureInfo.GetCultureInfo("cs-CZ");
			if (name.Length > 1 && name.Substring(0, 2).ToLower(culture) == "ch") return "Ch";
			return name.Substring(0, 1).ToUpper(culture);
		}

		public bool Match(string group) => group != null && group == Index;

		public override string ToString() => Index;
	}
}
