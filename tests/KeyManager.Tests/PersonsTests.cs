/*
 * Covers the persons module: creating a person with every field, refusing an empty one, deleting a
 * person whose keys move to the registration person, reverting edits and clearing the log, keeping
 * the editor open when a save fails, and grouping names for the alphabet index. Forms are filled
 * through their named editors and closed with bbiSaveClose. Each result is checked by a fresh
 * query and against the persons grid and the bsiInfo record count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using KeyManager.Data;
using KeyManager.Forms;
using KeyManager.Serial;
using Xunit;

namespace KeyManager.Tests
{
	public class PersonsTests
	{
		static void Fill(Form form, string field, object value) => Ui.Field<BaseEdit>(form, field).EditValue = value;

		/// <summary>
		/// A property that returns a delegate, so it can be called as Save(form) like a method.
		/// </summary>
		static Action<Form> Save => form => Ui.Field<DevExpress.XtraBars.BarItem>(form, "bbiSaveClose").PerformClick();

		static void PersonWithKeys(UnitOfWork uow)
		{
			var person = new Person(uow) { FirstName = "Jan", LastName = "Novák" };
			person.Keys.Add(new Key(uow) { UserId = "1", InternalId = 11 });
			// Key '2' is marked erased, which is why it is removed rather than handed over when
			// Novák is deleted.
			person.Keys.Add(new Key(uow) { UserId = "2", InternalId = 12, IsErased = true });
		}

		[Fact]
		public void NewPersonIsSavedWithAllFields()
		{
			using (var app = new App())
			{
				app.Click("bbiNewPerson", form =>
				{
					Fill(form, "txtTitle", "Ing.");
					Fill(form, "cboPrefix", PersonPrefix.Mr);
					Fill(form, "txtFirstName", "Jan");
					Fill(form, "txtMiddleName", "Petr");
					Fill(form, "txtLastName", "Dvořák");
					Fill(form, "txtStreet", "Dlouhá");
					Fill(form, "txtCity", "Praha");
					Fill(form, "cboState", "Středočeský");
					Fill(form, "txtPhone", "123");
					Fill(form, "txtEmail", "jan@example.com");
					Fill(form, "txtNotes", "poznámka");
					Save(form);
				});

				var person = App.Query(uow => new XPCollection<Person>(uow).Single(p => !p.IsRegistration));
				// FullName joins the title, first, middle and last name with single spaces; the
				// street, city and other fields are not part of it.
				Assert.Equal("Ing. Jan Petr Dvořák", person.FullName);
				Assert.Equal(PersonPrefix.Mr, person.Prefix);
				Assert.Equal("Středočeský", person.State);
				Assert.Equal("jan@example.com", person.Email);
				Assert.Equal("poznámka", person.Notes);
				var grid = (GridView)Ui.Field<DevExpress.XtraGrid.GridControl>(app.Module, "gridControlPersons").MainView;
				// Two rows: the new person and the registration person. The record count in
				// bsiInfo follows the grid.
				Assert.Equal(2, grid.DataRowCount);
				Assert.Equal("Počet záznamů: 2", app.Item<DevExpress.XtraBars.BarStaticItem>("bsiInfo").Caption);
			}
		}

		[Fact]
		public void PersonWithoutNamesIsRefused()
		{
			using (var app = new App())
			{
				string firstError = null;
				app.Click("bbiNewPerson", form =>
				{
					// Saving with no names sets a validation error instead of closing the form.
					Save(form);
					var provider = Ui.Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(form, "validationProvider");
					firstError = provider.GetError(Ui.Field<BaseEdit>(form, "txtFirstName"));
					Assert.True(form.Visible);
					Ui.Field<DevExpress.XtraBars.BarItem>(form, "bbiClose").PerformClick();
				});

				Assert.Equal("Tato hodnota nemůže být prázdná.", firstError);
				// Only the registration person exists, so nothing was stored.
				Assert.Equal(1, App.Query(uow => new XPCollection<Person>(uow).Count));
			}
		}

		[Fact]
		public void DeletedPersonHandsUnerasedKeysToTheRegistrationPerson()
		{
			using (var app = new App(PersonWithKeys))
			{
				var grid = (GridView)Ui.Field<DevExpress.XtraGrid.GridControl>(app.Module, "gridControlPersons").MainView;
				grid.FocusedRowHandle = grid.LocateByValue("LastName", "Novák");
				// Neither cancelled prompt may change keys or persons, which the two counts check.
				app.Click("bbiDeleteKey", Dialogs.Answer(DialogResult.Cancel));
				app.Click("bbiDeletePerson", Dialogs.Answer(DialogResult.Cancel));
				Assert.Equal(2, App.Query(uow => new XPCollection<Key>(uow).Count));
				Assert.Equal(2, grid.DataRowCount);

				// Confirmed this time; the prompt text warns that the keys go to the registration
				// person.
				var dialogs = app.Click("bbiDeletePerson", Dialogs.Answer(DialogResult.Yes));

				Assert.Contains("budou takové klíče přiděleny osobě 'Registrace klíčů'", dialogs.Texts[0]);
				App.Query(uow =>
				{
					var registration = new XPCollection<Person>(uow).Single();
					Assert.True(registration.IsRegistration);
					// Of Novák's two keys, only the unerased '1' moves over, with an assignment
					// log line; the erased '2' is gone from the database.
					Assert.Equal("1", registration.Keys.Single().UserId);
					Assert.Equal("Klíč '1' byl přidělen.", registration.Logs.Single().Description);
					Assert.Single(new XPCollection<Key>(uow));
					return 0;
				});
				Assert.Equal(1, grid.DataRowCount);
			}
		}
	
		[Fact]
		public void EditedPersonIsRevertedAndItsLogCleared()
		{
			using (var app = new App(uow => new Person(uow) { FirstName = "Jan", LastName = "Novák" }.Logs.Add(new Log(uow) { Description = "založen" })))
			{
				var grid = (GridView)Ui.Field<DevExpress.XtraGrid.GridControl>(app.Module, "gridControlPersons").MainView;
				grid.FocusedRowHandle = grid.LocateByValue("LastName", "Novák");
				string reverted = null, mobile = null;
				Exception revertError = null;
				app.Click("bbiEditPerson", form =>
				{
					Fill(form, "txtLastName", "Dvořák");
					Fill(form, "txtMobile", "777");
					// Record.Exception captures any exception from the revert, so the lambda keeps
					// running and the failure is asserted afterwards.
					revertError = Record.Exception(() => Ui.Field<DevExpress.XtraBars.BarItem>(form, "bbiRevertChanges").PerformClick());
					reverted = (string)Ui.Field<BaseEdit>(form, "txtLastName").EditValue;
					mobile = Ui.Field<BaseEdit>(form, "txtMobile").Text;
					// Clearing the log asks for confirmation, which is answered by the Yes passed
					// to Click.
					Ui.Field<DevExpress.XtraBars.BarItem>(form, "bbiClearLog").PerformClick();
					Save(form);
				}, Dialogs.Answer(DialogResult.Yes));

				Assert.Null(revertError);
				Assert.Equal("Novák", reverted);
				// Revert also empties the mobile number, which was blank before editing.
				Assert.Equal("", mobile);
				Assert.Empty(App.Query(uow => new XPCollection<Person>(uow).Single(p => p.LastName == "Novák").Logs.ToList()));
			}
		}

		[Fact]
		public void FailedSaveKeepsTheEditorOpenWithTheEdits()
		{
			using (var app = new App(uow => new Person(uow) { FirstName = "Jan", LastName = "Novák" }))
			{
				var grid = (GridView)Ui.Field<DevExpress.XtraGrid.GridControl>(app.Module, "gridControlPersons").MainView;
				grid.FocusedRowHandle = grid.LocateByValue("LastName", "Novák");
				var open = false;
				var dialogs = app.Click("bbiEditPerson", form =>
				{
					Fill(form, "txtLastName", "Dvořák");
					// Renaming the table makes the next save fail at the database, while the form
					// keeps the edited name.
					App.Sql(app.DbPath, "ALTER TABLE [Person] RENAME TO [Hidden]");
					Save(form);
					open = form.Visible;
					// With the table back, the second save must succeed and keep the edit made
					// before the failure.
					App.Sql(app.DbPath, "ALTER TABLE [Hidden] RENAME TO [Person]");
					Save(form);
				}, Dialogs.Click("OK"));

				Assert.True(open);
				// The error message names the Person table.
				Assert.Contains("Person", dialogs.Texts[1]);
				Assert.Equal("Dvořák", App.Query(uow => new XPCollection<Person>(uow).Single(p => !p.IsRegistration).LastName));
			}
		}

		[Fact]
		public void AlphabetIndexGroupsByFirstLetterWithCzechCh()
		{
			// 'Ch' counts as one letter, lower case is upper-cased ('čermák' gives 'Č'), and a
			// blank name gets no group.
			Assert.Equal("Ch", AlphaIndex.Group("Chalupa"));
			Assert.Equal("Č", AlphaIndex.Group("čermák"));
			Assert.Null(AlphaIndex.Group("  "));
			// All matches its own caption 'Vše' but not null.
			Assert.True(AlphaIndex.All.Match("Vše") && !AlphaIndex.All.Match(null));
		}
	}
}
