/*
 * A stored entry of a person's history: a date and a description, linked to one Person through the
 * Person-Logs association, whose other end is Person.Logs.
 */
using System;
using DevExpress.Xpo;

namespace KeyManager.Data
{
	/// <summary>
	/// One entry of a person's history.
	/// </summary>
	public class Log : XPObject
	{
		public Log(Session session) : base(session) { }

		DateTime date;
		public DateTime Date { get => date; set => SetPropertyValue(nameof(Date), ref date, value); }

		string description;
		public string Description { get => description; set => SetPropertyValue(nameof(Description), ref description, value); }

		Person person;
		[Association("Person-Logs")]
		public Person Person { get => person; set => SetPropertyValue(nameof(Person), ref person, value); }
	}
}
