// Stand-in for the DevExpress splash screen manager and wait form: a small window shown while the
// program starts or works.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraWaitForm
{
	public class WaitForm : XtraEditors.XtraForm
	{
		public virtual void SetCaption(string caption) { }
		public virtual void SetDescription(string description) { }
	}
}

namespace DevExpress.XtraSplashScreen
{
	public class SplashScreenManager
	{
		readonly Form form;
		SplashScreenManager(Form form) { this.form = form; }

		/// <summary>The manager of the window now shown; null when none is.</summary>
		public static SplashScreenManager Default { get; private set; }

		/// <summary>
		/// Always false in this stub; the library reports a splash form still waiting to open or
		/// close.
		/// </summary>
		public static bool FormInPendingState => false;

		public static void ShowSkinSplashScreen(SvgImage svgImage, Size svgImageSize, string title, string subtitle, string footer, string loading)
		{
			var form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(420, 220), ShowInTaskbar = false, BackColor = Color.White };
			var text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = string.Join(Environment.NewLine + Environment.NewLine, title, subtitle, loading, footer) };
			form.Controls.Add(text);
			Show(form);
		}

		/// <summary>
		/// Parent and fade flags are ignored, and the form runs on the calling thread, unlike the
		/// library's own splash thread.
		/// </summary>
		public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut)
		{
			var form = (Form)Activator.CreateInstance(formType);
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ShowInTaskbar = false;
			Show(form);
		}

		static void Show(Form form)
		{
			CloseForm();
			Default = new SplashScreenManager(form);
			form.Show();
			form.Refresh();
		}

		public void SetWaitFormDescription(string description)
		{
			(form as XtraWaitForm.WaitForm)?.SetDescription(description);
			form.Refresh();
		}

		public void SetWaitFormCaption(string caption) => (form as XtraWaitForm.WaitForm)?.SetCaption(caption);

		public static void CloseForm() => CloseForm(false, 0, null);

		public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parentForm)
		{
			var current = Default;
			Default = null;
			if (current == null) return;
			current.form.Close();
			current.form.Dispose();
			parentForm?.Activate();
		}
	}
}
