// Stand-in for the DevExpress wizard: real page navigation over its pages with Back, Next/Finish
// and Cancel buttons and the wizard's events.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
	public enum WizardStyle { Wizard97, WizardAero }
	public enum Direction { Forward, Backward }

	public class BaseWizardPage : Panel
	{
		bool allowBack = true, allowNext = true, allowCancel = true;
		string descriptionText;
		internal event EventHandler StateChanged;

		public BaseWizardPage() { Dock = DockStyle.Fill; }

		public bool AllowBack { get => allowBack; set { allowBack = value; StateChanged?.Invoke(this, EventArgs.Empty); } }
		public bool AllowNext { get => allowNext; set { allowNext = value; StateChanged?.Invoke(this, EventArgs.Empty); } }
		public bool AllowCancel { get => allowCancel; set { allowCancel = value; StateChanged?.Invoke(this, EventArgs.Empty); } }
		public string DescriptionText { get => descriptionText; set { descriptionText = value; StateChanged?.Invoke(this, EventArgs.Empty); } }

		public override string Text
		{
			get => base.Text;
			set { base.Text = value; StateChanged?.Invoke(this, EventArgs.Empty); }
		}

		internal virtual string Introduction => null;
		internal virtual string Proceed => null;
	}

	public class WizardPage : BaseWizardPage { }

	public class WelcomeWizardPage : BaseWizardPage
	{
		public string IntroductionText { get; set; }
		public string ProceedText { get; set; }
		internal override string Introduction => IntroductionText;
		internal override string Proceed => ProceedText;
	}

	public class CompletionWizardPage : BaseWizardPage
	{
		public string FinishText { get; set; }
		public string ProceedText { get; set; }
		internal override string Introduction => FinishText;
		internal override string Proceed => ProceedText;
	}

	public class WizardPageCollection : Collection<BaseWizardPage>
	{
		internal WizardControl Owner { get; set; }

		public void AddRange(BaseWizardPage[] pages)
		{
			foreach (var p in pages) Add(p);
			Owner?.ShowPage();
		}

		protected override void InsertItem(int index, BaseWizardPage item)
		{
			base.InsertItem(index, item);
			item.StateChanged += (s, e) => Owner?.UpdateButtons();
		}
	}

	public class WizardPageChangingEventArgs : CancelEventArgs
	{
		public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
		{
			PrevPage = prevPage;
			Page = page;
			Direction = direction;
		}
		public BaseWizardPage PrevPage { get; }
		public BaseWizardPage Page { get; set; }
		public Direction Direction { get; }
	}

	public class WizardPageChangedEventArgs : EventArgs
	{
		public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
		{
			PrevPage = prevPage;
			Page = page;
			Direction = direction;
		}
		public BaseWizardPage PrevPage { get; }
		public BaseWizardPage Page { get; }
		public Direction Direction { get; }
	}

	public class WizardCommandButtonClickEventArgs : EventArgs
	{
		public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
		public BaseWizardPage Page { get; }
		public bool Handled { get; set; }
	}

	public class WizardButton
	{
		internal WizardButton(Button button) { Button = button; }
		internal Button Button { get; }
		public bool Visible { get => Button.Visible; set => Button.Visible = value; }
		public bool Enabled { get => Button.Enabled; set => Button.Enabled = value; }
		public string Text { get => Button.Text; set => Button.Text = value; }
	}

	public class CustomizeCommandButtonsEventArgs : EventArgs
	{
		internal CustomizeCommandButtonsEventArgs(WizardButton prev, WizardButton next, WizardButton cancel)
		{
			PrevButton = prev;
			NextButton = next;
			CancelButton = cancel;
		}
		public WizardButton PrevButton { get; }
		public WizardButton NextButton { get; }
		public WizardButton CancelButton { get; }
	}

	public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
	public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
	public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
	public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

	public class WizardControl : Control, ISupportInitialize
	{
		readonly Label title = new Label { Dock = DockStyle.Top, Height = 26, Font = new Font(Control.DefaultFont.FontFamily, 11F, FontStyle.Bold), Padding = new Padding(8, 4, 0, 0) };
		readonly Label description = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(8, 2, 8, 0) };
		readonly Label introduction = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 60, Padding = new Padding(8, 4, 8, 0) };
		readonly Label proceed = new Label { Dock = DockStyle.Bottom, Height = 24, Padding = new Padding(8, 4, 8, 0) };
		readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
		readonly Button prev = new Button { Name = "PrevButton", AutoSize = true, FlatStyle = FlatStyle.System };
		readonly Button next = new Button { Name = "NextButton", AutoSize = true, FlatStyle = FlatStyle.System };
		readonly Button cancel = new Button { Name = "CancelButton", AutoSize = true, FlatStyle = FlatStyle.System };
		readonly Panel body = new Panel { Dock = DockStyle.Fill };
		BaseWizardPage selectedPage;

		public WizardControl()
		{
			Pages = new WizardPageCollection { Owner = this };
			bar.Controls.Add(cancel);
			bar.Controls.Add(next);
			bar.Controls.Add(prev);
			Controls.Add(body);
			Controls.Add(introduction);
			Controls.Add(description);
			Controls.Add(title);
			Controls.Add(proceed);
			Controls.Add(bar);
			prev.Click += (s, e) => Back();
			next.Click += (s, e) => Next();
			cancel.Click += (s, e) => Cancel();
		}

		public WizardPageCollection Pages { get; }
		public string CancelText { get; set; } = "Cancel";
		public string FinishText { get; set; } = "Finish";
		public string NextText { get; set; } = "Next >";
		public string PreviousText { get; set; } = "< Back";
		/// <summary>
		/// HelpText is never shown, as this stub has no Help button, unlike the library.
		/// </summary>
		public string HelpText { get; set; }
		/// <summary>
		/// Never read: the Cancel button stays visible, while the library hides it when this is
		/// false.
		/// </summary>
		public bool UseCancelButton { get; set; } = true;
		/// <summary>
		/// AllowTransitionAnimation and WizardStyle change nothing here; the library animates page
		/// changes and lays pages out in Wizard97 or Aero style.
		/// </summary>
		public bool AllowTransitionAnimation { get; set; }
		public WizardStyle WizardStyle { get; set; }
		/// <summary>
		/// Images set here are never drawn.
		/// </summary>
		public ImageOptions ImageOptions { get; } = new ImageOptions();

		public event WizardPageChangingEventHandler SelectedPageChanging;
		public event WizardPageChangedEventHandler SelectedPageChanged;
		public event WizardCommandButtonClickEventHandler NextClick;
		public event WizardCommandButtonClickEventHandler PrevClick;
		public event CancelEventHandler FinishClick;
		public event CancelEventHandler CancelClick;
		public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

		public BaseWizardPage SelectedPage
		{
			get => selectedPage ?? Pages.FirstOrDefault();
			set
			{
				var previous = SelectedPage;
				if (value == null || value == previous) return;
				var direction = Pages.IndexOf(value) >= Pages.IndexOf(previous) ? Direction.Forward : Direction.Backward;
				var changing = new WizardPageChangingEventArgs(previous, value, direction);
				SelectedPageChanging?.Invoke(this, changing);
				if (changing.Cancel) return;
				selectedPage = changing.Page;
				ShowPage();
				SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(previous, selectedPage, direction));
				UpdateButtons();
			}
		}

		bool IsLastPage => Pages.IndexOf(SelectedPage) == Pages.Count - 1;

		public void BeginInit() { }
		public void EndInit() => ShowPage();

		internal void ShowPage()
		{
			var page = SelectedPage;
			foreach (var p in Pages)
			{
				if (p.Parent != body) body.Controls.Add(p);
				p.Visible = p == page;
			}
			page?.BringToFront();
			UpdateButtons();
		}

		internal void UpdateButtons()
		{
			var page = SelectedPage;
			if (page == null) return;
			title.Text = page.Text;
			description.Text = page.DescriptionText;
			introduction.Text = page.Introduction;
			introduction.Visible = !string.IsNullOrEmpty(page.Introduction);
			proceed.Text = page.Proceed;
			proceed.Visible = !string.IsNullOrEmpty(page.Proceed);
			prev.Text = PreviousText;
			next.Text = IsLastPage ? FinishText : NextText;
			cancel.Text = CancelText;
			prev.Visible = true;
			prev.Enabled = page.AllowBack && Pages.IndexOf(page) > 0;
			next.Enabled = page.AllowNext;
			cancel.Enabled = page.AllowCancel;
			CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(new WizardButton(prev), new WizardButton(next), new WizardButton(cancel)));
		}

		void Next()
		{
			if (IsLastPage)
			{
				FinishClick?.Invoke(this, new CancelEventArgs());
				return;
			}
			var e = new WizardCommandButtonClickEventArgs(SelectedPage);
			NextClick?.Invoke(this, e);
			if (!e.Handled) SelectedPage = Pages[Pages.IndexOf(SelectedPage) + 1];
		}

		void Back()
		{
			var e = new WizardCommandButtonClickEventArgs(SelectedPage);
			PrevClick?.Invoke(this, e);
			var index = Pages.IndexOf(SelectedPage);
			if (!e.Handled && index > 0) SelectedPage = Pages[index - 1];
		}

		void Cancel() => CancelClick?.Invoke(this, new CancelEventArgs());
	}
}
