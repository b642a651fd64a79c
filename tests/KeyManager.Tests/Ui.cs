using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace KeyManager.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would: pumps messages, and answers the dialogs that
	/// open by clicking the named button.
	/// </summary>
	static class Ui
	{
		public static void Pump(int milliseconds = 300, Func<bool> until = null)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end && (until == null || !until()))
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public static T Field<T>(object owner, string name)
			=> (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

		public static void Invoke(object owner, string method, params object[] args)
			=> owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
				args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);

		public static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
	}

	/// <summary>
	/// Answers each dialog that opens, in turn: the action gets the dialog and clicks or fills it.
	/// The texts of the dialogs seen are kept.
	/// </summary>
	sealed class Dialogs : IDisposable
	{
		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
		readonly Queue<Action<Form>> answers;
		readonly HashSet<Form> known;

		public Dialogs(params Action<Form>[] answers)
		{
			this.answers = new Queue<Action<Form>>(answers);
			known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			timer.Tick += (s, e) => Answer();
			timer.Start();
		}

		public List<string> Texts { get; } = new List<string>();
		public bool Done => answers.Count == 0;

		public static Action<Form> Click(string button) => form => Button(form, button).PerformClick();

		public static Action<Form> Answer(DialogResult result)
			=> form => Ui.All(form).OfType<Button>().First(b => b.DialogResult == result || b.Text.Replace("&", "") == result.ToString()).PerformClick();

		public static Button Button(Form form, string text) => Ui.All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text);

		void Answer()
		{
			var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !known.Contains(f) && f.Modal);
			if (form == null || answers.Count == 0) return;
			known.Add(form);
			// Mono's message box draws its text itself and keeps it in a field.
			var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
			Texts.Add(message + string.Join(" ", Ui.All(form).OfType<Label>().Select(l => l.Text)));
			var answer = answers.Dequeue();
			// Posted, so that a dialog the answer opens in turn is answered by the next tick.
			form.BeginInvoke((MethodInvoker)(() =>
			{
				try
				{
					answer(form);
				}
				catch (Exception ex)
				{
					// A failed answer closes the dialog, so the test ends instead of waiting on it.
					Error = ex;
					form.Close();
				}
			}));
		}

		public Exception Error { get; private set; }

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
