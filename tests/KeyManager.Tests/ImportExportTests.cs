/*
 * Drives the database import/export wizard end to end against a temporary folder. Each test writes
 * or expects files there, opens the wizard from bbiDatabaseImportExport and steps through its
 * pages with ChooseAction and Next. It then checks the stored persons, keys and logs, or the CSV
 * files written. The welcome-page setting is shared with the program and persists between runs, so
 * the constructor resets it before every test; the export test turns it on and then checks that a
 * second opening starts on the action page.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using KeyManager.Data;
using KeyManager.Properties;
using KeyManager.Serial;
using Xunit;

namespace KeyManager.Tests
{
	public class ImportExportTests : IDisposable
	{
		/// <summary>
		/// Each test instance gets a fresh folder, so tests never see each other's files; the
		/// constructor creates it and Dispose removes it with everything inside.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "km-files-" + Guid.NewGuid().ToString("N"));

		public ImportExportTests()
		{
			Directory.CreateDirectory(folder);
			// ChooseAction's first Next click expects the welcome page, so the setting is cleared
			// here. The export test sets it, and without this reset a later test would start one
			// page further on.
			Settings.Default.ImportDatabaseWizardDontShowWelcomePage = false;
		}

		public void Dispose() => Directory.Delete(folder, true);

		/// <summary>
		/// The CSV files and the strings inside klice.ff2 are all written in this one encoding,
		/// while the export test reads its own output as UTF-8.
		/// </summary>
		static readonly Encoding Cp1250 = Encoding.GetEncoding(1250);

		/// <summary>The older program's files: two persons, four keys.</summary>
		void WriteOldFiles()
		{
			File.WriteAllText(Path.Combine(folder, "osoby.csv"), "ID;Jméno;Adresa;Poznámka\r\n1;Jan Novák;Dlouhá 5;vrátný\r\n2;Eva Malá;Krátká 1;\r\n", Cp1250);
			File.WriteAllText(Path.Combine(folder, "veskera_data.csv"), "Číslo;Typ;Šifra;Změna;Příjmení;Jméno;Poznámka\r\n" +
				"101;N;False;02.03.2020 8:15:00;Novák;Jan;\r\n102;N;True;03.03.2020 9:00:00;Malá;Eva;\r\n" +
				"103;N;False;04.03.2020 10:00:00;Novák;Jan;\r\n104;N;False;05.03.2020 11:00:00;Malá;Eva;\r\n", Cp1250);
			// Each tuple holds the internal id, the user number and a value written at offset 22
			// of the record. That value, 1 or 2, matches an ID in osoby.csv, and the grid later
			// pairs 101 and 103 with Novák and 102 and 104 with Malá.
			var keys = new[] { (0x101, "101", 1), (0x102, "102", 2), (0x103, "103", 1), (0x104, "104", 2) };
			// The file is built as a header with the key count at offset 40, then an index of
			// 8-byte entries from offset 16416, then one 300-byte record per key. For four keys
			// that gives 16416 + 32 + 1200 = 17648 bytes.
			var data = new byte[16416 + keys.Length * 8 + keys.Length * 300];
			BitConverter.GetBytes(keys.Length).CopyTo(data, 40);
			for (var i = 0; i < keys.Length; i++)
			{
				// Records follow the index. For i = 1 the record starts at 16416 + 32 + 300 =
				// 16748, and that offset goes into the second half of index entry 1, at 16428.
				var record = 16416 + keys.Length * 8 + i * 300;
				BitConverter.GetBytes(record).CopyTo(data, 16416 + i * 8 + 4);
				BitConverter.GetBytes(keys[i].Item1).CopyTo(data, record + 1);
				var userId = Cp1250.GetBytes(keys[i].Item2);
				// The user number is stored with a one-byte length prefix followed by its bytes,
				// so it must stay under 256 bytes; the note at record+36 uses the same form.
				data[record + 5] = (byte)userId.Length;
				userId.CopyTo(data, record + 6);
				BitConverter.GetBytes((ushort)keys[i].Item3).CopyTo(data, record + 22);
				data[record + 24] = (byte)KeyType.Master;
				data[record + 26] = 1;
				var note = Cp1250.GetBytes("poznámka " + keys[i].Item2);
				data[record + 36] = (byte)note.Length;
				note.CopyTo(data, record + 37);
				data[record + 288] = 1;
			}
			File.WriteAllBytes(Path.Combine(folder, "klice.ff2"), data);
		}

		/// <summary>
		/// Single throws unless exactly one button is named NextButton, so a page that has none or
		/// several fails loudly instead of clicking the wrong control.
		/// </summary>
		static void Next(Form form) => Ui.All(form).OfType<Button>().Single(b => b.Name == "NextButton").PerformClick();

		/// <summary>
		/// Clicks Next three times: past the welcome page, past the chosen action (0 imports and 1
		/// exports in these tests), and past the folder entry. The wizard must show its pages in
		/// that order.
		/// </summary>
		static void ChooseAction(Form form, int action, string folder)
		{
			Next(form);
			Ui.Field<ListBoxControl>(form, "lbActions").SelectedIndex = action;
			Next(form);
			Ui.Field<TextEdit>(form, "txtDirectory").EditValue = folder;
			Next(form);
		}

		[Fact]
		public void ImportAddsMarkedKeysWithTheirPersonsAndSkipsKnownOnes()
		{
			// The seeded keys collide in two ways: '104' by user number, and 0x102 by internal id
			// under user number '99'. The log reports both as already existing.
			WriteOldFiles();
			// Both keys of Malá are known, so she is not imported.
			using (var app = new App(uow => { new Key(uow) { UserId = "104", InternalId = 0x999 }; new Key(uow) { UserId = "99", InternalId = 0x102 }; }))
			{
				string[] rows = null;
				string log = null;
				app.Click("bbiDatabaseImportExport", form =>
				{
					ChooseAction(form, 0, folder);
					var items = (ColumnView)Ui.Field<GridControl>(form, "gridControlItems").MainView;
					// The rows are read before any click, formatted as 'UserId LastName'. They
					// list every key from the files in file order, known ones included.
					rows = Enumerable.Range(0, items.DataRowCount).Select(i => items.GetRowCellValue(i, "UserId") + " " + items.GetRowCellValue(i, "Person.LastName")).ToArray();
					var table = Ui.All(Ui.Field<GridControl>(form, "gridControlItems")).OfType<DataGridView>().Single();
					// Clicks the cell in column 0 of row 2, which is the row of key '103'. The log
					// line and the absence of key '103' afterwards confirm that the click unmarked
					// it.
					Ui.Invoke(table, "OnCellContentClick", new DataGridViewCellEventArgs(0, 2));
					Next(form);
					// The log is read after the import page's Next and before the last two Next
					// clicks. The single OK answers the message box shown during these steps.
					log = Ui.Field<StringBuilder>(form, "logger").ToString();
					Next(form);
					Next(form);
				}, Dialogs.Click("OK"));

				Assert.Equal(new[] { "101 Novák", "102 Malá", "103 Novák", "104 Malá" }, rows);
				Assert.Contains("Klíč '103' nebyl označen pro import.", log);
				Assert.Contains("Klíč '104' již v databázi existuje", log);
				Assert.Contains("Klíč '102' již v databázi existuje", log);
				App.Query(uow =>
				{
					var novak = new XPCollection<Person>(uow).Single(p => p.LastName == "Novák");
					Assert.Equal("Jan", novak.FirstName);
					Assert.Equal("Dlouhá 5", novak.Street);
					Assert.Equal("101", novak.Keys.Single().UserId);
					Assert.Equal(KeyType.Master, novak.Keys[0].Type);
					// The date matches the Změna value written for key 101 in veskera_data.csv.
					Assert.Equal(new DateTime(2020, 3, 2, 8, 15, 0), novak.Keys[0].AssignedOn);
					Assert.Equal("Klíč '101' byl přidělen importem.", novak.Logs.Single().Description);
					Assert.DoesNotContain(new XPCollection<Person>(uow), p => p.LastName == "Malá");
					Assert.Null(uow.FindObject<Key>(CriteriaOperator.Parse("UserId=?", "103")));
					return 0;
				});
				// There are two rows: Novák and the registration person that a new app already
				// holds. Malá was not added.
				Assert.Equal(2, ((ColumnView)Ui.Field<GridControl>(app.Module, "gridControlPersons").MainView).DataRowCount);
			}
		}

		[Fact]
		public void MissingFilesStopOnTheItemsPage()
		{
			using (var app = new App())
			{
				// Starts as true, so the assertion fails if the lambda never runs.
				bool allowNext = true;
				var dialogs = app.Click("bbiDatabaseImportExport", form =>
				{
					// No files were written, so the folder is empty when the items page is
					// reached.
					ChooseAction(form, 0, folder);
					allowNext = Ui.All(form).OfType<Button>().Single(b => b.Name == "NextButton").Enabled;
					Ui.Field<CheckEdit>(form, "chkAllItems").Checked = false;
					// Cancelling asks for confirmation, which the Yes answer accepts.
					Ui.All(form).OfType<Button>().Single(b => b.Name == "CancelButton").PerformClick();
				}, Dialogs.Click("OK"), Dialogs.Answer(DialogResult.Yes));

				Assert.False(allowNext);
				// Texts keeps the message texts in the order they were shown; the second one holds
				// the processing error.
				Assert.Contains("V průběhu zpracování importních souborů nastala chyba.", dialogs.Texts[1]);
			}
		}

		[Fact]
		public void ExportWritesPersonsAndKeysAndWelcomePageStaysOff()
		{
			using (var app = new App(uow =>
			{
				var person = new Person(uow) { Title = "Ing.", FirstName = "Jan", LastName = "Novák", City = "Praha" };
				// The person and key get fixed values, so the CSV lines below can be compared as
				// text.
				person.Keys.Add(new Key(uow) { UserId = "7", InternalId = 0xAB, Type = KeyType.Normal, IsCrypto = true, AssignedOn = new DateTime(2021, 5, 6) });
			}))
			{
				app.Click("bbiDatabaseImportExport", form =>
				{
					// Ticked before leaving the first page, so the choice is saved and the second
					// opening below starts on the action page.
					Ui.Field<CheckEdit>(form, "chkDontShowWelcomePage").Checked = true;
					ChooseAction(form, 1, folder);
					Next(form);
					Next(form);
				}, Dialogs.Click("OK"));

				// Three lines: the header, the registration person and Novák.
				var persons = File.ReadAllLines(Path.Combine(folder, "osoby.csv"), Encoding.UTF8);
				Assert.Equal("Oid;Titul;Oslovení;Jméno;Druhé jméno;Příjmení;Ulice;Č.p.;Město;PSČ;Telefon;Mobil;Email;Byt;Poznámky;Registrován;Změněn", persons[0]);
				Assert.Equal(3, persons.Length);
				// Novák gets Oid 2 because the registration person already holds 1. The enum
				// prefix is written by name ('None'), and empty fields stay as nothing between
				// semicolons.
				Assert.StartsWith("2;Ing.;None;Jan;;Novák;;;Praha;", persons.Single(l => l.Contains("Novák")));
				var keys = File.ReadAllLines(Path.Combine(folder, "klice.csv"), Encoding.UTF8);
				Assert.Equal(2, keys.Length);
				// The internal id 0xAB is written as the hex text 'AB'. It is followed by the
				// owner's Oid 2, the user number, and text columns for the type and the flags.
				Assert.StartsWith("1;AB;2;7;Normální klíč;Ano;0;;Ne;", keys[1]);
				Assert.EndsWith(";Jan;Novák", keys[1]);
				// The date column uses the current culture's short date format, so the expected
				// text is built the same way rather than hard-coded.
				Assert.Contains(";" + new DateTime(2021, 5, 6).ToShortDateString() + ";", keys[1]);

				string firstPage = null;
				app.Click("bbiDatabaseImportExport", form =>
				{
					// The page is read before cancelling, and the Yes answer confirms the cancel
					// question.
					firstPage = Ui.Field<DevExpress.XtraWizard.WizardControl>(form, "wizardControl").SelectedPage.Name;
					Ui.All(form).OfType<Button>().Single(b => b.Name == "CancelButton").PerformClick();
				}, Dialogs.Answer(DialogResult.Yes));
				Assert.Equal("wpChooseAction", firstPage);
			}
		}
	}
}
