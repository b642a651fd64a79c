using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace KeyManager.Data
{
	public static class DatabaseHelper
	{
		/// <summary>
		/// Opens the database as the default data layer and makes sure it has its registration
		/// person, the holder of the keys that are assigned to nobody.
		/// </summary>
		public static void Connect(string connectionString, AutoCreateOption autoCreateOption)
		{
			// The open database stays in use until the new one has answered its first query.
			var layer = XpoDefault.GetDataLayer(connectionString, autoCreateOption);
			try
			{
				using (var uow = new UnitOfWork(layer))
				{
					if (uow.FindObject<Person>(CriteriaOperator.Parse("IsRegistration=?", true)) == null)
					{
						new Person(uow) { FirstName = string.Empty, LastName = "Registrace klíčů", IsRegistration = true };
						uow.CommitChanges();
					}
				}
			}
			catch
			{
				layer.Dispose();
				throw;
			}
			XpoDefault.DataLayer?.Dispose();
			XpoDefault.DataLayer = layer;
		}

		/// <summary>
		/// Deletes all persons, keys and logs; the registration person stays.
		/// </summary>
		public static void ClearDatabase()
		{
			using (var uow = new UnitOfWork())
			{
				uow.Delete(new XPCollection<Log>(uow));
				uow.Delete(new XPCollection<Key>(uow));
				foreach (var person in new XPCollection<Person>(uow))
				{
					if (!person.IsRegistration) uow.Delete(person);
				}
				uow.CommitChanges();
			}
		}

		public static void PurgeDeletedObjects()
		{
			using (var uow = new UnitOfWork())
			{
				uow.PurgeDeletedObjects();
			}
		}
	}
}
