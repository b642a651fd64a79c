/*
 * Checks how the persons list is ordered and filtered: views chosen in the navigation pane or the
 * gallery, the alphabet index, the find box, and the detail and info panes with the flip and
 * refresh buttons. The tests share three persons plus the registration person and compare last
 * names in grid display order. The pane and the gallery must stay in step, and the bsiInfo count
 * must follow any filter.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using KeyManager.Data;
using Xunit;

namespace KeyManager.Tests
{
	public class PersonsViewTests
	{
		/// <summary>
		/// Two persons share the street Alšova, which gives the address view a tie and the find box
		/// a two-row match.
		/// </summary>
		static void ThreePersons(UnitOfWork uow)
		{
			new Person(uow) { FirstName = "Karel", LastName = "Zeman", Street = "Alšova" };
			new Person(uow) { FirstName = "Jan", LastName = "Adam", Street = "Zelená" };
			new Person(uow) { FirstName = "Eva", LastName = "Černá", Street = "Alšova" };
		}

		static GridView Persons(App app) => (GridView)Ui.Field<GridControl>(app.Module, "gridControlPersons").MainView;

		static string[] LastNames(ColumnView view)
			=> Enumerable.Range(0, view.DataRowCount).Select(i => ((Person)view.GetRow(i)).LastName).ToArray();

		[Fact]
		public void ViewsFromNavigationPaneAndGallerySortTheList()
		{
			using (var app = new App(ThreePersons))
			{
				var pane = Ui.All(Ui.Field<Control>(app.Form, "personsView")).OfType<CheckEdit>().ToList();
				pane.Single(c => (string)c.Tag == "PersonAlphabetical").Checked = true;
				Ui.Pump(300);
				// Černá sorts between Adam and Registrace, so Č is placed after A.
				Assert.Equal(new[] { "Adam", "Černá", "Registrace klíčů", "Zeman" }, LastNames(Persons(app)));
				var box = Ui.All(pane.Single(c => (string)c.Tag == "PersonAlphabetical")).OfType<CheckBox>().Single();
				// Clicking the already-checked view again leaves it checked, so the pane never
				// ends up with no view chosen.
				Ui.Invoke(box, "OnClick", System.EventArgs.Empty);
				Assert.True(box.Checked);

				var galleryButton = Ui.All(app.Form).OfType<CheckBox>().Single(c => c.Text == "Podle adresy");
				Ui.Invoke(galleryButton, "OnClick", System.EventArgs.Empty);
				Ui.Pump(300);
				// The registration person comes first, then the two Alšova rows, then the Zelená
				// row.
				Assert.Equal(new[] { "Registrace klíčů", "Černá", "Zeman", "Adam" }, LastNames(Persons(app)));
				// The gallery choice shows in the pane too: the address view is now checked and
				// the alphabetical one cleared.
				Assert.True(pane.Single(c => (string)c.Tag == "PersonByAddress").Checked);
				Assert.False(pane.Single(c => (string)c.Tag == "PersonAlphabetical").Checked);
			}
		}

		[Fact]
		public void AlphabetIndexAndFindBoxFilterTheList()
		{
			using (var app = new App(ThreePersons))
			{
				var index = (GridView)Ui.Field<GridControl>(app.Module, "indexGridControl").MainView;
				Assert.Equal(new[] { "Vše", "Registrace", "A", "Č", "Z" },
					Enumerable.Range(0, index.DataRowCount).Select(i => ((AlphaIndex)index.GetRow(i)).Index));

				// Row 4 is 'Z', which leaves only Zeman. Row 1 is 'Registrace', and row 0 ('Vše')
				// shows all rows again.
				index.FocusedRowHandle = 4;
				Ui.Pump(600);
				Assert.Equal(new[] { "Zeman" }, LastNames(Persons(app)));
				Assert.Equal("Počet záznamů: 1", app.Item<BarStaticItem>("bsiInfo").Caption);

				index.FocusedRowHandle = 1;
				Ui.Pump(600);
				Assert.Equal(new[] { "Registrace klíčů" }, LastNames(Persons(app)));

				index.FocusedRowHandle = 0;
				Ui.Pump(600);
				var find = Ui.All(Ui.Field<GridControl>(app.Module, "gridControlPersons")).OfType<DevExpress.XtraGrid.Controls.FindControl>().Single();
				// Lower-case 'alšova' still matches both Alšova rows, and the count follows the
				// filtered rows.
				find.FindText = "alšova";
				Ui.Pump(200);
				Assert.Equal(2, Persons(app).DataRowCount);
				Assert.Equal("Počet záznamů: 2", app.Item<BarStaticItem>("bsiInfo").Caption);
			}
		}

		[Fact]
		public void PanesFlipAndRefresh()
		{
			using (var app = new App(ThreePersons))
			{
				app.Item<BarButtonItem>("bbiPersonDetailPane").Down = false;
				app.Item<BarButtonItem>("bbiPersonInfoPane").Down = false;
				// Releasing the two pane buttons hides the keys grid item and the info item.
				Assert.Equal(LayoutVisibility.Never, Ui.Field<LayoutControlItem>(app.Module, "lciGridKeys").Visibility);
				Assert.Equal(LayoutVisibility.Never, Ui.Field<LayoutControlItem>(app.Module, "lciInfo").Visibility);
				app.Item<BarButtonItem>("bbiPersonDetailPane").Down = true;
				app.Item<BarButtonItem>("bbiPersonInfoPane").Down = true;
				Assert.Equal(LayoutVisibility.Always, Ui.Field<LayoutControlItem>(app.Module, "lciInfo").Visibility);

				var grid = Ui.Field<LayoutControlItem>(app.Module, "lciGridPersons");
				var before = grid.Location.X;
				app.Click("bbiFlipLayout");
				// Flipping the layout moves the persons grid horizontally.
				Assert.NotEqual(before, grid.Location.X);

				// A person is committed through a separate unit of work. After bbiRefresh the grid
				// counts five rows: the three persons, the registration person and Malý.
				using (var uow = new UnitOfWork())
				{
					new Person(uow) { FirstName = "Petr", LastName = "Malý" };
					uow.CommitChanges();
				}
				app.Click("bbiRefresh");
				Assert.Equal(5, Persons(app).DataRowCount);
				Assert.Equal("Počet záznamů: 5", app.Item<BarStaticItem>("bsiInfo").Caption);
			}
		}
	}
}
