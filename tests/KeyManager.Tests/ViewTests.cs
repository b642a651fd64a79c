/*
 * These tests open the main window through App and use it as a user would. They switch the
 * navigation pane between reading and normal mode and pick a module from the menu. They open the
 * about and print dialogs and exit. They also check that the window's size and position are saved
 * on close and restored on the next start.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using KeyManager.Properties;
using Xunit;

namespace KeyManager.Tests
{
	public class ViewTests
	{
		[Fact]
		public void NavigationPaneModesAndMenu()
		{
			using (var app = new App())
			{
				var pane = Ui.Field<NavBarControl>(app.Form, "navBarControl");
				app.Click("bbiReading");
				Assert.Equal(NavPaneState.Collapsed, pane.OptionsNavPane.NavPaneState);
				Assert.True(app.Item<BarButtonItem>("bbiReading").Down);
				Assert.False(app.Item<BarButtonItem>("bbiNormal").Down);
				app.Click("bbiNormal");
				Assert.Equal(NavPaneState.Expanded, pane.OptionsNavPane.NavPaneState);

				// Picks the "Klíče" entry from the navigation submenu; the module then shown
				// carries the same caption.
				var keys = app.Item<BarSubItem>("bsiNavigation").ItemLinks.Select(l => l.Item).Single(i => i.Caption == "Klíče");
				keys.PerformClick();
				Ui.Pump(300);
				Assert.Equal("Klíče", app.Form.CurrentModuleName);
			}
		}

		[Fact]
		public void AboutPrintAndExit()
		{
			using (var app = new App())
			{
				// The about box is closed directly rather than through one of its buttons.
				var about = app.Click("bbiAbout", form => form.Close());
				Assert.Contains("Verze 1.0.0", about.Texts[0]);
				var print = app.Click("bbiFilePrint", Dialogs.Click("OK"));
				Assert.Contains("Funkce tisku není v této verzi implementována.", print.Texts[0]);
				app.Click("bbiFileExit");
				// Either outcome counts, because exit may dispose the form or only hide it.
				Assert.True(app.Form.IsDisposed || !app.Form.Visible);
			}
		}

		[Fact]
		public void WindowSizeAndPositionComeBack()
		{
			using (var app = new App())
			{
				app.Form.Bounds = new Rectangle(40, 30, 900, 650);
				// Closing is what writes the bounds to Settings.Default, which the next App reads
				// back.
				app.Form.Close();
			}
			Assert.Equal(new Size(900, 650), Settings.Default.MainFormSize);
			using (var app = new App())
			{
				Assert.Equal(new Size(900, 650), app.Form.Size);
				Assert.Equal(new Point(40, 30), app.Form.Location);
			}
		}
	}
}
