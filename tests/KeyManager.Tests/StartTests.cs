/*
 * This test runs a first start: the Data folder is deleted and the stored paths and port are
 * cleared. Showing MainForm must then create Data/KeyManager.db and open the module named "Osoby"
 * with one record.
 */
using System;
using System.IO;
using DevExpress.XtraBars;
using KeyManager.Forms;
using KeyManager.Properties;
using Xunit;

namespace KeyManager.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartCreatesTheDatabaseAndShowsPersons()
		{
			var dataFolder = AppDomain.CurrentDomain.BaseDirectory + "Data";
			if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, true);
			Settings.Default.DatabasePath = string.Empty;
			Settings.Default.PasswordRequiredQuestion = true;
			Settings.Default.KeyReaderPort = string.Empty;
			Settings.Default.ActiveGroupName = "Persons";

			// The answers are used in order, "Ne" for the first new modal dialog and "OK" for the
			// second. Dialogs is created before the form, so only windows opened afterwards count.
			using (var dialogs = new Dialogs(Dialogs.Click("Ne"), Dialogs.Click("OK")))
			using (var form = new MainForm())
			{
				form.Show();
				// Waits up to 8 s until both answers are used, then 300 ms more so the form can
				// finish loading.
				Ui.Pump(8000, () => dialogs.Done);
				Ui.Pump(300);

				Assert.True(File.Exists(Path.Combine(dataFolder, "KeyManager.db")));
				Assert.Contains("heslem", dialogs.Texts[0]);
				Assert.Equal("KeyManager.db", Ui.Field<BarStaticItem>(form, "bsiDatabaseName").Caption.Trim());
				Assert.Equal("Osoby", form.CurrentModuleName);
				Assert.Equal("Počet záznamů: 1", Ui.Field<BarStaticItem>(form, "bsiInfo").Caption);
				form.Close();
			}
		}
	}
}
