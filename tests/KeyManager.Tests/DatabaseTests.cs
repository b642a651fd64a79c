/*
 * UI tests that start the program through App on a test database, click ribbon buttons and answer
 * the dialogs each click opens with callbacks, given in the order the dialogs appear. Results are
 * checked on screen through the status-bar caption and the persons grid's row count, and in the
 * database through App.Query or raw SQL counts. PersonWithKey fills the database with one person
 * who has a key and a log entry. The tests cover creating and opening databases, setting the
 * password, clearing with a PIN, the properties window, and purging deleted rows when the window
 * closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using KeyManager.Data;
using KeyManager.Properties;
using Xunit;

namespace KeyManager.Tests
{
	public class DatabaseTests
	{
		static void PersonWithKey(UnitOfWork uow)
		{
			var person = new Person(uow) { FirstName = "Jan", LastName = "Novák" };
			person.Keys.Add(new Key(uow) { UserId = "1", InternalId = 1 });
			person.Logs.Add(new Log(uow) { Date = DateTime.Now, Description = "založen" });
		}

		/// <summary>Types the path into the file dialog and confirms it.</summary>
		static Action<Form> ChooseFile(string path) => form =>
		{
			// The file dialog's name field is found as the visible combo box with DropDown style,
			// and the path is typed into it.
			var name = Ui.All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.Visible);
			name.Text = path;
			// The ampersand is stripped so that a mnemonic caption such as "&Save" still matches
			// the plain text.
			Ui.All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
		};

		static string Status(App app) => app.Item<BarStaticItem>("bsiDatabaseName").Caption.Trim();

		static int Persons(App app) => ((ColumnView)Ui.Field<GridControl>(app.Module, "gridControlPersons").MainView).DataRowCount;

		[Fact]
		public void NewDatabaseIsCreatedAndOpenedThenAnotherIsOpened()
		{
			var created = Path.Combine(Path.GetTempPath(), "km-new-" + Guid.NewGuid().ToString("N") + ".db");
			using (var app = new App(PersonWithKey))
			{
				var other = app.DbPath;
				// A new database already shows one person (see the check after it is created), so
				// this filled one shows that person plus Novák.
				Assert.Equal(2, Persons(app));

				// The answers go to the file dialog first, then Yes to the question that follows
				// it.
				app.Click("bbiDatabaseNew", ChooseFile(created), Dialogs.Answer(DialogResult.Yes));
				Assert.True(File.Exists(created));
				Assert.Equal(Path.GetFileName(created), Status(app));
				Assert.Equal(created, Settings.Default.DatabasePath);
				Assert.Equal(1, Persons(app));

				app.Click("bbiDatabaseOpen", ChooseFile(other));
				Assert.Equal(Path.GetFileName(other), Status(app));
				Assert.Equal(2, Persons(app));
				Assert.Equal(new[] { "Osoby", "Klíče" }, app.Item<BarSubItem>("bsiNavigation").ItemLinks.Select(l => l.Item.Caption));

				File.WriteAllText(created, "not a database");
				// A file that is not a database gives a message, which is acknowledged with OK;
				// the test then expects the earlier database to stay open with its two persons.
				app.Click("bbiDatabaseOpen", ChooseFile(created), Dialogs.Click("OK"));
				Assert.Equal(Path.GetFileName(other), Status(app));
				Assert.Equal(2, App.Query(uow => new XPCollection<Person>(uow).Count));
			}
			File.Delete(created);
		}

		[Fact]
		public void PasswordIsSetAndChangedOnlyWithTheCurrentOne()
		{
			using (var app = new App())
			{
				app.Click("bbiDatabaseEncrypt", form =>
				{
					// No password is set yet, so only the new password and its confirmation are
					// filled in.
					Ui.Field<TextBox>(form, "txtNew").Text = "tajné";
					Ui.Field<TextBox>(form, "txtConfirm").Text = "tajné";
					Dialogs.Button(form, "OK").PerformClick();
				}, Dialogs.Click("OK"));
				Assert.Equal("tajné", App.Query(uow => Cryptography.Decrypt(new XPCollection<Setting>(uow)[0].Password)));

				var refused = app.Click("bbiDatabaseEncrypt", form =>
				{
					// A wrong current password is given, so after OK the refusal message is
					// answered by the second callback and Storno closes the form.
					Ui.Field<TextBox>(form, "txtCurrent").Text = "jiné";
					Ui.Field<TextBox>(form, "txtNew").Text = "nové";
					Ui.Field<TextBox>(form, "txtConfirm").Text = "nové";
					Dialogs.Button(form, "OK").PerformClick();
					Dialogs.Button(form, "Storno").PerformClick();
				}, Dialogs.Click("OK"));
				// The second entry of the collected texts holds the refusal message, and the
				// stored password is still the first one.
				Assert.Contains("Stávající heslo není správné.", refused.Texts[1]);
				Assert.Equal("tajné", App.Query(uow => Cryptography.Decrypt(new XPCollection<Setting>(uow)[0].Password)));
			}
		}

		[Fact]
		public void ClearingNeedsThePinAndKeepsTheRegistrationPerson()
		{
			using (var app = new App(PersonWithKey))
			{
				bool clearEnabledOnWrongPin = true;
				app.Click("bbiDatabaseClear", form =>
				{
					var pin = Ui.Field<LabelControl>(form, "lblPin").Text;
					var txtPin = Ui.Field<TextEdit>(form, "txtPin");
					var clear = Ui.Field<SimpleButton>(form, "cmdClear");
					// Whichever of the two PINs differs from the one shown is entered, so the
					// entry is always wrong; for example, a shown "0 0 0 0" gets "1 1 1 1".
					txtPin.EditValue = pin == "0 0 0 0" ? "1 1 1 1" : "0 0 0 0";
					clearEnabledOnWrongPin = clear.Enabled;
					var box = Ui.All(txtPin).OfType<MaskedTextBox>().Single();
					box.Text = string.Empty;
					// With the box empty and the caret put at 4, a mouse-up inside the box is
					// expected to move the caret back to 0.
					box.SelectionStart = 4;
					Ui.Invoke(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 5, 0));
					Assert.Equal(0, box.SelectionStart);
					txtPin.EditValue = pin;
					Assert.True(clear.Enabled);
					clear.PerformClick();
				}, Dialogs.Click("OK"));

				Assert.False(clearEnabledOnWrongPin);
				Assert.True(App.Query(uow => new XPCollection<Person>(uow).Single().IsRegistration));
				Assert.Equal(0, App.Query(uow => new XPCollection<Key>(uow).Count));
				Assert.Equal(1, Persons(app));
			}
		}

		[Fact]
		public void PropertiesShowTheFileAndCounts()
		{
			using (var app = new App(PersonWithKey))
			{
				string[] values = null;
				app.Click("bbiDatabaseProperties", form =>
				{
					// The window shows five value labels, lblValue0 to lblValue4: the file path,
					// its size in kB, then three counts.
					values = Enumerable.Range(0, 5).Select(i => Ui.All(form).Single(c => c.Name == "lblValue" + i).Text).ToArray();
					form.Close();
				});

				Assert.Equal(app.DbPath, values[0]);
				Assert.EndsWith("kB", values[1]);
				Assert.Equal(new[] { "2", "1", "1" }, values.Skip(2));
			}
		}

		[Fact]
		public void DeletedRecordsArePurgedWhenTheWindowCloses()
		{
			using (var app = new App(PersonWithKey))
			{
				var grid = (ColumnView)Ui.Field<GridControl>(app.Module, "gridControlPersons").MainView;
				grid.FocusedRowHandle = grid.LocateByValue("LastName", "Novák");
				app.Click("bbiDeletePerson", Dialogs.Answer(DialogResult.Yes));
				// After the delete, the rows are still in the file; closing the window purges
				// them, which brings Person and Log down from 2 to 1.
				Assert.Equal(2L, Count(app.DbPath, "Person"));
				Assert.Equal(2L, Count(app.DbPath, "Log"));

				app.Form.Close();

				Assert.Equal(1L, Count(app.DbPath, "Person"));
				Assert.Equal(1L, Count(app.DbPath, "Log"));
				Assert.Equal(1L, Count(app.DbPath, "Key"));
			}
		}

		static long Count(string path, string table) => (long)App.Sql(path, $"SELECT COUNT(*) FROM [{table}]");
	}
}
