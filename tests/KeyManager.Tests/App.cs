using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraBars;
using KeyManager.Data;
using KeyManager.Forms;
using KeyManager.Properties;

namespace KeyManager.Tests
{
	/// <summary>
	/// The program started on a database of the test's own, without a password and without a
	/// key reader; the reader's message at start is answered.
	/// </summary>
	sealed class App : IDisposable
	{
		public App(Action<UnitOfWork> fill = null)
		{
			DbPath = Path.Combine(Path.GetTempPath(), "km-app-" + Guid.NewGuid().ToString("N") + ".db");
			DatabaseHelper.Connect(SQLiteConnectionProvider.GetConnectionString(DbPath), AutoCreateOption.DatabaseAndSchema);
			if (fill != null)
				using (var uow = new UnitOfWork())
				{
					fill(uow);
					uow.CommitChanges();
				}
			// Each test starts with the grids as designed, not as an earlier test left them.
			var layouts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Bonnel", "Layouts");
			if (Directory.Exists(layouts)) Directory.Delete(layouts, true);
			Settings.Default.DatabasePath = DbPath;
			Settings.Default.PasswordRequiredQuestion = false;
			Settings.Default.PasswordRequiredByDefault = false;
			Settings.Default.KeyReaderPort = string.Empty;
			Settings.Default.ActiveGroupName = "Persons";
			using (var dialogs = new Dialogs(Dialogs.Click("OK")))
			{
				Form = new MainForm();
				Form.Show();
				Ui.Pump(8000, () => dialogs.Done);
			}
			Ui.Pump(200);
		}

		public string DbPath { get; }
		public MainForm Form { get; }

		public BaseModule Module => Ui.Field<ModulesNavigator>(Form, "modulesNavigator").CurrentModule;

		public T Item<T>(string name) where T : BarItem => Ui.Field<T>(Form, name);

		/// <summary>Clicks a ribbon button, answering the dialogs it opens in turn.</summary>
		public Dialogs Click(string item, params Action<Form>[] answers)
		{
			var dialogs = new Dialogs(answers);
			Item<BarItem>(item).PerformClick();
			Ui.Pump(3000, () => dialogs.Done);
			Ui.Pump(100);
			dialogs.Dispose();
			if (dialogs.Error != null) throw new InvalidOperationException("A dialog's answer failed.", dialogs.Error);
			return dialogs;
		}

		public static T Query<T>(Func<UnitOfWork, T> query)
		{
			using (var uow = new UnitOfWork()) return query(uow);
		}

		/// <summary>Runs one SQL statement on the database file, past the program, and returns its first value.</summary>
		public static object Sql(string path, string sql)
		{
			using (var c = new SQLiteConnection("Data Source=" + path))
			{
				c.Open();
				return new SQLiteCommand(sql, c).ExecuteScalar();
			}
		}

		public void Dispose()
		{
			if (!Form.IsDisposed) Form.Close();
			Form.Dispose();
			XpoDefault.DataLayer?.Dispose();
			XpoDefault.DataLayer = null;
			File.Delete(DbPath);
		}
	}
}
