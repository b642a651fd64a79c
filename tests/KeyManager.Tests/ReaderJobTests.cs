/*
 * Drives the key reader through the reader object's port and checks how the main form reacts. Each
 * test connects through the model and port items and bbiKeyReaderConnect, then types commands such
 * as 'key', 'erasing', 'remove', 'fail', 'short' and 'connect'. After each command it waits for
 * the bsiStatus caption or a button state, then checks grid focus, the stored keys, the log lines
 * and the messages shown. Commands are typed one at a time, each after the previous one's status
 * has appeared.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using KeyManager.Data;
using Xunit;

namespace KeyManager.Tests
{
	public class ReaderJobTests
	{
		/// <summary>
		/// Novák holds key '6' (0x60), Adamová holds none, key '7' (0x61) has no person, and the
		/// registration person holds erasing key 'E1' (0x70).
		/// </summary>
		static void PersonWithKey(UnitOfWork uow)
		{
			var person = new Person(uow) { FirstName = "Jan", LastName = "Novák" };
			person.Keys.Add(new Key(uow) { UserId = "6", InternalId = 0x60 });
			new Person(uow) { FirstName = "Eva", LastName = "Adamová" };
			new Key(uow) { UserId = "7", InternalId = 0x61 };
			uow.FindObject<Person>(CriteriaOperator.Parse("IsRegistration=?", true)).Keys.Add(new Key(uow) { UserId = "E1", InternalId = 0x70, Type = Serial.KeyType.Erasing });
		}

		static void Connect(App app, ReaderStandIn reader)
		{
			app.Item<BarEditItem>("beiKeyReaderModel").EditValue = "USB-PIC (červená)";
			app.Item<BarEditItem>("beiKeyReaderPort").EditValue = reader.Port;
			app.Click("bbiKeyReaderConnect");
			// The hint shows the firmware version only once the reader has answered, so a failed
			// connect stops the test here.
			Assert.Equal("Byla detekována čtečka klíčů s firmware verze 1.0.1.", app.Item<BarEditItem>("beiKeyReaderPort").Hint);
		}

		static ColumnView Grid(App app, string name) => (ColumnView)Ui.Field<GridControl>(app.Module, name).MainView;

		/// <summary>
		/// Lays the erasing key that holds key 6, lets the alphabet index hide that key and follows
		/// the key's link in the status; the view is reloaded and the key is shown.
		/// </summary>
		static void FollowLinkToHiddenKey(App app, ReaderStandIn reader, string index)
		{
			// Each step waits for its own status text, so the next command is typed only after the
			// previous one has been handled.
			reader.Type("remove");
			Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption == "Čtečka připravena");
			reader.Type("erasing 0x70 0x60");
			Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption.Contains("daty klíče"));
			var view = Grid(app, "indexGridControl");
			// Choosing this index row filters out key '6', so following the link must reload the
			// view.
			view.FocusedRowHandle = view.LocateByValue("Index", index);
			Ui.Pump(300);
			var link = Ui.All(app.Form).OfType<LinkLabel>().Single(l => l.Text.Contains("daty klíče"));
			// Two Yes answers for the questions raised by following the link; Done asserts that
			// both were used.
			using (var dialogs = new Dialogs(Dialogs.Answer(DialogResult.Yes), Dialogs.Answer(DialogResult.Yes)))
			{
				Ui.Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[1]));
				Assert.True(dialogs.Done);
			}
			// The rebuilt index applies its filter a moment later.
			Ui.Pump(300);
			Assert.Equal("6", ((Key)Grid(app, "gridControlKeys").GetFocusedRow()).UserId);
		}

		[Fact]
		public void KnownKeyIsFoundAndUnknownKeyIsAssignedInPersons()
		{
			using (var reader = new ReaderStandIn())
			using (var app = new App(PersonWithKey))
			{
				Connect(app, reader);
				// After connecting, the combo box showing the reader's port turns light green.
				Assert.Equal(System.Drawing.Color.LightGreen, Ui.All(app.Form).OfType<System.Windows.Forms.ComboBox>().Single(c => Equals(c.SelectedItem, reader.Port)).BackColor);
				reader.Type("key normal 0x60");
				Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption.Contains("'6'"));
				Assert.Equal("Novák", ((Person)Grid(app, "gridControlPersons").GetFocusedRow()).LastName);
				Assert.Equal("6", ((Key)Grid(app, "gridControlKeys").GetFocusedRow()).UserId);

				// Every key laid after a reconnect arrives, with no message.
				using (var unexpected = new Dialogs(Enumerable.Repeat(Dialogs.Click("OK"), 20).ToArray()))
				{
					// Eight disconnect and reconnect rounds. The twenty OK handlers answer any
					// message, and the empty Texts afterwards proves that none appeared.
					for (var i = 0; i < 8; i++)
					{
						reader.Type("remove");
						// Waits until the key's status is gone before disconnecting, so each
						// round's status is a new one.
						Ui.Pump(1500, () => !app.Item<BarStaticItem>("bsiStatus").Caption.Contains("'6'"));
						app.Click("bbiKeyReaderDisconnect");
						Connect(app, reader);
						reader.Type("key normal 0x60");
						Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption.Contains("'6'"));
						Assert.Contains("'6'", app.Item<BarStaticItem>("bsiStatus").Caption);
					}
					// A key that no person holds is found too.
					reader.Type("key normal 0x61");
					Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption.Contains("'7'"));
					Assert.Contains("'7'", app.Item<BarStaticItem>("bsiStatus").Caption);
					Assert.Empty(unexpected.Texts);
				}

				var persons = Grid(app, "gridControlPersons");
				persons.FocusedRowHandle = persons.LocateByValue("LastName", "Adamová");
				// Key 0x99 is unknown: 'Ano' answers the question shown for it, and the editor
				// then opens for Adamová, the focused person.
				using (var dialogs = new Dialogs(Dialogs.Click("Ano"), form =>
				{
					// Reverting once before saving does not lose the new key.
					Ui.Field<BaseEdit>(form, "txtUserId").EditValue = "9";
					Ui.Field<BarItem>(form, "bbiRevertChanges").PerformClick();
					Ui.Field<BaseEdit>(form, "txtUserId").EditValue = "9";
					Ui.Field<BarItem>(form, "bbiSaveClose").PerformClick();
				}))
				{
					// Types key 0x99 as a master key with 3, the number later checked as
					// PrjNumber.
					reader.Type("key master 0x99 3");
					Ui.Pump(5000, () => dialogs.Done);
					Ui.Pump(300);
				}

				var key = App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", 0x99)));
				Assert.Equal("9", key.UserId);
				Assert.Equal(Serial.KeyType.Master, key.Type);
				Assert.Equal(3, key.PrjNumber);
				Assert.Equal("Adamová", App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", 0x99)).Person.LastName));

				// Index 'A' shows only Adamová and hides Novák's key '6'; after the link is
				// followed, Novák is focused again.
				FollowLinkToHiddenKey(app, reader, "A");
				Assert.Equal("Novák", ((Person)Grid(app, "gridControlPersons").GetFocusedRow()).LastName);

				// Exit closes the reader's port, whose waiting read would keep the program running.
				var connected = Ui.Field<Serial.KeyManagerReader>(app.Form, "keyReader");
				app.Click("bbiFileExit");
				Assert.False(connected.IsOpen);
			}
		}

		[Fact]
		public void ErasingKeyProgramsTheFocusedKeyInKeys()
		{
			using (var reader = new ReaderStandIn())
			using (var app = new App(PersonWithKey))
			{
				// Switches to the keys module before connecting, so the erase buttons act on the
				// focused key.
				Ui.Field<NavBarControl>(app.Form, "navBarControl").ActiveGroup = Ui.Field<NavBarGroup>(app.Form, "nbgKeys");
				Ui.Pump(300);
				Connect(app, reader);

				reader.Type("key normal 0x60");
				Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption.Contains("'6'"));
				Assert.Equal("6", ((Key)Grid(app, "gridControlKeys").GetFocusedRow()).UserId);

				// An erasing key with no data: erasing is offered, and the status says the key is
				// not programmed.
				reader.Type("erasing 0x70");
				Ui.Pump(1500, () => app.Item<BarButtonItem>("bbiEraseKey").Enabled);
				Assert.Contains("není naprogramován pro žádný klíč", app.Item<BarStaticItem>("bsiStatus").Caption);

				// Erasing writes the focused key's internal id, 0x60 = 96, which appears in the
				// reader output as 'programmed 96'.
				app.Click("bbiEraseKey", Dialogs.Click("OK"));
				var key = App.Query(uow => uow.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", 0x60)));
				Assert.True(key.IsErased);
				Assert.NotEqual(DateTime.MinValue, key.ErasedOn);
				Assert.Equal("Klíč '6' byl naprogramován k vymazání.", App.Query(uow =>
					uow.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", 0x60)).Person.Logs.Single().Description));
				Assert.Contains("programmed 96", string.Join("\n", reader.Output));
				var sendLock = Ui.Field<object>(Ui.Field<Serial.KeyManagerReader>(app.Form, "keyReader"), "sendLock");
				var free = false;
				// Monitor locks are re-entrant, so the check runs on another thread. Getting the
				// lock there proves that sendLock was released after programming.
				var other = new Thread(() => { free = Monitor.TryEnter(sendLock); if (free) Monitor.Exit(sendLock); });
				other.Start();
				other.Join();
				Assert.True(free);

				reader.Type("remove");
				Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption == "Čtečka připravena");
				Assert.False(app.Item<BarButtonItem>("bbiEraseKey").Enabled);

				reader.Type("erasing 0x70 0x60");
				Ui.Pump(1500, () => app.Item<BarButtonItem>("bbiEraseKey").Enabled);
				Assert.Contains("je naprogramován daty klíče", app.Item<BarStaticItem>("bsiStatus").Caption);
				// 'fail' is queued before the click, so the programming attempt fails with a
				// message and the erase button is disabled.
				reader.Type("fail");
				var failed = app.Click("bbiEraseKey", Dialogs.Click("OK"));
				Assert.Contains("Mazací klíč nelze naprogramovat.", failed.Texts[0]);
				Assert.False(app.Item<BarButtonItem>("bbiEraseKey").Enabled);

				reader.Type("remove");
				Ui.Pump(1500, () => app.Item<BarStaticItem>("bsiStatus").Caption == "Čtečka připravena");
				// Laid again without data, the erasing key enables cancel, which clears the action
				// and disables itself.
				reader.Type("erasing 0x70");
				Ui.Pump(1500, () => app.Item<BarButtonItem>("bbiCancelEraseKey").Enabled);
				app.Click("bbiCancelEraseKey");
				Assert.Equal("Akce programování mazacího klíče byla zrušena", app.Item<BarStaticItem>("bsiStatus").Caption);
				Assert.False(app.Item<BarButtonItem>("bbiCancelEraseKey").Enabled);

				// Index 'Registrace' hides Novák's key '6' in the keys module.
				FollowLinkToHiddenKey(app, reader, "Registrace");
			}
		}
	
		[Fact]
		public void CoilMessagesAndUnpluggedReader()
		{
			using (var app = new App())
			{
				// Not in a using block, because the test disposes it part-way through to unplug
				// the reader.
				var reader = new ReaderStandIn();
				Connect(app, reader);
				// Three messages in order: coil short, short cleared, reader unplugged.
				using (var dialogs = new Dialogs(Dialogs.Click("OK"), Dialogs.Click("OK"), Dialogs.Click("OK")))
				{
					reader.Type("short");
					Ui.Pump(3000, () => dialogs.Texts.Count == 1);
					reader.Type("connect");
					Ui.Pump(3000, () => dialogs.Texts.Count == 2);
					reader.Dispose();
					Ui.Pump(3000, () => dialogs.Done);
					Ui.Pump(200);
					Assert.Contains("Zjištěn zkrat na cívce čtečky klíčů.", dialogs.Texts[0]);
					Assert.Contains("Zkrat na cívce čtečky klíčů byl odstraněn.", dialogs.Texts[1]);
					Assert.Contains("Čtečka klíčů byla odpojena od sériové linky.", dialogs.Texts[2]);
				}
				// After the unplug, the connect button is shown again.
				Assert.Equal(BarItemVisibility.Always, app.Item<BarButtonItem>("bbiKeyReaderConnect").Visibility);
			}
		}
	}
}
