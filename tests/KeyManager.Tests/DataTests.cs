/*
 * Tests the data classes against a fresh TestDatabase that xUnit creates for each test and
 * disposes after it. AddPersonWithKeys commits a person with keys and one log entry in its own
 * unit of work and returns the person's Oid. Each test then opens new units of work to read the
 * person back, delete it, drop changes, roll back a transaction or search by criteria. CountRows
 * counts a table's rows directly in the file, outside the session, so rows that are only marked as
 * deleted are counted too.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using KeyManager.Data;
using KeyManager.Serial;
using Xunit;

namespace KeyManager.Tests
{
	public class DataTests : IDisposable
	{
		readonly TestDatabase db = new TestDatabase();

		public void Dispose() => db.Dispose();

		static int AddPersonWithKeys(string lastName, params string[] userIds)
		{
			using (var uow = new UnitOfWork())
			{
				var person = new Person(uow) { FirstName = "Jan", LastName = lastName };
				foreach (var id in userIds)
					person.Keys.Add(new Key(uow) { UserId = id, InternalId = id.GetHashCode() & 0xFFFFFF, Type = KeyType.Master });
				person.Logs.Add(new Log(uow) { Date = DateTime.Now, Description = "založen" });
				// Nothing has been written before CommitChanges, so the person still has Oid -1.
				Assert.Equal(-1, person.Oid);
				uow.CommitChanges();
				return person.Oid;
			}
		}

		long CountRows(string table) => (long)App.Sql(db.Path, $"SELECT COUNT(*) FROM [{table}]");

		[Fact]
		public void PersonWithKeysAndLogSurvivesANewSession()
		{
			var oid = AddPersonWithKeys("Novák", "1", "2");

			using (var uow = new UnitOfWork())
			{
				var person = uow.GetObjectByKey<Person>(oid);
				Assert.Equal("Jan Novák", person.FullName);
				Assert.Equal(new[] { "1", "2" }, person.Keys.Select(k => k.UserId).OrderBy(s => s));
				Assert.All(person.Keys, k => Assert.Same(person, k.Person));
				Assert.Equal(KeyType.Master, person.Keys[0].Type);
				Assert.Equal("založen", person.Logs.Single().Description);
				// Within one session the same Oid yields the same instance.
				Assert.Same(person, uow.GetObjectByKey<Person>(oid));
			}
		}

		[Fact]
		public void DeletedPersonTakesKeysAndLogsAndIsPurged()
		{
			var oid = AddPersonWithKeys("Novák", "1", "2");

			using (var uow = new UnitOfWork())
			{
				var person = uow.GetObjectByKey<Person>(oid);
				var keys = new XPCollection<Key>(uow);
				Assert.Equal(2, keys.Count);
				uow.Delete(person);
				// Deleting the person takes its keys with it at once, before any commit, and the
				// open collection no longer shows them.
				Assert.Empty(keys);
				uow.CommitChanges();
			}
			using (var uow = new UnitOfWork())
			{
				Assert.Null(uow.GetObjectByKey<Person>(oid));
				Assert.Empty(new XPCollection<Key>(uow));
				Assert.Empty(new XPCollection<Log>(uow));
			}
			// The two deleted keys are still stored in the table, only marked as deleted, until
			// the purge removes them.
			Assert.Equal(2, CountRows("Key"));

			DatabaseHelper.PurgeDeletedObjects();

			Assert.Equal(0, CountRows("Key"));
			Assert.Equal(0, CountRows("Log"));
			Assert.Equal(1, CountRows("Person"));
		}

		[Fact]
		public void DropChangesGivesBackCommittedValues()
		{
			var oid = AddPersonWithKeys("Novák", "1");

			using (var uow = new UnitOfWork())
			{
				var person = uow.GetObjectByKey<Person>(oid);
				var key = person.Keys[0];
				person.LastName = "Dvořák";
				key.Person = null;
				uow.Delete(person.Logs);
				var added = new Key(uow) { UserId = "3" };

				uow.DropChanges();

				Assert.Equal("Novák", person.LastName);
				Assert.Same(person, key.Person);
				Assert.Single(person.Logs);
				Assert.Single(new XPCollection<Key>(uow));
				uow.CommitChanges();
				// The key created before DropChanges was forgotten and has not changed since, so
				// the commit does not insert it and its Oid stays -1.
				Assert.Equal(-1, added.Oid);
			}
		}

		[Fact]
		public void RolledBackTransactionLeavesNothing()
		{
			using (var uow = new UnitOfWork())
			{
				uow.BeginTransaction();
				var person = new Person(uow) { LastName = "Novák" };
				uow.CommitChanges();
				// CommitChanges inside the transaction writes the row and assigns an Oid; the
				// rollback then removes it.
				Assert.NotEqual(-1, person.Oid);
				uow.RollbackTransaction();
			}
			using (var uow = new UnitOfWork())
				Assert.Single(new XPCollection<Person>(uow));
		}

		[Fact]
		public void FindObjectByOtherKeyWithSameUserNumber()
		{
			var oid = AddPersonWithKeys("Novák", "7", "8");

			using (var uow = new UnitOfWork())
			{
				var seven = uow.GetObjectByKey<Person>(oid).Keys.Single(k => k.UserId == "7");
				// If seven's Oid is 5, "Oid<>5" excludes the only key with UserId 7 and gives
				// null, while "Oid<>6" matches seven itself.
				Assert.Null(uow.FindObject<Key>(CriteriaOperator.Parse("UserId=? And Oid<>?", "7", seven.Oid)));
				Assert.Same(seven, uow.FindObject<Key>(CriteriaOperator.Parse("UserId=? And Oid<>?", "7", seven.Oid + 1)));
			}
		}

		[Fact]
		public void ClearDatabaseLeavesOnlyTheRegistrationPerson()
		{
			AddPersonWithKeys("Novák", "1");
			DatabaseHelper.ClearDatabase();

			using (var uow = new UnitOfWork())
			{
				var person = new XPCollection<Person>(uow).Single();
				Assert.True(person.IsRegistration);
				Assert.Empty(new XPCollection<Key>(uow));
				Assert.Empty(new XPCollection<Log>(uow));
			}
		}
	}
}
