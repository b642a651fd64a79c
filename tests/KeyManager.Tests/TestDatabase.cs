/*
 * Gives each test its own SQLite file in the temp folder, opened through DatabaseHelper.Connect so
 * the schema and registration person exist; Dispose releases the shared default data layer before
 * deleting the file.
 */
using System;
using System.IO;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using KeyManager.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeyManager.Tests
{
	/// <summary>
	/// A fresh database file connected as the program connects it; deleted afterwards.
	/// </summary>
	public class TestDatabase : IDisposable
	{
		public TestDatabase()
		{
			Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "km-test-" + Guid.NewGuid().ToString("N") + ".db");
			DatabaseHelper.Connect(SQLiteConnectionProvider.GetConnectionString(Path), AutoCreateOption.DatabaseAndSchema);
		}

		public string Path { get; }

		public void Dispose()
		{
			XpoDefault.DataLayer?.Dispose();
			XpoDefault.DataLayer = null;
			File.Delete(Path);
		}
	}
}
