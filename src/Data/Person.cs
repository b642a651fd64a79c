/*
 * A stored person with name, address, contact fields, photo and timestamps, owning keys and log
 * entries through two aggregated associations. RegisteredOn is stamped when a new object is
 * created, and UpdatedOn on every save. FullName and Address are not stored: they are built from
 * the stored fields on each read, keeping only the non-blank parts, trimmed, so missing fields
 * leave no stray separators.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Xpo;

namespace KeyManager.Data
{
	/// <summary>
	/// A person of the register. The one person with IsRegistration holds the keys that are not
	/// assigned to anybody.
	/// </summary>
	public class Person : XPObject
	{
		public Person(Session session) : base(session) { }

		/// <summary>
		/// XPO calls AfterConstruction only for a newly created object, not for one loaded from the
		/// database, so a loaded person keeps its stored RegisteredOn.
		/// </summary>
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			RegisteredOn = DateTime.Now;
		}

		/// <summary>
		/// Runs before each save of this object, so every committed change refreshes UpdatedOn.
		/// </summary>
		protected override void OnSaving()
		{
			base.OnSaving();
			UpdatedOn = DateTime.Now;
		}

		string title;
		public string Title { get => title; set => SetPropertyValue(nameof(Title), ref title, value); }

		PersonPrefix prefix;
		public PersonPrefix Prefix { get => prefix; set => SetPropertyValue(nameof(Prefix), ref prefix, value); }

		string firstName;
		public string FirstName { get => firstName; set => SetPropertyValue(nameof(FirstName), ref firstName, value); }

		string middleName;
		public string MiddleName { get => middleName; set => SetPropertyValue(nameof(MiddleName), ref middleName, value); }

		string lastName;
		public string LastName { get => lastName; set => SetPropertyValue(nameof(LastName), ref lastName, value); }

		string suffix;
		public string Suffix { get => suffix; set => SetPropertyValue(nameof(Suffix), ref suffix, value); }

		string street;
		public string Street { get => street; set => SetPropertyValue(nameof(Street), ref street, value); }

		string streetNumber;
		public string StreetNumber { get => streetNumber; set => SetPropertyValue(nameof(StreetNumber), ref streetNumber, value); }

		string apartment;
		public string Apartment { get => apartment; set => SetPropertyValue(nameof(Apartment), ref apartment, value); }

		string city;
		public string City { get => city; set => SetPropertyValue(nameof(City), ref city, value); }

		string state;
		public string State { get => state; set => SetPropertyValue(nameof(State), ref state, value); }

		string zip;
		public string Zip { get => zip; set => SetPropertyValue(nameof(Zip), ref zip, value); }

		string phone;
		public string Phone { get => phone; set => SetPropertyValue(nameof(Phone), ref phone, value); }

		string mobile;
		public string Mobile { get => mobile; set => SetPropertyValue(nameof(Mobile), ref mobile, value); }

		string email;
		public string Email { get => email; set => SetPropertyValue(nameof(Email), ref email, value); }

		string notes;
		[Size(SizeAttribute.Unlimited)]
		public string Notes { get => notes; set => SetPropertyValue(nameof(Notes), ref notes, value); }

		Image photo;
		public Image Photo { get => photo; set => SetPropertyValue(nameof(Photo), ref photo, value); }

		bool isRegistration;
		public bool IsRegistration { get => isRegistration; set => SetPropertyValue(nameof(IsRegistration), ref isRegistration, value); }

		DateTime registeredOn;
		public DateTime RegisteredOn { get => registeredOn; set => SetPropertyValue(nameof(RegisteredOn), ref registeredOn, value); }

		DateTime updatedOn;
		public DateTime UpdatedOn { get => updatedOn; set => SetPropertyValue(nameof(UpdatedOn), ref updatedOn, value); }

		/// <summary>
		/// Prefix is not part of the name. Example: Title "Dr.", FirstName " Anna ", MiddleName
		/// null, LastName "Lee" and Suffix "" give "Dr. Anna Lee".
		/// </summary>
		[NonPersistent]
		public string FullName => Join(" ", Title, FirstName, MiddleName, LastName, Suffix);

		/// <summary>
		/// The inner joins return an empty string when all of their parts are blank, and the outer
		/// join then drops it. Example: Street "Main", StreetNumber "5", Apartment null, Zip
		/// "11000", City "Town" and State "" give "Main 5, 11000 Town".
		/// </summary>
		[NonPersistent]
		public string Address => Join(", ", Join(" ", Street, StreetNumber), Apartment, Join(" ", Zip, City), State);

		/// <summary>
		/// Aggregated makes XPO delete a person's keys together with the person, and Key.Person is
		/// the other end of this association.
		/// </summary>
		[Association("Person-Keys"), Aggregated]
		public XPCollection<Key> Keys => GetCollection<Key>(nameof(Keys));

		/// <summary>
		/// Aggregated as well, so a person's log entries are deleted with the person.
		/// </summary>
		[Association("Person-Logs"), Aggregated]
		public XPCollection<Log> Logs => GetCollection<Log>(nameof(Logs));

		/// <summary>
		/// Blank and null parts are skipped before the rest are trimmed and joined, so an all-blank
		/// call gives an empty string.
		/// </summary>
		static string Join(string separator, params string[] parts)
			=> string.Join(separator, parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));

		/// <summary>
		/// Lists and editors that show a person through ToString show the full name.
		/// </summary>
		public override string ToString() => FullName;
	}
}
