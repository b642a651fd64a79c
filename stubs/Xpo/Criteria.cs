// Stand-in for XPO's criteria language: the forms the program uses, `Name=?`, `Name<>?` and
// `And`, each value passed to SQL as a parameter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
	public class CriteriaOperator
	{
		static readonly Regex condition = new Regex(@"^\s*\[?(\w+)\]?\s*(=|<>|!=|>=|<=|>|<)\s*\?\s*$");
		readonly List<string> sql = new List<string>();

		CriteriaOperator() { }

		internal object[] Values { get; private set; }

		/// <summary>
		/// Accepts only comparisons of a column with a parameter, joined by And; XPO also parses
		/// Or, Not, functions and constants.
		/// </summary>
		public static CriteriaOperator Parse(string criteria, params object[] parameters)
		{
			var result = new CriteriaOperator { Values = parameters ?? new object[0] };
			var parts = Regex.Split(criteria, @"\s+and\s+", RegexOptions.IgnoreCase);
			foreach (var part in parts)
			{
				var m = condition.Match(part);
				if (!m.Success) throw new ArgumentException("Unsupported criteria: " + criteria);
				var op = m.Groups[2].Value == "!=" ? "<>" : m.Groups[2].Value;
				result.sql.Add($"[{m.Groups[1].Value}] {op} @p{result.sql.Count}");
			}
			if (result.sql.Count != result.Values.Length) throw new ArgumentException("Criteria and parameters do not match: " + criteria);
			return result;
		}

		internal string ToSql() => "(" + string.Join(" AND ", sql) + ")";
	}
}
