/*
 * Exercises the keys module: moving a key to another person, refusing a duplicate user number,
 * deleting a key, editing a key's owner, and the alphabetical view with its letter index. Every
 * test opens the app with two keys: key '5' held by the built-in registration person and key '6'
 * held by Novák. It switches the navigation bar to the keys group, focuses a key row by its user
 * number, and then checks the stored keys and the log lines written on each owner.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using KeyManager.Data;
using Xunit;

namespace KeyManager.Tests
{
	public class KeysTests
	{
		/// <summary>
		/// The registration person is looked up rather than created, because the app already holds
		/// one. Only key '6' gets an assignment date.
		/// </summary>
		static void PersonsAndKeys(UnitOfWork uow)
		{
			var registration = uow.FindObject<Person>(CriteriaOperator.Parse("IsRegistration=?", true));
			var novak = new Person(uow) { FirstName = "Jan", LastName = "Novák" };
			registration.Keys.Add(new Key(uow) { UserId = "5", InternalId = 0x50 });
			novak.Keys.Add(new Key(uow) { UserId = "6", InternalId = 0x60, AssignedOn = DateTime.Now });
		}

		static App KeysModule()
		{
			var app = new App(PersonsAndKeys);
			// Activating this group makes the keys module current; the first test checks the
			// module's name.
			Ui.Field<NavBarControl>(app.Form, "navBarControl").ActiveGroup = Ui.Field<NavBarGroup>(app.Form, "nbgKeys");
			Ui.Pump(300);
			return app;
		}

		static GridView Keys(App app) => (GridView)Ui.Field<GridControl>(app.Module, "gridControlKeys").MainView;

		/// <summary>
		/// LocateByValue returns the handle of the row whose UserId equals the text. Focusing that
		/// row makes it the target of the edit and delete buttons.
		/// </summary>
		static void Focus(App app, string userId) => Keys(app).FocusedRowHandle = Keys(app).LocateByValue("UserId", userId);

		static void Click(Form form, string item) => Ui.Field<BarItem>(form, item).PerformClick();

		/// <summary>
		/// The person is taken from the lookup's own data source, so EditValue receives an object
		/// from that list.
		/// </summary>
		static Person Choice(Form form, string lastName)
			=> ((IEnumerable)Ui.Field<LookUpEdit>(form, "cboPerson").Properties.DataSource).Cast<Person>().Single(p => p.LastName == lastName);

		/// <summary>
		/// Runs a fresh query, so it sees only what has been committed, and returns the log
		/// descriptions in collection order.
		/// </summary>
		static string[] Logs(string lastName)
			=> App.Query(uow => new XPCollection<Person>(uow).Single(p => p.LastName == lastName).Logs.Select(l => l.Description).ToArray());

		[Fact]
		public void KeyIsAssignedAndMovedWithLogEntries()
		{
			using (var app = KeysModule())
			{
				Assert.Equal("Klíče", app.Form.CurrentModuleName);
				Focus(app, "5");
				object assignedOn = null;
				app.Click("bbiEditKey", form =>
				{
					Ui.Field<LookUpEdit>(form, "cboPerson").EditValue = Choice(form, "Novák");
					assignedOn = Ui.Field<DateEdit>(form, "txtAssignedOn").EditValue;
					Ui.Field<BaseEdit>(form, "txtNotes").EditValue = "u vrátnice";
					Click(form, "bbiSaveClose");
				});

				// Key '5' was created without a date, yet the date editor holds a DateTime once a
				// person has been chosen.
				Assert.IsType<DateTime>(assignedOn);
				var key = App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("UserId=?", "5")));
				Assert.Equal("Novák", App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("UserId=?", "5")).Person.LastName));
				Assert.Equal("u vrátnice", key.Notes);
				// Moving a key writes two log lines: one on the old owner and one on the new one.
				Assert.Equal(new[] { "Klíč '5' byl odebrán." }, Logs("Registrace klíčů"));
				Assert.Equal(new[] { "Klíč '5' byl přidělen." }, Logs("Novák"));
			}
		}

		[Fact]
		public void UsedUserNumberIsRefusedAndRemovedPersonGoesToRegistration()
		{
			using (var app = KeysModule())
			{
				Focus(app, "6");
				string error = null;
				app.Click("bbiEditKey", form =>
				{
					var userId = Ui.Field<BaseEdit>(form, "txtUserId");
					// Another key already holds '5', so saving must fail validation and leave the
					// form open.
					userId.EditValue = "5";
					Click(form, "bbiSaveClose");
					error = Ui.Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(form, "validationProvider").GetError(userId);
					Assert.True(form.Visible);
					// Restoring '6' clears the conflict. Removing the person then hands the key to
					// the registration person when the form is saved.
					userId.EditValue = "6";
					Click(form, "bbiRemovePerson");
					Click(form, "bbiSaveClose");
				});

				Assert.Equal("Klíč s tímto uživatelským číslem již existuje.", error);
				Assert.True(App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("UserId=?", "6")).Person.IsRegistration));
				Assert.Equal(new[] { "Klíč '6' byl odebrán." }, Logs("Novák"));
				Assert.Equal(new[] { "Klíč '6' byl přidělen." }, Logs("Registrace klíčů"));
			}
		}

		[Fact]
		public void DeletedKeyLeavesALogEntry()
		{
			using (var app = KeysModule())
			{
				Focus(app, "6");
				// Yes answers the delete confirmation.
				app.Click("bbiDeleteKey", Dialogs.Answer(DialogResult.Yes));

				Assert.Null(App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("UserId=?", "6"))));
				Assert.Equal(new[] { "Klíč '6' byl odstraněn." }, Logs("Novák"));
				// Only key '5' is left in the grid, so the grid was reloaded after the delete.
				Assert.Equal(1, Keys(app).DataRowCount);
			}
		}

		[Fact]
		public void KeysPersonIsEditedFromTheKeysModule()
		{
			using (var app = KeysModule())
			{
				Focus(app, "6");
				app.Click("bbiEditPerson", form =>
				{
					Ui.Field<BaseEdit>(form, "txtLastName").EditValue = "Nováková";
					Click(form, "bbiSaveClose");
				});

				// After saving, the focused row is still key '6', and it shows the new last name.
				Assert.Equal("Nováková", ((Key)Keys(app).GetFocusedRow()).Person.LastName);
				Assert.Equal("6", ((Key)Keys(app).GetFocusedRow()).UserId);
			}
		}
	
		[Fact]
		public void KeyViewsAndAlphabetIndex()
		{
			using (var app = KeysModule())
			{
				var pane = Ui.All(Ui.Field<Control>(app.Form, "keysView")).OfType<CheckEdit>().ToList();
				// The alphabetical view sorts keys by owner name, so Novák's key comes before the
				// registration person's.
				pane.Single(c => (string)c.Tag == "PersonAlphabetical").Checked = true;
				Ui.Pump(300);
				Assert.Equal(new[] { "6", "5" }, Enumerable.Range(0, Keys(app).DataRowCount).Select(i => ((Key)Keys(app).GetRow(i)).UserId));
				var table = Ui.All(Ui.Field<GridControl>(app.Module, "gridControlKeys")).OfType<DataGridView>().Single();
				// For key '6', the first row, the cell under the 'Mazání' header holds an empty
				// string.
				Assert.Equal("", table.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.HeaderText == "Mazání").Value);

				var index = (GridView)Ui.Field<GridControl>(app.Module, "indexGridControl").MainView;
				// The index lists 'Vše', then 'Registrace', then one letter per owner initial;
				// here that is only N.
				Assert.Equal(new[] { "Vše", "Registrace", "N" }, Enumerable.Range(0, index.DataRowCount).Select(i => ((AlphaIndex)index.GetRow(i)).Index));
				// Row 1 is 'Registrace', which leaves only the registration person's key '5'.
				index.FocusedRowHandle = 1;
				Ui.Pump(600);
				Assert.Equal("5", ((Key)Keys(app).GetRow(0)).UserId);
				Assert.Equal(1, Keys(app).DataRowCount);
			}
		}
	}
}
